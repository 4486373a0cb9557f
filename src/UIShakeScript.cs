/*
 * Offers two shakes with shared inspector settings. Shake and StartShake forward to the static
 * camera shake of UICameraSimpleShake, which does nothing when no instance is enabled. PfbShake
 * runs its own coroutine that jitters a RectTransform's anchoredPosition, by frame count or by
 * time like the camera shake, but in UI units with intensity clamped to [0,50]. The rectangle goes
 * back to (0,0) when the shake ends, is cancelled or the component is disabled.
 */
using System;
using System.Collections;
using UnityEngine;
using TalnoRa.Cheaper;
using Random = UnityEngine.Random;

public class UIShakeScript : MonoBehaviour {
	/// <summary>
	/// Offsets are intensity times Time.timeScale: intensity 10 and a sample of 0.5 at scale 1 move
	/// the rectangle 5 units.
	/// </summary>
	private const float VALUE = 1f;

	[SerializeField]
	private UICameraSimpleShake.ShakeType m_ShakeType;

	[SerializeField]
	private int m_Number = 10;
	
	[SerializeField]
	private float m_Time = 1.0f;
	
	[Range(0.0f, 1.0f)]
	[SerializeField]
	private float m_Intensity = 0.1f;
	
	[SerializeField]
	[Range(-0.1f, 0.1f)]
	private float m_Factor;


	public RectTransform m_ShakePfb;
	private Coroutine m_Coroutine;
	
	[Range(0.0f, 50f)]
	[SerializeField]
	private float m_PfbShakeIntensity = 10f;
	
	[SerializeField]
	[Range(-0.5f, 0.5f)]
	private float m_PfbShakeFactor;
	private bool m_Shaking;

	[ContextMenu("Shake")]
	public void Shake()
	{
		UICameraSimpleShake.Excute(m_ShakeType, m_Number, m_Time, m_Intensity, m_Factor, null);
	}

	public void StartShake()
	{
		UICameraSimpleShake.Excute(m_ShakeType, m_Number, m_Time, m_Intensity, m_Factor, null);
	}

	[ContextMenu("PfbShake")]
	public void PfbShake()
	{
		if (m_ShakePfb == null)
		{
			return;
		}
		// m_Coroutine stays set after a shake finishes, but CancelShake acts only while m_Shaking
		// is true.
		if (m_Coroutine != null)
		{
			CancelShake();
		}
		m_Coroutine = StartCoroutine(StartPfbShake(m_ShakeType, m_ShakePfb, m_Number, m_Time, m_PfbShakeIntensity, m_PfbShakeFactor, null));
	}
	
	private IEnumerator StartPfbShake(UICameraSimpleShake.ShakeType shakeType, RectTransform pfb, int number, float time, float intensity, float factor, Action callback)
	{
		if (!m_Shaking)
		{
			m_Shaking = true;
		}
		
		int shakeNumber = number;
		float shakeTime = time;
		float shakeIntensity = intensity;
		switch (shakeType)
		{
		case UICameraSimpleShake.ShakeType.Number:
			while (shakeNumber > 0)
			{
				// Time.timeScale is read every frame here, while UICameraSimpleShake reads it once
				// per shake.
				float x = Random.insideUnitCircle.x * shakeIntensity * Time.timeScale * VALUE;
				float y = Random.insideUnitCircle.y * shakeIntensity * Time.timeScale * VALUE;
				pfb.anchoredPosition = new Vector2(x, y);
				shakeIntensity += factor;
				if (shakeIntensity >= 50)
				{
					shakeIntensity = 50f;
				}
				else if (shakeIntensity <= 0)
				{
					shakeIntensity = 0f;
				}
				shakeNumber -= 1;
				yield return null;
			}
			break;
			
		case UICameraSimpleShake.ShakeType.Time:
			while (shakeTime > 0.0f)
			{
				float x = Random.insideUnitCircle.x * shakeIntensity * Time.timeScale * VALUE;
				float y = Random.insideUnitCircle.y * shakeIntensity * Time.timeScale * VALUE;
				pfb.anchoredPosition = new Vector3(x, y);
				shakeIntensity += factor;
				if (shakeIntensity >= 50)
				{
					shakeIntensity = 50f;
				}
				else if (shakeIntensity <= 0)
				{
					shakeIntensity = 0f;
				}
				shakeTime -= Time.deltaTime;
				yield return null;
			}
			break;
		}
		
		if (callback != null)
		{
			callback();
		}
		Reset(pfb);
	}
	private void Reset(RectTransform pfb)
	{
		m_Shaking = false;
		// The rectangle is expected to rest at anchoredPosition (0,0), as that is where it is put
		// back.
		pfb.anchoredPosition = new Vector2(0f, 0f);
	}

	[ContextMenu("Cancel Pfb Shake")]
	public void CancelShake()
	{
		if (!m_Shaking)
		{
			return;
		}
		StopCoroutine(m_Coroutine);
		m_Coroutine = null;
		Reset(m_ShakePfb);
	}
	private void OnDisable()
	{
		// Puts the rectangle back and clears m_Shaking, so a disabled object is not left offset.
		CancelShake();
	}
}
