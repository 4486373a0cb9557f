/*
 * Sequencer event that plays a chapter animation by ID when fired. Its empty EndEvent override
 * means nothing happens when the event ends.
 */
#region Using Directives
using UnityEngine;



using WellFired;



#endregion

[USequencerEvent("自定义事件/章节动画")]
[USequencerFriendlyName("章节动画")]
public class RT_PlotSectionEvent : USEventBase 
{
    [Header("章节动画ID")]
	public int m_AnimID;
    
	public override void FireEvent()
	{
        RealTimeAnim.RT_Assist.ShowPlotSection(m_AnimID);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}

    public override void EndEvent() {
    }
}
