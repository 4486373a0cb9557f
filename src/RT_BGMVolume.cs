/*
 * Sequencer event that changes background music volume for its span. FireEvent saves the current
 * volume and applies m_Volume, scaled from 0–100 to 0–1. EndEvent restores the saved value.
 */
#region Using Directives

using UnityEngine;




using WellFired;

#endregion

[ExecuteInEditMode]
[USequencerEvent("自定义事件/BGM音量")]
[USequencerFriendlyName("BGM音量")]
public class RT_BGMVolume : USEventBase  
{
    [Header("BGM音量(0~100)")]
    public float m_Volume;

    /// <summary>
    /// Restored in EndEvent; it stays 1.0 if EndEvent runs without a prior FireEvent.
    /// </summary>
    float m_OldVolume = 1.0f;
	
	public void OnEnable()
	{
		// Enforces a minimum span of one second, also in edit mode because of ExecuteInEditMode.
		if(Duration < 1.0f)
		{
			Duration = 1.0f;
		}
	}

    public override void FireEvent() {
        // Example: 150 clamps to 100 and applies 1.0, while 40 applies 0.4.
        m_Volume = Mathf.Clamp(m_Volume, 0, 100);
        m_OldVolume = TalnoRa.CheapAudioManager.Instance.GetBGVolume();
        TalnoRa.CheapAudioManager.Instance.SetBGVolumn(m_Volume / 100.0f, true);
    }

    public override void EndEvent() {
        base.EndEvent();
        TalnoRa.CheapAudioManager.Instance.SetBGVolumn(m_OldVolume, true);
    }

    public override void ProcessEvent(float runningTime) {
    }


}
