using UnityEngine;

// 粒子特效段
public class StepEvent_Emission : StepEventBase
{
	/// <summary>
	/// 粒子效果
	/// </summary>
	[NoToLua]
	public Emission Emission;

	/// <summary>
	/// 技能拥有者
	/// </summary>
	private Body SpriteOwner;

	/// <summary>
	/// 是否需要挂载到身上
	/// </summary>
	[NoToLua]
	public bool needHang = false;
}
