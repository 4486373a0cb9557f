/*
 * Step event that links to an FxShow effect through fshow.
 */
using UnityEngine;

public class StepEvent_FX : StepEventBase {
	public FxShow fshow = null;

}
