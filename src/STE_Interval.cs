/*
 * Trigger that fires once FirstDealy seconds have passed, then again every TriggerInterval
 * seconds; Init restarts the first delay.
 */
using UnityEngine;

public class STE_Interval : SpriteTriggerEventBase
{
	public float FirstDealy = .1f;
	public float TriggerInterval = 100;

	float triggerRemainTime;

	public override void Init()
	{
		triggerRemainTime = FirstDealy;
	}

	void Update()
	{
		triggerRemainTime -= Time.deltaTime;
		if (triggerRemainTime < 0)
		{
			Trigger();
			triggerRemainTime = TriggerInterval;
		}
	}
  
}
