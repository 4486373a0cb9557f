using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The transparent dialog background: a canvas in front of the UI camera that blocks the UI
/// behind a dialog. UIBgAlpha and UIBgBlur build on it; UIBgProxy finds each by its object's name.
/// </summary>
public class UIBgNone : MonoBehaviour
{
	protected Canvas canvas;

	public void Init(Camera camera, int sortingOrder, float distance, Vector2 solution)
	{
		canvas = GetComponent<Canvas>() ?? gameObject.AddComponent<Canvas>();
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		canvas.worldCamera = camera;
		CanvasScaler scaler = GetComponent<CanvasScaler>() ?? gameObject.AddComponent<CanvasScaler>();
		scaler.referenceResolution = solution;
		Set(sortingOrder, distance);
		Hide();
	}

	public void Set(int sortingOrder, float distance)
	{
		canvas.sortingOrder = sortingOrder;
		canvas.planeDistance = distance;
	}

	public void Show()
	{
		canvas.enabled = true;
	}

	public virtual void Hide()
	{
		canvas.enabled = false;
	}
}
