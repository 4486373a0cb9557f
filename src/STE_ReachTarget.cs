/*
 * Trigger that fires when the given SpriteMove finishes its movement.
 */
using UnityEngine;

public class STE_ReachTarget : SpriteTriggerEventBase
{
	public override void SingletonInit(SpriteMove smb)
	{
		smb.OverProcess += Trigger;
	}
}
