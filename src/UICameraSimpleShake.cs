/*
 * Shakes a camera by moving its viewport rect to a random offset each frame, then puts back the
 * full-screen rect (0,0,1,1). The last enabled instance is kept in a static field, so the static
 * Excute and Cancel overloads can reach it; they do nothing when no instance is enabled. Every
 * entry point ends in the six-argument ExcuteShake, which cancels a running shake and then starts
 * the Shake coroutine. A shake lasts either a number of frames or an amount of scaled time, and
 * its intensity drifts by a per-frame factor.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class UICameraSimpleShake : MonoBehaviour {

	/// <summary>
	/// Scale from intensity to viewport offset: at intensity 1 and time scale 1, each axis moves at
	/// most 0.3 of the viewport.
	/// </summary>
	private const float VALUE = 0.3f;

	public enum ShakeType
	{
		Number = 0,
		Time = 1,
	}

	public event Action OnShakeStart;

	public event Action OnShakeEnd;

	[SerializeField]
	private Camera m_Camera;

	[SerializeField]
	private ShakeType m_ShakeType;

	[SerializeField]
	private int m_Number = 2;

	[SerializeField]
	private float m_Time = 1.0f;

	[Range(0.0f, 1.0f)]
	[SerializeField]
	private float m_Intensity;

	/// <summary>
	/// Added to the intensity after every shaken frame and clamped to [0,1], so a negative value
	/// fades a shake out and a positive one builds it up.
	/// </summary>
	[SerializeField]
	[Range(-0.1f, 0.1f)]
	private float m_Factor;

	/// <summary>
	/// When true, offsets are multiplied by Time.timeScale, read once when a shake starts.
	/// </summary>
	[SerializeField]
	private bool m_ByTimeScale = true;
	
	public Camera shakeCamera
	{
		get { return m_Camera; }
	}
	public ShakeType shakeType
	{
		get { return m_ShakeType; }
	}
	
	public bool isShaking
	{
		get { return m_Shaking; }
	}
	
	/// <summary>
	/// Set when the Shake coroutine begins and cleared by Reset; CancelShake does nothing while it
	/// is false.
	/// </summary>
	private bool m_Shaking;
	
	private bool m_Cancelling;
	
	private Coroutine m_Coroutine;
	
	/// <summary>
	/// Disabling any instance clears this, so static calls do nothing until an instance is enabled
	/// again.
	/// </summary>
	private static UICameraSimpleShake m_Instance;

	private void OnEnable()
	{
		// The camera is taken from this GameObject on every enable, replacing any value set in the
		// inspector.
		m_Camera = GetComponent<Camera>();
		if (m_Camera == null)
		{
			Debug.LogError("No camera assigned in the inspector!");
		}

		m_Instance = this;
	}

	private void OnDisable()
	{
		m_Instance = null;
	}
	public static void Excute(ShakeType shakeType)
	{
		if (m_Instance == null)
		{
			return;
		}
		switch (shakeType)
		{
			case ShakeType.Number:
			m_Instance.ExcuteShakeNumber();
			break;
			
			case ShakeType.Time:
			m_Instance.ExcuteShakeTime();
			break;
		}
	}
	public static void Excute(int number, float intensity, float factor, Action callback)
	{
		if (m_Instance == null)
		{
			return;
		}
		m_Instance.ExcuteShake(ShakeType.Number, number, 0.0f , intensity, factor, callback);
	}

	public static void Excute(float time, float intensity, float factor, Action callback)
	{
		if (m_Instance == null)
		{
			return;
		}
		m_Instance.ExcuteShake(ShakeType.Time, 0, time, intensity, factor, callback);
	}
	public static void Excute(ShakeType shakeType, int number, float time, float intensity, float factor, Action callback)
	{
		if (m_Instance == null)
		{
			return;
		}
		m_Instance.ExcuteShake(shakeType, number, time, intensity, factor, callback);
	}

	public static void Cancel()
	{
		if (m_Instance == null)
		{
			return;
		}
		m_Instance.CancelShake();
	}

	[ContextMenu("Number Shake")]
	public void ExcuteShakeNumber()
	{
		ExcuteShake(ShakeType.Number, m_Number, m_Time, m_Intensity, m_Factor, null);
	}

	[ContextMenu("Time Shake")]
	public void ExcuteShakeTime()
	{
		ExcuteShake(ShakeType.Time, m_Number, m_Time, m_Intensity, m_Factor, null);
	}
	public void ExcuteShake(int number, float intensity)
	{
		ExcuteShake(ShakeType.Number, number, 0.0f , intensity, m_Factor, null);
	}

	public void ExcuteShake(float time, float intensity)
	{
		ExcuteShake(ShakeType.Time, 0, time, intensity, m_Factor, null);
	}

	/// <summary>
	/// A missing camera makes the request a no-op; otherwise a running shake is cancelled first, so
	/// the rect is reset before the new coroutine starts.
	/// </summary>
	public void ExcuteShake(ShakeType shakeType, int number, float time, float intensity, float factor, Action callback)
	{
		if (m_Camera == null)
		{
			return;
		}
		if (m_Coroutine != null)
		{
			CancelShake();
		}

		// StartCoroutine runs Shake up to its first yield, so with number 0 or time 0 the end
		// callback fires before this call returns.
		m_Coroutine = StartCoroutine(Shake(shakeType, m_Camera, number, time, intensity, factor, callback));
	}
	[ContextMenu("Cancel Shake")]
	public void CancelShake()
	{
		if (!m_Shaking)
		{
			return;
		}
		// Cancelling invokes neither the callback nor OnShakeEnd.
		StopCoroutine(m_Coroutine);
		m_Coroutine = null;
		Reset(m_Camera);
	}
	
	private IEnumerator Shake(ShakeType shakeType, Camera cam, int number, float time, float intensity, float factor, Action callback)
	{
		if (!m_Shaking)
		{
			m_Shaking = true;
		    if (OnShakeStart != null) 
                OnShakeStart();
		}

		int shakeNumber = number;
		float shakeTime = time;
		float shakeIntensity = intensity;
		float shakeScale = m_ByTimeScale ? Time.timeScale : 1.0f;
		switch (shakeType)
		{
			case ShakeType.Number:
			while (shakeNumber > 0)
			{
				// x and y come from two separate random points, each component in [-1,1];
				// intensity 0.5, scale 1 and a sample of 0.4 give 0.4*0.5*0.3 = 0.06 of the
				// viewport.
				float x = Random.insideUnitCircle.x * shakeIntensity * shakeScale * VALUE;
				float y = Random.insideUnitCircle.y * shakeIntensity * shakeScale * VALUE;
				cam.rect = new Rect(x, y, 1.0f, 1.0f);
				// Each offset uses the intensity before this step: with intensity 0.5 and factor
				// 0.1 the frames use 0.5, 0.6, 0.7 and so on until clamped at 1.
				shakeIntensity += factor;
				if (shakeIntensity >= 1)
				{
					shakeIntensity = 1f;
				}
				else if (shakeIntensity <= 0)
				{
					shakeIntensity = 0f;
				}
				shakeNumber -= 1;
				yield return null;
			}
			break;

			case ShakeType.Time:
			while (shakeTime > 0.0f)
			{
				float x = Random.insideUnitCircle.x * shakeIntensity * shakeScale * VALUE;
				float y = Random.insideUnitCircle.y * shakeIntensity * shakeScale * VALUE;
				cam.rect = new Rect(x, y, 1.0f, 1.0f);
				shakeIntensity += factor;
				if (shakeIntensity >= 1)
				{
					shakeIntensity = 1f;
				}
				else if (shakeIntensity <= 0)
				{
					shakeIntensity = 0f;
				}
				// Duration counts down in scaled Time.deltaTime, with one offset per frame.
				shakeTime -= Time.deltaTime;
				yield return null;
			}
			break;
		}

		// A supplied callback takes the place of OnShakeEnd; only one of them runs, and both run
		// before the rect is restored.
		if (callback != null)
		{
			callback();
		}
		else if (OnShakeEnd != null)
		{
			OnShakeEnd();
		}
		Reset(cam);
	}
	private void Reset(Camera cam)
	{
		m_Shaking = false;
		cam.rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
	}
}
