/*
 * Gives a static entry point for shaking the main camera, routed through the ShowCamera that
 * registers itself in Start. The static method makes sure a CameraShake component is held, then
 * shakes at once or starts a coroutine that waits out the delay; both paths pass zero as DoShake's
 * seventh argument.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using TalnoRa.Proxy;

public class ShowCamera : MonoBehaviour
{
	/// <summary>
	/// Set in Start; until then, or with no ShowCamera in the scene, ShakeCamera does nothing.
	/// </summary>
	static ShowCamera instance;
	CameraShake cameraShake;
	// Use this for initialization
	void Start()
	{
		instance = this;
	}

	public static void ShakeCamera(float _Delay, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, bool multiByTimeSacle, Action _Callback)
	{
		if (instance != null)
		{
			// A component already held is swapped for CameraShake's static instance whenever one
			// exists.
			if (instance.cameraShake != null)
			{
				if (CameraShake.instance != null)
				{
					instance.cameraShake = CameraShake.instance;
				}
			}
			else
			{
				// First call: attaches a new CameraShake to the main camera and keeps it for later
				// calls.
				instance.cameraShake = CameraProxy.GetMainCamera().gameObject.AddComponent<CameraShake>();
			}

			// Delays up to 0.01 s count as none: 0.005 shakes in this call, 0.5 waits in a
			// coroutine.
			if(_Delay <= 0.01f)
				instance.DoShakeCamera(numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, multiByTimeSacle, _Callback);
			else
				instance.DoShakeCamera(_Delay, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, multiByTimeSacle, _Callback);
		}
	}

	public void DoShakeCamera(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, bool multiByTimeSacle, Action _Callback)
	{
		if (cameraShake != null)
		{
			cameraShake.DoShake(numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, 0f, multiByTimeSacle, _Callback);
		}
	}

	public void DoShakeCamera(float _Delay, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, bool multiByTimeSacle, Action _Callback)
	{
		StartCoroutine(ShakeCameraDelay(_Delay, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, multiByTimeSacle, _Callback));
	}

    IEnumerator ShakeCameraDelay(float _Delay, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, bool multiByTimeSacle, Action _Callback)
	{
		yield return new WaitForSeconds(_Delay);
		if (cameraShake != null)
		{
			cameraShake.DoShake(numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, 0f, multiByTimeSacle, _Callback);
		}
	}
}
