/*
 * Sequencer event that, when fired, asks an alpha-modifier component on the affected object to
 * fade its materials to TargetAlpha over AlphaDuration, creating that component on first use.
 */
#region Using Directives
using UnityEngine;

using WellFired;

using RealTimeAnim;
#endregion
[USequencerEvent("自定义事件/更改Alpha")]
[USequencerFriendlyName("更改Alpha")]
public class RT_ChangeTargetAlpha : USEventBase
{
    [Header("改变到的Alpha值")]
	public float TargetAlpha =0;
    [Header("Alpha变化时间")]
	public float AlphaDuration=0.1f;
	public override void FireEvent()
	{
		GameObject _Target = AffectedObject;
        if (_Target != null)
        {
            // Repeated fires reuse the target's alpha modifier, so a later change stops an earlier
            // fade.
            RTATools_ModifyMaterialsAlpha _Modify =  _Target.GetComponent<RTATools_ModifyMaterialsAlpha>();
            // GetComponent returns null when the modifier is absent, so it is created on demand.
            if (_Modify == null)
                _Modify = _Target.AddComponent<RTATools_ModifyMaterialsAlpha>();
            if (_Modify != null)
            {
                _Modify.DoModify(TargetAlpha,AlphaDuration);
            }
        }
	}
	
	/// <summary>
	/// Empty, so alpha changes only when FireEvent runs, not with running time.
	/// </summary>
	public override void ProcessEvent(float runningTime)
	{
	}
}
