/*
 * Sequencer event that sets a named trigger on the first Animator found on the affected object or
 * its children. Nothing happens if the name is empty or no Animator is found.
 */
#region Using Directives

using UnityEngine;

using WellFired;
#endregion

[USequencerFriendlyName("Set Mecanim Triger")]
[USequencerEvent("Animation (Mecanim)/Animator/Set Triger")]
public class RT_AnimatorTriger : USEventBase {
	
	public string TrigerName;
	
	public override void FireEvent()
	{
		if(string.IsNullOrEmpty(TrigerName))
		{
			return;
		}
		
		var _Anim = AffectedObject.GetComponentInChildren<Animator>();
		if(_Anim != null)
		{
			_Anim.SetTrigger(TrigerName);
		}
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
