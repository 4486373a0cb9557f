using UnityEngine;

/// <summary>
/// Numbered in step with SkillEffectType, 0 to 3.
/// </summary>
public enum Eff_Move_Type
{
	EMT_NOMOV = 0,
	EMT_Line = 1,
	EMT_curver = 2,
	EMT_BZ = 3,
}

public enum SkillEffectType
{
	Eff_Hang_NoMove = 0,
	Eff_Move_Line = 1,
	Eff_Move_Curver = 2,
	Eff_Move_ = 3,
}

public enum HangType
{
	None = 0,
	/// <summary>
	/// Not hung: placed (or moved) in the scene by itself; the same value as None.
	/// </summary>
	FreeOperation = 0,
	PositionAndRotation = 1,
	OnlyPosition = 2,
}

/// <summary>
/// Starts at 1; zero is not a valid hang point.
/// </summary>
public enum Hang_PointType
{
	HPT_Self = 1,
	HPT_Anim = 2,
	HPT_SelfCenter = 3,
	HPT_AnimCenter = 4,
}

public enum HitEffectType
{
	DEFAULT = 0,
	BRICK = 1,
	GRASS = 2,
	WATER = 3,
	SNOW = 4,
	MAGMA = 5,
}

public enum Pos_Type
{
	WholeCenter = 1,
	OurCenter = 2,
	EnemyCenter = 3,
	/// <summary>
	/// The first position that is not a scene centre: those below it are SceneStaticPoint's.
	/// </summary>
	BellPoint = 4,
	Body_Bottom = 4,
	Body_Lefthand = 5,
	Body_Righthand = 6,
	Body_Top = 7,
	Body_Center = 8,
	Body_Weapon = 9,
	Body_TopText = 10,
	Body_Ride = 11,
	Body_Shadow = 12,
	Body_Foot = 13,
	Body_Follow = 14,
	/// <summary>
	/// 15 is skipped and None is 100, so zero matches no position.
	/// </summary>
	Body_MultiFollow = 16,
	Body_WeaponPlus = 17,
	Body_FollowPlus = 18,
	None = 100,
}
