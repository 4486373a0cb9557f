/*
 * Sequencer event that switches the Animator on the affected object itself to a named state on
 * m_Layer when fired. It crossfades over m_TransationDuation when that is positive and jumps to
 * the state otherwise; an empty state name does nothing.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion
[USequencerFriendlyName("播放动画（直接）")]
[USequencerEvent("自定义事件/播放动画（直接）")]
public class RT_AnimatorStatePlayer : USEventBase {

	public int m_Layer;
	public string m_State;
	public float m_TransationDuation = 0.02f;
	
	public override void FireEvent()
	{
		if(string.IsNullOrEmpty(m_State))
		{
			return;
		}

		Animator anim = AffectedObject.GetComponent<Animator>();
		if(anim != null)
		{
			// Example: the default 0.02 crossfades, and 0 or a negative value plays the state at
			// once.
			if(m_TransationDuation > 0.0f)
			{
				anim.CrossFade(m_State, m_TransationDuation, m_Layer);
			}
			else
			{
				anim.Play(m_State, m_Layer);
			}
		}
	}

	public override void ProcessEvent(float runningTime)
	{
	}
}
