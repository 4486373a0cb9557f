using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Squeezes a button while it is pressed: on press its scale goes to (pointerDownScaleX,
/// pointerDownScaleY) in pointerDownTime with the pointerDownCurve ease; on release back to the
/// scale it had at the start in pointerUpTime along pointerUpCurve.
/// </summary>
public class ButtonAnimation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public float pointerDownScaleX = 0.9f;

	public float pointerDownScaleY = 0.9f;

	public float pointerDownTime = 0.1f;

	public Ease pointerDownCurve = Ease.OutQuad;

	public float pointerUpTime = 0.2f;

	public AnimationCurve pointerUpCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));

	private Vector3 m_Scale;

	private Tweener m_Tween;

	private void Awake()
	{
		m_Scale = transform.localScale;
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		KillTween();
		m_Tween = transform.DOScale(new Vector3(m_Scale.x * pointerDownScaleX, m_Scale.y * pointerDownScaleY, m_Scale.z), pointerDownTime).SetEase(pointerDownCurve);
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		KillTween();
		m_Tween = transform.DOScale(m_Scale, pointerUpTime).SetEase(pointerUpCurve);
	}

	/// <summary>Stops the tween and puts the start scale back.</summary>
	public void ResetTween()
	{
		KillTween();
		transform.localScale = m_Scale;
	}

	private void KillTween()
	{
		if (m_Tween != null)
		{
			m_Tween.Kill();
			m_Tween = null;
		}
	}
}
