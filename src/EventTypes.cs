/*
 * Kinds of effect step events and what cooldown timing is triggered by.
 */
using UnityEngine;

public enum FXEventType
{
	ET_Emission = 1,
	ET_Shout = 2,
	ET_Prehit = 3,
	ET_Move = 4,
	ET_EleSkill = 5,
	ET_Effect = 6,
	ET_Illusion = 7,
	ET_Summon = 8,
}

public enum CdTriggerType
{
	Null = 0,
	Action = 1,
	Step = 2,
}
