using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the blur of a UI graphic in and out: its material's _BlurSize goes from where it is to
/// the given size (BlurAppearStart) or to 0 (BlurDisappearStart) over the given seconds.
/// </summary>
[RequireComponent(typeof(Graphic))]
public class UIBlurGradient : MonoBehaviour
{
	private const string BlurSize = "_BlurSize";

	private float m_From;

	private float m_To;

	private float m_Time;

	private float m_Elapsed;

	private bool m_Running;

	public void BlurAppearStart(float time, float blurSize)
	{
		Begin(time, blurSize);
	}

	public void BlurDisappearStart(float time)
	{
		Begin(time, 0f);
	}

	private void Begin(float time, float to)
	{
		m_From = GetComponent<Graphic>().material.GetFloat(BlurSize);
		m_To = to;
		m_Time = time;
		m_Elapsed = 0f;
		m_Running = true;
		Step(0f);
	}

	private void Update()
	{
		if (m_Running)
		{
			Step(Time.deltaTime);
		}
	}

	private void Step(float deltaTime)
	{
		m_Elapsed += deltaTime;
		float t = m_Time > 0f ? Mathf.Clamp01(m_Elapsed / m_Time) : 1f;
		GetComponent<Graphic>().material.SetFloat(BlurSize, Mathf.Lerp(m_From, m_To, t));
		m_Running = t < 1f;
	}
}
