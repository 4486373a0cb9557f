/*
 * Sequencer event that sets scene fog. FireEvent turns fog on or off, and when on it applies
 * distances, density and mode at once and records the current fog color. ProcessEvent then blends
 * the color from that recorded value to fogColor across the event's duration.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion
[USequencerEvent("自定义事件/雾参数")]
[USequencerFriendlyName("雾参数")]
public class RT_FogEvent : USEventBase
{
	

	
	public Color fogColor;
	public float fogDensity;
	public float startDitance;
	public float endDistance;
	public bool UseFog =true;
	public FogMode fogMode = FogMode.Linear;
	
	Color TarColor = Color.clear;
	Color LastColor = Color.clear;
	
	
	public override void FireEvent()
	{
		// With UseFog false, fog is turned off and ProcessEvent leaves the color alone.
		RenderSettings.fog = UseFog;
		
		if(UseFog)
		{	
			LastColor = RenderSettings.fogColor;	

			TarColor = fogColor;
			RenderSettings.fogEndDistance = endDistance;
			RenderSettings.fogStartDistance = startDitance;
			RenderSettings.fogDensity = fogDensity;
			RenderSettings.fogMode = fogMode;
		}
	}
	
	public override void ProcessEvent(float runningTime)
	{

		if(!UseFog)
		{
			return;
		}
		// Example: Duration 2 and runningTime 0.5 give 0.25; times past the end clamp to 1, so the
		// color settles on fogColor.
		float _ProcessRate = Mathf.Clamp01(runningTime/Duration);
		
		RenderSettings.fogColor = Color.Lerp(LastColor,TarColor,_ProcessRate);
	}
}
