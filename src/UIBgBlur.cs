using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The blurred dialog background. Shown with flag set, the scene camera renders into a texture
/// that a RawImage on this object shows behind the dialog; with isCutImage that image is kept
/// and the camera stops rendering until Hide.
/// </summary>
public class UIBgBlur : UIBgNone
{
	private RenderTexture rt;
	private Camera sceneCam;

	public void Show(bool flag, bool isCutImage)
	{
		Show();
		if (!flag)
		{
			return;
		}
		sceneCam = Camera.main;
		if (sceneCam == null)
		{
			return;
		}
		if (rt == null || rt.width != Screen.width || rt.height != Screen.height)
		{
			rt = new RenderTexture(Screen.width, Screen.height, 1);
		}
		RawImage image = GetComponent<RawImage>() ?? gameObject.AddComponent<RawImage>();
		image.texture = rt;
		sceneCam.targetTexture = rt;
		if (isCutImage)
		{
			sceneCam.Render();
			sceneCam.targetTexture = null;
			sceneCam.enabled = false;
		}
	}

	public override void Hide()
	{
		base.Hide();
		if (sceneCam != null)
		{
			sceneCam.targetTexture = null;
			sceneCam.enabled = true;
			sceneCam = null;
		}
	}
}
