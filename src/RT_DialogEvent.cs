/*
 * Sequencer event that opens a dialog box by ID when fired. It passes the shape, orientation,
 * user-side and click-to-advance settings, and a fixed true as the second argument. It has no end
 * hook.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion

[USequencerEvent("自定义事件/对话框")]
[USequencerFriendlyName("对话框")]
public class RT_DialogEvent : USEventBase
{
	

	public  int m_DialogID;
    /// <summary>
    /// 脚本中会将对话来源写成： 未知(ID) 或者 某角色名字(ID) , 背景中的对话或者OS中左边的对话 都应该设置为true。
    /// </summary>
	public bool m_IsUser = false;
	public bool m_IsClickNext = false;
	public int m_ShapeID = 1;

	public  int m_Orientation = 1;
	

	public override void FireEvent()
	{
		RealTimeAnim.RT_Assist.ShowDialog(m_DialogID, true, m_ShapeID, m_Orientation, m_IsUser, m_IsClickNext);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
