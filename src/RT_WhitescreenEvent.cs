/*
 * Sequencer event that holds a white screen for its span. FireEvent brings it in toward
 * m_FadeInAlpha over m_FadeInTime, and EndEvent takes it out toward m_FadeOutAlpha over
 * m_FadeOutTime.
 */
#region Using Directives
using UnityEngine;

using WellFired;
using RealTimeAnim;
#endregion

[USequencerFriendlyName("白屏")]
[USequencerEvent("自定义事件/白屏")]
public class RT_WhitescreenEvent : USEventBase {

    /// <summary>
    /// Alpha passed when the white screen is turned off; the default 0 fades it out fully.
    /// </summary>
    public float m_FadeOutAlpha = 0;

    [Header("进入白屏时渐变的时间")]
    public float m_FadeInTime = 0.1f;
    public float m_FadeInAlpha = 1.0f;

    [Header("退出白屏时渐变的时间")]
    public float m_FadeOutTime = 0.1f;

    public override void FireEvent() {
        RealTimeAnim.RT_Assist.SetWhitescreenState(true, m_FadeInTime, m_FadeInAlpha);
    }

    public override void EndEvent() {
        base.EndEvent();
        RealTimeAnim.RT_Assist.SetWhitescreenState(false, m_FadeOutTime, m_FadeOutAlpha);
    }

    public override void ProcessEvent(float runningTime) { }
}
