/*
 * Sequencer event that shows the UI curtain when fired. Enter passes true, Exit passes false, and
 * AnimDuration is sent along; there is no end hook.
 */
using UnityEngine;
using WellFired;

[USequencerFriendlyName("UI幕布")]
[USequencerEvent("自定义事件/UI幕布")]
public class RT_UICurtain : USEventBase {
    public enum CurtainType {
        Enter,
        Exit
    };

    [Header("出入状态")]
    public RT_UICurtain.CurtainType CurtainState = RT_UICurtain.CurtainType.Enter;

    [Header("持续时间(s)")]
    public float AnimDuration = 0.0f;

    public override void FireEvent() {
        RealTimeAnim.RT_Assist.ShowCurtain((this.CurtainState == RT_UICurtain.CurtainType.Enter), this.AnimDuration);
    }
    public override void ProcessEvent(float runningTime) {

    }
}
