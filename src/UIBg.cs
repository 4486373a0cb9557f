/*
 * Shows a blurred, frozen snapshot of the main camera behind the UI. ShowBg enables BlurOptimized,
 * points the camera at a screen-sized RenderTexture displayed by the RawImage under "UIBg", and
 * switches the camera off after one frame. HideBg undoes each step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TalnoRa.Proxy;
using UnityStandardAssets.ImageEffects;
public class UIBg:MonoBehaviour 
{

	BlurOptimized blur;
	Camera cam;
	RawImage image;
	RenderTexture rt;
	int screenWidth;
	int screenHeight;

	private bool IsChangeScreenResolution()
	{
		return screenHeight != Screen.height || screenWidth != Screen.width;
	}

	private void CreateNewRenderTexture()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// Rebuilt whenever the screen size changes, so the snapshot always matches the current
		// resolution.
		rt = new RenderTexture (screenWidth, screenHeight, 1);
	}

	private bool IsRenderTextureInvalid()
	{
		return rt == null;
	}

	void Awake()
	{
		CreateNewRenderTexture ();
		cam = CameraProxy.GetMainCamera ();
		image = GameObject.Find ("UIBg").GetComponentInChildren<RawImage> ();
		image.rectTransform.offsetMin = Vector2.zero;
		image.rectTransform.offsetMax = Vector2.zero;
		blur = cam.GetComponent<BlurOptimized> ();
		blur.enabled = false;
		image.gameObject.SetActive (false);
	}

	public void ShowBg()
	{

		if (IsChangeScreenResolution() || IsRenderTextureInvalid())
		{
			CreateNewRenderTexture ();
		}

		blur.enabled = true;
		cam.targetTexture = rt;

	
		image.gameObject.SetActive (true);
		image.texture = rt;

		StartCoroutine (DisableCam ());
	}
	
	public void HideBg()
	{
		cam.enabled = true;
		image.gameObject.SetActive (false);
		cam.targetTexture = null;
		blur.enabled = false;
	}

	/// <summary>
	/// Waits one frame so the camera renders into rt once before it is disabled.
	/// </summary>
	IEnumerator DisableCam()
	{
		yield return null;
		cam.enabled = false;
	}
}
