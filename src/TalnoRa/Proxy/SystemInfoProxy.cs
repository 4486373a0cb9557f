/*
 * Static pass-throughs from script code to the CheapSystemInfoManager singleton. They cover
 * network, battery and device details, and registering named tasks for memory warnings, app pause
 * and app awake.
 */
using UnityEngine;

namespace TalnoRa.Proxy
{
	public class SystemInfoProxy
	{
		public static int GetNetworkReachability()
		{
			return CheapSystemInfoManager.Instance .GetNetworkReachability ();
		}

		public static float GetBatteryLevel()
		{
			return CheapSystemInfoManager.Instance.GetBatteryLevel();
		}

		public static int GetBatteryState()
		{
			return CheapSystemInfoManager.Instance.GetBatteryState();
		}

        public static string GetDeviceName()
        {
            // GetDeviceName and GetDeviceInfo both return GetMobileDeviceInfo's result.
            return CheapSystemInfoManager.Instance.GetMobileDeviceInfo();
        }

        public static string GetDeviceInfo()
        {
            return CheapSystemInfoManager.Instance.GetMobileDeviceInfo();
        }
        
        public static bool IsIphoneXDevice()
        {
            // Returns false on every device without querying anything.
            return false;
        }

		public static string GetMobileDeviceId()
		{
			return CheapSystemInfoManager.Instance.GetMobileDeviceId();
		}  

		public static string GetMobileDeviceId1()
		{
			return CheapSystemInfoManager.Instance.GetMobileDeviceId1();
		}  

		public static string GetMobileDeviceId2()
		{
			return CheapSystemInfoManager.Instance.GetMobileDeviceId2();
		}  

		public static string GetMobileDeviceNetWorkType()
		{
			return CheapSystemInfoManager.Instance.GetMobileDeviceNetWorkType();
		}

		public static string GetMobileDeviceIP()  
		{
			return CheapSystemInfoManager.Instance.GetMobileDeviceIP();
		}  

		public static string GetMobileDeviceOperator()  
		{
			return CheapSystemInfoManager.Instance.GetMobileDeviceOperator();
		}

        public static void SetMobileDeviceMemoryWarningTask(string taskName)
        {
            // Only the task name is passed on; when it runs is decided inside
            // CheapSystemInfoManager.
            CheapSystemInfoManager.Instance.SetMobileDeviceMemoryWarningTask(taskName);
        }

        public static void SetMobileDeviceAppPauseTask(string taskName)
        {
            CheapSystemInfoManager.Instance.SetMobileDeviceAppPauseTask(taskName);
        }

        public static void SetMobileDeviceAppAwakeTask(string taskName)
        {
            CheapSystemInfoManager.Instance.SetMobileDeviceAppAwakeTask(taskName);
        }
	}
}
