/*
 * Sends MainLightData's light direction to the camera's ShadowCamera component, if it has one.
 */
using UnityEngine;

public class MainLightTool
{
	public static void Load(MainLightData data, Camera shadowCamera)
	{
		if (data == null)
			return;
		ShadowCamera scamera = shadowCamera.GetComponent<ShadowCamera>();
		if (scamera != null)
		{
			scamera.SetLightDir(data.lighDirection);
		}
	}

}
