/*
 * Moves its transform toward a target point along a curved path, one step per ShootUpdate call.
 * SetData must come first: it stores the target and speed and records the starting distance that
 * scales the curve.
 */
using UnityEngine;


	public class MoveCurver : MonoBehaviour
	{
        public Vector3 targetPos;

		private float distanceToTarget;
		public float speed = 50.0f;


		private bool move = true;

        public void SetData( Vector3 _targetPos , float _speed)
        {
            targetPos = _targetPos;
            speed = _speed;

			distanceToTarget = Vector3.Distance( transform.position ,targetPos);
			move = true;
        }
        public bool ShootUpdate()
		{
			if( move)
			{
				transform.LookAt (targetPos);
				// The tilt shrinks as the object nears the target. Halfway there, the ratio 0.5
				// gives 22.5 degrees, applied as negative pitch. The ratio is capped at 1, so the
				// tilt stays at or below 45 before the 42 clamp.
				float ap = Mathf.Min( 1.0f  , Vector3.Distance (transform.position, targetPos) / distanceToTarget) * 45.0f;
				transform.rotation = transform.rotation * Quaternion.Euler (Mathf.Clamp (-ap, -42.0f, 42.0f), 0.0f, 0.0f);
				float distance = Vector3.Distance (transform.position, targetPos);
				// Within 0.5 units it stops and returns false; later calls skip moving and return
				// true.
				if( distance < 0.5f)
				{
					move = false;
                    return false;
				}
				// The step is capped at the remaining distance, so a long frame moves no farther
				// than that.
				transform.Translate (Vector3.forward * Mathf.Min (speed * Time.deltaTime, distance));
			}
            return true;
		}
	}
