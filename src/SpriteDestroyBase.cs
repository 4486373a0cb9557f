using System;
using UnityEngine;

/// <summary>
/// Ends a sprite effect's life by its SpriteRoot's DestroyType: LifeTime seconds after Init
/// (Time), after TriggerCount triggers (TrriggerCount), when its move reaches the target
/// (ReachTarget); an Action effect lives until its action ends it through SpriteRoot.LifeOver.
/// </summary>
public class SpriteDestroyBase : MonoBehaviour
{
	public float LifeTime = 2;
	public int TriggerCount = 1;

	Action destroy;
	SpriteDestroyType destroyType;
	float remainTime;
	int triggerTimes;
	bool living;

	/// <summary>
	/// Called once from SpriteRoot.Awake, after the trigger has its own handlers.
	/// </summary>
	public void SingletonInit(Action destroy, SpriteMove move, SpriteTriggerEventBase trigger)
	{
		this.destroy = destroy;
		destroyType = GetComponent<SpriteRoot>().DestroyType;
		if (move != null && destroyType == SpriteDestroyType.ReachTarget)
		{
			move.OverProcess += End;
		}
		if (trigger != null && destroyType == SpriteDestroyType.TrriggerCount)
		{
			trigger.SpriteTrigger += OnTrigger;
		}
	}

	/// <summary>
	/// Starts the life again, each time the effect is placed.
	/// </summary>
	public void Init()
	{
		remainTime = LifeTime;
		triggerTimes = 0;
		living = true;
	}

	void OnTrigger()
	{
		if (++triggerTimes >= TriggerCount)
		{
			End();
		}
	}

	void Update()
	{
		if (living && destroyType == SpriteDestroyType.Time)
		{
			remainTime -= Time.deltaTime;
			if (remainTime <= 0)
			{
				End();
			}
		}
	}

	void End()
	{
		if (!living)
		{
			return;
		}
		living = false;
		destroy();
	}
}
