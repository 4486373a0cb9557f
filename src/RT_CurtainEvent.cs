/*
 * Sequencer event that holds a black screen for its span. FireEvent raises the curtain toward
 * m_FadeInAlpha over m_FadeInTime, and EndEvent lowers it toward m_FadeOutAlpha over
 * m_FadeOutTime.
 */
#region Using Directives
using UnityEngine;



using WellFired;



#endregion

[USequencerEvent("自定义事件/黑屏")]
[USequencerFriendlyName("黑屏")]
public class RT_CurtainEvent : USEventBase 
{
    /// <summary>
    /// Alpha passed when the curtain is turned off; the default 0 fades it out fully.
    /// </summary>
    public float m_FadeOutAlpha = 0;

    [Header("进入黑屏时渐变的时间")]
    public float m_FadeInTime = 0.1f;
    public float m_FadeInAlpha = 1.0f;

    [Header("退出黑屏时渐变的时间")]
    public float m_FadeOutTime = 0.1f;

    public override void FireEvent() {
        RealTimeAnim.RT_Assist.SetCurtainState(true, m_FadeInTime,m_FadeInAlpha);
    }

    public override void EndEvent() {
        base.EndEvent();
        RealTimeAnim.RT_Assist.SetCurtainState(false,m_FadeOutTime,m_FadeOutAlpha);

    }

    public override void ProcessEvent(float runningTime) { }
}
