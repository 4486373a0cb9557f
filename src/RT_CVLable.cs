/*
 * Sequencer event that shows a voice-actor introduction effect by ID at m_Posiion when fired.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion

[USequencerFriendlyName("CV介绍")]
[USequencerEvent("自定义事件/CV介绍")]
public class RT_CVLable : USEventBase
{
	public int m_EffectID;
	public Vector3 m_Posiion;
	
	public override void FireEvent()
	{
		RealTimeAnim.RT_Assist.ShowCVEffect(m_EffectID, m_Posiion);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
