using System;
using UnityEngine;

/// <summary>
/// A blink of the camera it sits on: the picture closes like an eyelid (FadeOut, after
/// fadeOutDelay) and opens again (FadeIn). Each fade takes `time` seconds at Speed 1 and follows
/// its curve over 0..1 (0 open, 1 closed); its callback runs when it ends. The "curved" shader
/// draws a lid with curvature when that is set, else the "standard" one; smoothness softens the
/// lid's edge.
/// </summary>
public class BlinkEffect : MonoBehaviour
{
	public Shader standard;
	public Shader curved;
	public float smoothness = 0.1f;
	public float curvature = 0;
	public float time = 0.3f;
	public float fadeOutDelay = 0;
	public float Speed = 1;
	public AnimationCurve fadeInCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
	public AnimationCurve fadeOutCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

	Material material;
	float closed;
	AnimationCurve fading;
	float elapsed;
	Action fadeEnd;

	public void DoBlink()
	{
		Blink(null, null);
	}

	/// <summary>
	/// Closes, calls onClosed, opens, calls onOpened.
	/// </summary>
	public void Blink(Action onClosed, Action onOpened)
	{
		FadeOut(() =>
		{
			if (onClosed != null)
			{
				onClosed();
			}
			FadeIn(onOpened);
		});
	}

	public void FadeIn(Action callback)
	{
		Fade(fadeInCurve, 0, callback);
	}

	public void FadeOut(Action callback)
	{
		Fade(fadeOutCurve, -fadeOutDelay, callback);
	}

	void Fade(AnimationCurve curve, float startTime, Action callback)
	{
		fading = curve;
		elapsed = startTime;
		fadeEnd = callback;
	}

	void Update()
	{
		if (fading == null)
		{
			return;
		}
		elapsed += Time.deltaTime * Speed;
		if (elapsed < 0)
		{
			return;
		}
		float t = time > 0 ? Mathf.Clamp01(elapsed / time) : 1;
		closed = fading.Evaluate(t);
		if (t >= 1)
		{
			Action callback = fadeEnd;
			fading = null;
			fadeEnd = null;
			if (callback != null)
			{
				callback();
			}
		}
	}

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		Shader shader = curvature != 0 ? curved : standard;
		if (closed <= 0 || shader == null)
		{
			Graphics.Blit(source, destination);
			return;
		}
		if (material == null || material.shader != shader)
		{
			material = new Material(shader);
		}
		material.SetFloat("_Blink", closed);
		material.SetFloat("_Smoothness", smoothness);
		material.SetFloat("_Curvature", curvature);
		Graphics.Blit(source, destination, material);
	}
}
