/*
 * Sequencer event that shows a location-name UI prefab at m_Posiion with a fixed type value of 3.
 * It is keyed by the absolute instance ID and has no end hook.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion

[USequencerFriendlyName("UI地点名称")]
[USequencerEvent("自定义事件/UI地点名称")]
public class RT_LocationLable : USEventBase
{
	
	public int m_PrefabID;
	public Vector3 m_Posiion;
	
	public override void FireEvent()
	{

        RealTimeAnim.RT_Assist.ShowUIPrefab(m_PrefabID, Mathf.Abs(GetInstanceID()), true, m_Posiion,3);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
