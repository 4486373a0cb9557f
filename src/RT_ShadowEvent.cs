/*
 * Sequencer event that shows or hides the shadow under a character's feet, by character ID, when
 * fired. The empty EndEvent leaves that state in place afterward.
 */
#region Using Directives
using UnityEngine;



using WellFired;

using RealTimeAnim;
#endregion

[USequencerEvent("自定义事件/角色脚底阴影")]
[USequencerFriendlyName("角色脚底阴影")]
public class RT_ShadowEvent : USEventBase 
{
    [Header("角色ID")]
	public string m_CharID;

    [Header("角色脚底阴影显示状态")]
	public bool m_Show;
	
	public override void FireEvent()
	{
        RealTimeAnim.RT_Assist.SetModelShadowActive(m_CharID, m_Show);
	}

	public override void ProcessEvent(float runningTime)
	{
	}

    public override void EndEvent() {
    }
}
