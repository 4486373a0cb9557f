/*
 * Sequencer event with its duration hidden in the editor. When fired, it asks the audio manager to
 * play background music from m_BGMPath.
 */
#region Using Directives

using UnityEngine;

using WellFired;
#endregion

[USequencerEventHideDuration]
[USequencerEvent("自定义事件/BGM")]
[USequencerFriendlyName("BGM")]
public class RT_BGMPlayer : USEventBase {
	
	public string m_BGMPath;
	
	public override void FireEvent()
	{
        TalnoRa.CheapAudioManager.Instance.PlayBg(m_BGMPath);
	}
	
	public override void ProcessEvent(float runningTime)
	{

	}
}
