/*
 * Static entry points that drive one shared camera controller, the main camera and the shadow
 * camera. SetTarget must run first, because it lazily builds the controller object with a
 * fixed-mode default zone. Until then the forwarding methods return without doing anything, and
 * GetCamUpdateState reports true. Camera components are found by tag once and cached in static
 * fields. GetSceneViewCorners works out the view's corner points from the main camera's transform,
 * field of view and aspect.
 */
using UnityEngine;
using TalnoRa;
using SELSATIX.U3D.IsolateModule.CameraControl;

namespace TalnoRa.Proxy
{
	public class CameraProxy
	{
		/// <summary>
		/// Stays null until the first SetTarget call, and every forwarding method checks it before
		/// use.
		/// </summary>
		private static SELSATIX.U3D.IsolateModule.CameraControl.NCameraManager cameraManager = null;
		private static UnityEngine.Camera cameraMain = null;
		private static UnityEngine.Camera cameraShadow = null;

		public static void SetTarget(Transform target, Transform cam, Vector3 offset)
		{
			// The controller is built only once. Later calls skip this block, so their offset
			// argument is not applied, and ChangeCameraOffset is the way to change the offset
			// afterwards.
			if (null == cameraManager)
			{
				GameObject camRootObj = new GameObject("CameraManagerObj");
				// GameObject.Find must locate an object named CheaperRoot in the scene, otherwise
				// reading its transform throws.
				camRootObj.transform.SetParent(GameObject.Find("CheaperRoot").transform);

				cameraManager = camRootObj.AddComponent<NCameraManager>();

				#region 镜头分区
				GameObject defaultZone = new GameObject("DefaultZone");
				defaultZone.transform.SetParent(camRootObj.transform);
				NCCamZone_FixedMode script = defaultZone.AddComponent<NCCamZone_FixedMode>();
				script.mMaxDis = 0;
				cameraManager.mDefaultZone = script;
				script.mTarOffset = offset;
				#endregion

			}
			// Runs on every call, so target and camera can be swapped without rebuilding the zone.
			cameraManager.Init(target, cam);
		}

		/// <summary>
		/// Shared result buffer for GetSceneViewCorners. Each call overwrites and returns this same
		/// array, so a caller that needs earlier results must copy them first.
		/// </summary>
		static Vector3[] corners = new Vector3[5] { new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3() };

		public static void SetParam(float fieldOfView, float near, float far, Vector3 rotation)
		{
			try
			{        
				Camera camera = GetMainCamera ();
				// Only field of view and the two clip planes are applied, and nothing happens when
				// no main camera is found.
				if (camera) {
					camera.fieldOfView = fieldOfView;
					camera.nearClipPlane = near;
					camera.farClipPlane = far;
				}
			}
			catch (System.Exception)
			{
				Debugger.LogError("CameraProxy magic error");
			}
		}

		public static void Lock(bool oper)
		{
			if (null == cameraManager)
			{
				return;
			}
			cameraManager.SetLock(oper);
		}

		public static void FixCameraPos(bool oper)
		{
			if (null == cameraManager)
			{
				return;
			}
			cameraManager.FixCameraPos(oper);
		}

		public static Camera GetMainCamera()
		{
			// Unity's == null also treats a destroyed camera as missing, so it is looked up again.
			// If no object has the tag, null is returned and nothing is cached.
			if (cameraMain == null)
			{
				GameObject cameraObj = GameObject.FindGameObjectWithTag("MainCamera");
				if (cameraObj == null)
					return null;
				cameraMain = cameraObj.GetComponent<Camera>();
			}
			return cameraMain;
		}

		[NoToLua]
		public static Camera GetShadowCamera()
		{
			// Same lazy tag lookup and caching as GetMainCamera, for the object tagged
			// ShadowCamera.
			if (cameraShadow == null)
			{
				GameObject cameraObj = GameObject.FindGameObjectWithTag("ShadowCamera");
				if (cameraObj == null)
					return null;
				cameraShadow = cameraObj.GetComponent<Camera>();
			}
			return cameraShadow;
		}

		//获取摄像机在距离camera.transform.position本地前方某距离的屏幕四角在世界的位置
		//参数：本地向前的距离
		//返回值：屏幕四角的世界坐标（因为没有指定摄像机的角度，所以这个世界坐标不易确认，还是以camera.transform.position为坐标原点确定比较好）
		public static Vector3[] GetSceneViewCorners(float distance)
		{
			Camera mainCamera = GetMainCamera ();
			if (mainCamera == null) {
				return null;
			}
			
			// Unity's fieldOfView is vertical, so height runs along up and width is height times
			// aspect. Example: with fov 60 and distance 10, the half angle is 30 degrees and
			// height is 10 × tan 30° ≈ 5.77. At aspect 16/9, width ≈ 10.26. Both are half extents
			// measured from the view centre.
			float halfFOV = (mainCamera.fieldOfView * 0.5f) * Mathf.Deg2Rad;
			float aspect = mainCamera.aspect;
			
			float height = distance * Mathf.Tan(halfFOV);
			float width = height * aspect;
			
			Transform trans = mainCamera.transform;
			Vector3 BasePos = trans.position;
			Vector3 up = trans.up;
			Vector3 forward = trans.forward;
			Vector3 right = trans.right;
			
			Vector3 distV = forward * distance;
			
			// top left corner
			corners[0] = BasePos - right * width;
			corners[0] += up * height;
			corners[0] += distV;
			
			// top right corner
			corners[1] = BasePos + right * width;
			corners[1] += up * height;
			corners[1] += distV;
			
			// bottom left corner
			corners[2] = BasePos - right * width;
			corners[2] -= up * height;
			corners[2] += distV;
			
			// bottom right corner
			corners[3] = BasePos + right * width;
			corners[3] -= up * height;
			corners[3] += distV;

			// 中心位置
			corners[4].x = BasePos.x;
			corners[4].y = BasePos.y;
			corners[4].z = BasePos.z;
			corners[4] += distV;

			// The static buffer itself is returned, so the next call changes what the caller
			// holds.
			return corners;
		}

		[NoToLua]
		public static void ChangeLimitArea(CameraZoneLimit area)
		{
			if (null == cameraManager)
			{
				return;
			}
			cameraManager.ChangeLimitArea(area);
		}

		public static void LeaveLimitArea()
		{
			if (null == cameraManager)
			{
				return;
			}
			cameraManager.LeaveLimitArea();
		}

		public static void ChangeCameraOffset(Vector3 offset, bool direct)
		{
			if (null == cameraManager)
			{
				return;
			}
			// Only the default zone's offset changes. SetCameraDirect receives 1 when direct is
			// false and 2 when it is true.
			cameraManager.mDefaultZone.CamOffset = offset;
			if (!direct)
			{
				cameraManager.mDefaultZone.SetCameraDirect(1);
			}
			else
			{
				cameraManager.mDefaultZone.SetCameraDirect(2);
			}
		}

		//相机参数滑入
		public static void CameraParamGrowStart(float fov, float far, Vector3 camrot)
		{
			if (null == cameraManager)
			{
				return;
			}
			cameraManager.CameraParamGrowStart(fov, far, camrot);
		}

		public static void UseHostPlayerRealTimeShadow(Transform hostPlayer, bool enable)
		{
			if (hostPlayer == null)
			{
				Debugger.LogError("hostPlayer is null");
				return;
			}
			// A missing host transform, shadow camera or ShadowCamera component is logged and ends
			// the call before anything is changed.
			Camera camera = CameraProxy.GetShadowCamera();
			if (camera == null)
			{
				Debugger.LogError("GetShadowCamera return null value");
				return;
			}
			ShadowCamera script = camera.GetComponent<ShadowCamera>();
			if (script == null)
			{
				Debugger.LogError("Can not get  ShadowCamera script");
				return;
			}
			// The host is assigned before the shadow key is switched.
			script.SetHostPlayer(hostPlayer);
			script.SetShadowKey(enable);
		}

		[NoToLua]
		public static bool GetCamUpdateState(){
			if (null == cameraManager)
			{
				// Reports true while no controller exists yet.
				return true;
			}
			return cameraManager.GetCamUpdateState ();
		}
		
		public static void SetCamUpdateState(bool state){
			if (null == cameraManager)
			{
				return;
			}
			cameraManager.SetCamUpdateState (state);
		}
    }
}
