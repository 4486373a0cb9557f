using UnityEngine;

/// <summary>
/// Holds move settings; Start is empty.
/// </summary>
public class MoveEffect : MonoBehaviour {

    /// <summary>
	/// 移动类型
	/// </summary>
	[NoToLua]
	public MoveType mType;

	/// <summary>
	/// 移动效果类型
	/// </summary>
	[NoToLua]
	public MoveEff_Type met;

	/// <summary>
	/// 移动到达点类型
	/// </summary>
	[NoToLua]
	public MoveArrivePointType mapt;

	/// <summary>
	/// 移动时间
	/// </summary>
	[NoToLua]
	public float moveTime = 2;

	/// <summary>
	/// 偏移系数
	/// </summary>
	[NoToLua]
	public float OffsetXishu = 0.65f;

	void Start () {
	
	}


	/// <summary>
	/// These casts return the enums' underlying ints, so reordering MoveType, MoveEff_Type or
	/// MoveArrivePointType members changes them.
	/// </summary>
	[NoToLua]
	public int GetMoveType()
	{
		return (int)mType;
	}
	
	public int GetMoveEffectType()
	{
		return (int)met;
	}

	public int GetMoveArrivePointType()
	{
		return (int)mapt;
	}

	public float GetOffsetXishu()
	{
		return OffsetXishu;
	}

	public float GetMoveTimelalaa()
	{
		return moveTime;
	}
}
