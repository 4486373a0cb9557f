/*
 * Base component for a timed curtain animation. Close runs progress upward from 0 and Open runs it
 * downward from 1. Each run is an iterator that LateUpdate advances once per frame. Subclasses
 * draw the curtain in OnUpdate and reset it in the two start hooks. When a run ends the component
 * disables itself, and an ending Open run also deactivates the object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RealTimeAnim.UI
{
	/** <summary>
	 * 幕布基类
	 * </summary>
	 */
	public abstract class RTUI_BaseCurtain : MonoBehaviour
	{
		private System.Collections.IEnumerator curtainRunner;
		/// <summary>
		/// Sign of the current run: +1 while closing and -1 while opening. The running iterator
		/// reads it on every step, so changing it in the middle of a run makes the run reverse.
		/// </summary>
		private int currentDirection = 1;
		
		public virtual void Start()
		{
			// Curtains start hidden unless Close or Open has already begun a run; Close and Open
			// reactivate the object.
			if (curtainRunner == null)
			{
				gameObject.SetActive(false);
			}
		}
		
		private void LateUpdate ()
		{
			if (curtainRunner is System.Collections.IEnumerator == true)
			{
				// When the iterator reports that it is finished, the run is cleared. Only a run
				// that ended while opening hides the object.
				if (!curtainRunner.MoveNext())
				{
					curtainRunner = null;
					enabled = false;

					if(currentDirection < 0)
					{
						gameObject.SetActive(false);
					}
				}
			}
		}

		private System.Collections.IEnumerator CurtainRunner(float _time)
		{
			float timer = 0f;
			
			// An opening run counts down from the full duration, so its progress starts at 1.
			if (currentDirection < 0)
			{
				timer = _time;
			}
			
			while (true)
			{
				yield return 0;

				timer +=  Time.deltaTime * currentDirection;

				// Progress can overshoot on the last frame. For example, with _time 2, a timer of
				// 1.98 and a 0.05 step, OnUpdate receives 1.015 before the loop breaks.
				OnUpdate(timer/_time);
				
				if (currentDirection > 0 && timer > _time || currentDirection < 0 && timer < 0f)
				{
					break;
				}
			}
			
			yield return 1;
		}

		protected virtual void OnUpdate(float _percent)
		{
		}

		public void Close(float _time)
		{
			if(!gameObject.activeInHierarchy)
			{
				gameObject.SetActive (true);
			}

			currentDirection = 1;
			// If a run is already active, only the direction changes and the start hook is
			// skipped. The active iterator then turns back from its current timer.
			if (curtainRunner == null)
			{
				OnStartCloseCurtain();
				curtainRunner = CurtainRunner(_time);
				enabled = true;
			}
		}

		protected virtual void OnStartCloseCurtain()
		{
		}
		
		public void Open(float _time)
		{
			if(!gameObject.activeInHierarchy)
			{
				gameObject.SetActive (true);
			}

			currentDirection = -1;
			if (curtainRunner == null)
			{
				OnStartOpenCurtain();
				curtainRunner = CurtainRunner(_time);
				enabled = true;
			}
		}

		protected virtual void OnStartOpenCurtain()
		{
		}
	}
}
