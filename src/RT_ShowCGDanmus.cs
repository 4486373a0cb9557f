/*
 * Sequencer event that shows the scripted bullet comments for segment m_Segmentid when fired. Its
 * EndEvent is empty.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion

[USequencerFriendlyName("剧情弹幕")]
[USequencerEvent("自定义事件/剧情弹幕")]
public class RT_ShowCGDanmus : USEventBase
{
	public int m_Segmentid ;
	
	public override void FireEvent()
	{
		RealTimeAnim.RT_Assist.ShowCGDanmus(m_Segmentid);
	}

	public override void ProcessEvent(float runningTime)
	{

	}

    public override void EndEvent() {
    }

}
