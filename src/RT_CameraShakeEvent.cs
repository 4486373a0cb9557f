/*
 * Sequencer event that forwards its shake count, amounts, distance, speed and decay to
 * RT_CameraShake.Shake when fired. It passes fixed 0 and false as the last two arguments, and its
 * own duration is not used.
 */
#region Using Directives

using UnityEngine;

using WellFired;
#endregion

[USequencerFriendlyName("震屏")]
[USequencerEvent("自定义事件/震屏")]
public class RT_CameraShakeEvent : USEventBase
{
	public int numShakes = 10;
	public Vector3 m_shakeAmount = Vector3.one;
	public Vector3 rotationAmount = Vector3.one;
	public float distance = 0.1f;
	public float speed = 50;
	public float decay = 0.2f;
	
	public override void FireEvent()
	{
        RealTimeAnim.RT_CameraShake.Shake(numShakes, m_shakeAmount, rotationAmount, distance, speed, decay, 0, false);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
