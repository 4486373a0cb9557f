/*
 * Step event defining an interrupt window; its defaults span 0 to 1.
 */
using UnityEngine;

public class StepEvent_InterruptArea : StepEventBase {

	// 打断区域开始时间/百分比
	public float startTriggerTime = 0.0f;

	// 打断区域结束时间/百分比
	public float endTriggerTime = 1.0f;
}
