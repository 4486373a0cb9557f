/*
 * Shows a frames-per-second label, averaging frames over windows of real time at least
 * updateInterval long and drawing the latest result near the bottom-right corner.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour
{		//帧数
	[NoToLua]
	public float updateInterval = 0.5f;
	[NoToLua]
	public int xLocation = 800;
	[NoToLua]
	public int yLocation = 30;
	[NoToLua]
	public Rect fpsRect = new Rect(0.0f, 0.0f, 100f, 30.0f);

	float lastInterval; // Last interval end time
	int frames = 0; // Frames over current interval
	float fps = 0;
	
	void Start()
	{		
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}

	void Update()
	{
		frames++;
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > lastInterval + updateInterval)
		{
			// For example 31 frames over 0.52 s gives about 59.6 FPS, and the label keeps showing
			// it until the next window closes.
			fps = frames / (timeNow - lastInterval);
			frames = 0;
			lastInterval = timeNow;
		}
	}

	void OnGUI()
	{
		fpsRect.x = Screen.width - xLocation;
		fpsRect.y = Screen.height - yLocation;
		GUI.Label(fpsRect, "FPS: " + fps.ToString("f2"));
	}
}
