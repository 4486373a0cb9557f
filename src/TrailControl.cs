/*
 * Sets every TrailRenderer's time to zero, waits two frames, then restores the lengths stored in
 * TrailTimes, which must match AllTrails index for index; null entries are skipped.
 */
using UnityEngine;
using System.Collections;
using TalnoRa.Cheaper;

public class TrailControl : MonoBehaviour
{
	[HideInInspector]
	public TrailRenderer[] AllTrails;
	[HideInInspector]
	public float[] TrailTimes;
  
	public void CancelTrail()
	{
		StartCoroutine(WaitForStart());
	}
	
	IEnumerator WaitForStart()
	{
		for (int i = 0; i < AllTrails.Length; i++)
		{
			if (AllTrails[i] == null)
			{
				continue;
			}
			AllTrails[i].time = 0;
		}
		yield return 0;
		yield return 0;
		for (int i = 0; i < AllTrails.Length; i++)
		{
			if (AllTrails[i] == null)
			{
				continue;
			}
			AllTrails[i].time = TrailTimes[i];
		}
	}
}
