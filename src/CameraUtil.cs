/*
 * Computes the four corners of the rectangle a perspective camera sees at a given distance along
 * its forward axis, and can draw that rectangle as red debug lines.
 */
using UnityEngine;

public class CameraUtil {

	public static void OpenCornersLineByCamera(Camera camera,float distance)
	{
		var corners = CalCornersByCamera(camera, distance);
		// Corners are stored upper-left, upper-right, lower-left, lower-right, so the order 0, 1,
		// 3, 2 walks the outline without crossing a diagonal.
		Debug.DrawLine(corners [0], corners [1], Color.red);
		Debug.DrawLine(corners [1], corners [3], Color.red);
		Debug.DrawLine(corners [3], corners [2], Color.red);
		Debug.DrawLine(corners [2], corners [0], Color.red);
	}

	public static Vector3[] CalCornersByCamera(Camera camera,float distance)
	{
		Vector3[] corners = new Vector3[4];  
		float halfFOV = (camera.fieldOfView * 0.5f) * Mathf.Deg2Rad;  
		float aspect = camera.aspect;  
		
		// height and width are half-extents from the center: fieldOfView 60 and distance 10 give
		// 10 × tan 30° ≈ 5.77, and aspect 16/9 then makes width ≈ 10.26.
		float height = distance * Mathf.Tan(halfFOV);  
		float width = height * aspect;  
		Transform camTransform = camera.transform;
		// UpperLeft  
		corners[0] = camTransform.position - (camTransform.right * width);  
		corners[0] += camTransform.up * height;  
		corners[0] += camTransform.forward * distance;  
		
		// UpperRight  
		corners[1] = camTransform.position + (camTransform.right * width);  
		corners[1] += camTransform.up * height;  
		corners[1] += camTransform.forward * distance;  
		
		// LowerLeft  
		corners[2] = camTransform.position - (camTransform.right * width);  
		corners[2] -= camTransform.up * height;  
		corners[2] += camTransform.forward * distance;  
		
		// LowerRight  
		corners[3] = camTransform.position + (camTransform.right * width);  
		corners[3] -= camTransform.up * height;  
		corners[3] += camTransform.forward * distance;  
		return corners;
	}
}
