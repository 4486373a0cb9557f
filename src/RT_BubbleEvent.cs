/*
 * Sequencer event that shows a character's speech bubble for a dialog line at an offset when
 * fired. EndEvent hides it, and both calls use the same character and dialog IDs so they pair up.
 */
#region Using Directives
using UnityEngine;

using WellFired;
using RealTimeAnim;
#endregion
[USequencerEvent("自定义事件/对话泡")]
[USequencerFriendlyName("对话泡")]
public class RT_BubbleEvent : USEventBase
{
    [Header("台词ID")]
	public int m_DialogID;

    [Header("角色ID")]
	public string m_CharID;

    [Header("泡泡显示的偏移")]
	public Vector3 m_Offset;
	
	public override void FireEvent()
	{
        RT_Assist.ShowBubble(m_CharID,m_DialogID,m_Offset);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}

    public override void EndEvent() {
        RT_Assist.HideBubble(m_CharID, m_DialogID);
    }
}
