/*
 * Sequencer event that starts a QTE by ID at a position with a time scale, passing a real-time
 * length derived from its duration. The two duration methods convert between sequencer time and
 * real time.
 */
#region Using Directives
using UnityEngine;

using WellFired;

using RealTimeAnim;
#endregion

[USequencerEvent("自定义事件/QTE")]
[USequencerFriendlyName("QTE")]
public class RT_QTEEvent : USEventBase
{
    public int m_ID = 0;
    public Vector3 m_Pos = Vector3.one;
    public float m_TimeScale = 1.0f;

    public override void FireEvent() {

        RealTimeAnim.RT_Assist.StartQTE(m_ID, m_Pos, m_TimeScale, GetRealDuration());

    }

    public override void ProcessEvent(float runningTime) {
    }

    public float GetRealDuration() {
        // The floor keeps the division finite and is written back into m_TimeScale.
        if (m_TimeScale < 0.0001f) {
            m_TimeScale = 0.0001f;
        }
        // Example: Duration 1 with scale 0.5 gives 2 real seconds.
        return this.Duration / m_TimeScale;
    }

    public void SetRealDuration(float _Dura) {
        // Inverse of GetRealDuration: 2 real seconds at scale 0.5 sets Duration to 1.
        this.Duration = _Dura*m_TimeScale;
    }
}
