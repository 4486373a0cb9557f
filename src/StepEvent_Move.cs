using UnityEngine;

// 移动特效段
public class StepEvent_Move : StepEventBase
{
	/// <summary>
	/// 移动效果
	/// </summary>
	[NoToLua]
	public MoveEffect fMove;
}
