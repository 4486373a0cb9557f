/*
 * Step event that carries an effect path and audio settings; its kind reads as Emission until
 * Start switches it to Effect.
 */
using UnityEngine;


public class StepEvent_Effect : StepEventBase {
	[NoToLua]
	public bool isprimary = true;
	public string path = string.Empty;
	[NoToLua]
	public string actName = string.Empty;
	public string audioId = string.Empty;
	public string audioDelay = string.Empty;
	public void Start()
	{
		eventType = FXEventType.ET_Effect;
	}
}
