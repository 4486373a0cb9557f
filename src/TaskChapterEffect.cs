using UnityEngine;

/// <summary>
/// A material effect of a task chapter's title: Play runs it, its shader's "_Progress" going
/// from 0 at StartTime to 1 at EndTime (seconds after Play).
/// </summary>
public class TaskChapterEffect : MonoBehaviour
{
	public Material EffectMat;
	public float StartTime = 0;
	public float EndTime = 1;

	float elapsed = -1;

	public void Play()
	{
		elapsed = 0;
		SetProgress();
	}

	void Update()
	{
		if (elapsed < 0)
		{
			return;
		}
		elapsed += Time.deltaTime;
		SetProgress();
		if (elapsed >= EndTime)
		{
			elapsed = -1;
		}
	}

	void SetProgress()
	{
		if (EffectMat != null)
		{
			EffectMat.SetFloat("_Progress", Mathf.InverseLerp(StartTime, EndTime, elapsed));
		}
	}
}
