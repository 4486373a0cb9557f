/*
 * Sequencer event that shows a UI texture by ID at a position when fired, passing origin and
 * target colors. EndEvent hides it with white for both colors.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion


[USequencerFriendlyName("UI图片")]
[USequencerEvent("自定义事件/UI图片")]
public class RT_ShowUITexture : USEventBase
{	
	public int m_TexID;
	public Vector3 m_Position;
    public Color originColor;
    public Color targetColor;
	public override void FireEvent()
	{
        RealTimeAnim.RT_Assist.ShowUITexture(m_TexID,originColor,targetColor,true, m_Position);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}

	public override void EndEvent()
	{

        RealTimeAnim.RT_Assist.ShowUITexture(m_TexID,Color.white,Color.white, false, Vector3.zero);
	}
}
