/*
 * Sequencer event that plays a sound effect by ID when fired.
 */
#region Using Directives
using UnityEngine;

using WellFired;

#endregion
[USequencerEvent("自定义事件/音效")]
[USequencerFriendlyName("音效")]
public class RT_SoundPlayer : USEventBase
{
	public int m_ID;
	
	public override void FireEvent()
	{
		RealTimeAnim.RT_Assist.PlaySound(m_ID);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
