using UnityEngine;

/// <summary>
/// The fixed points of a battle scene: the whole battle's centre and the centres of the two
/// sides, set by Lua when a battle starts. An effect whose start or end is one of these points
/// (Pos_Type below BellPoint) is placed there instead of on a body.
/// </summary>
public static class SceneStaticPoint
{
	static Vector3 wholeCenter, ourCenter, enemyCenter;
	static Vector3 wholeRotation, ourRotation, enemyRotation;

	/// <summary>
	/// Seen from the enemy side (referEnemySide), "our" centre is the enemy's and the other way
	/// round. A position that is not a scene point answers SpriteRoot.UnusefulPos.
	/// </summary>
	public static Vector3 GetCenter(Pos_Type type, bool referEnemySide)
	{
		switch (type)
		{
			case Pos_Type.WholeCenter:
				return wholeCenter;
			case Pos_Type.OurCenter:
				return referEnemySide ? enemyCenter : ourCenter;
			case Pos_Type.EnemyCenter:
				return referEnemySide ? ourCenter : enemyCenter;
		}
		return SpriteRoot.UnusefulPos;
	}

	public static void SetCenterData(Vector3 whole, Vector3 our, Vector3 enemy)
	{
		wholeCenter = whole;
		ourCenter = our;
		enemyCenter = enemy;
	}

	public static void SetCenterRotationData(Vector3 whole, Vector3 our, Vector3 enemy)
	{
		wholeRotation = whole;
		ourRotation = our;
		enemyRotation = enemy;
	}

	public static Vector3 GetOurCenter()
	{
		return ourCenter;
	}

	public static Vector3 GetEnemyCenter()
	{
		return enemyCenter;
	}
}
