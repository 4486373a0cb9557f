/*
 * Collects device information and dispatches app lifecycle events to Lua. The public getters for
 * battery, device ids, network type, IP and operator go to the Android paths, mostly through
 * PlatformManager. The hardware summary is built by reading Linux files under /proc and /sys into
 * a small JSON string. Script code registers Lua function names for memory warning, pause and
 * awake, and the matching On... method calls each registered name through LuaScriptMgr in
 * registration order. The native iOS entry points are declared for statically linked code and
 * wrapped by private helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using TalnoRa;
using TalnoRa.Cheaper;

namespace TalnoRa
{
    class CheapSystemInfoManager
    {
        private int readBatteryFailFlag = -1;
        private int readBatteryFullFlag = 1;
        /// <summary>
        /// Divisor for the platform's battery reading; a reading of 75 becomes 0.75.
        /// </summary>
        private float maxCapacity = 100F;
        /// <summary>
        /// Lua function names to call on a memory warning; the 8 is only the starting capacity, not
        /// a limit.
        /// </summary>
        private List<string> tasksAfterMemoryWarning = new List<string>(8);
        private List<string> tasksOnAppPause = new List<string>(8);
        private List<string> tasksOnAppAwake = new List<string>(8);
        private static CheapSystemInfoManager instance;
        #region ReadFileFromSDKAndroid
        /// <summary>
        /// Linux sysfs and procfs paths read directly for the Android hardware summary.
        /// </summary>
        private const string androidBatteryFile = "/sys/class/power_supply/battery/capacity";
        private const string androidMemoryFile = "/proc/meminfo";
        private const string androidCPUFreqFile = "/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq";
        /// <summary>
        /// Directory whose cpuN subdirectories are counted to get the number of cores.
        /// </summary>
        private const string androidCPUNumCoresDir = "/sys/devices/system/cpu/";
        #endregion
        #region dllimport

        /// <summary>
        /// "__Internal" binds to native code linked into the app binary, as Unity does for iOS
        /// plugins.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern float getiOSBatteryLevel();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern int getiOSBatteryState();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern string getiOSDeviceName();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern string getiOSDeviceidfa();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern string getiOSDeviceidfv();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern string getiOSDeviceNetWorkStates();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern string getiOSDeviceCarrierName();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern string getiOSDeviceIPAddress();

        #endregion

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static CheapSystemInfoManager Instance
        {
            get
            {
                if (instance == null) instance = new CheapSystemInfoManager();
                return instance;
            }
        }

        public int GetNetworkReachability()
        {
            // Casts Unity's NetworkReachability, where 0 is NotReachable, 1 is carrier data and 2
            // is local area network.
            return (int)Application.internetReachability;
        }
        /// <summary>
        /// Returns a 0 to 1 fraction from the Android path.
        /// </summary>
        public float GetBatteryLevel()
        {
            return GetAndroidBatteryLevel();
        }
        public int GetBatteryState()
        {
            return GetAndroidBatteryState();
        }

        public string GetMobileDeviceInfo()
        {
            return GetAndroidDeviceInfo();
        }

        public string GetMobileDeviceId()
        {
            return PlatformManager.GetAndroidDeviceIMEI();
        }

        public string GetMobileDeviceId1()
        {
            return PlatformManager.GetAndroidDeviceMAC();
        }

        public string GetMobileDeviceId2()
        {
            // This id is always null.
            return null;
        }

        public string GetMobileDeviceNetWorkType()
        {
            return PlatformManager.GetAndroidDeviceNetworkType();
        }

        public string GetMobileDeviceIP()
        {
            return PlatformManager.GetAndroidDeviceIpAdrdress();
        }

        public string GetMobileDeviceOperator()
        {
            return PlatformManager.GetAndroidDeviceOperator();
        }
        /// <summary>
        /// A name already registered is ignored, so each function runs at most once per event.
        /// </summary>
        public void SetMobileDeviceMemoryWarningTask(string task)
        {
            if (!tasksAfterMemoryWarning.Contains(task))
            {
                tasksAfterMemoryWarning.Add(task);
            }
        }
        public void SetMobileDeviceAppPauseTask(string task)
        {
            if (!tasksOnAppPause.Contains(task))
            {
                tasksOnAppPause.Add(task);
            }
        }
        public void SetMobileDeviceAppAwakeTask(string task)
        {
            if (!tasksOnAppAwake.Contains(task))
            {
                tasksOnAppAwake.Add(task);
            }
        }
        public void OnReceivedMemoryWarning()
        {
            // The count is read before the loop, so names registered by a called function are not
            // run until the next event.
            int tasksCount = tasksAfterMemoryWarning.Count;
            for (int i = 0; i < tasksCount; i++)
            {
                LuaScriptMgr.Instance.CallLuaFunction(tasksAfterMemoryWarning[i]);
            }
        }
        public void OnAppPause()
        {
            int tasksCount = tasksOnAppPause.Count;
            for (int i = 0; i < tasksCount; i++)
            {
                LuaScriptMgr.Instance.CallLuaFunction(tasksOnAppPause[i]);
            }
        }
        public void OnAppAwake()
        {
            int tasksCount = tasksOnAppAwake.Count;
            for (int i = 0; i < tasksCount; i++)
            {
                LuaScriptMgr.Instance.CallLuaFunction(tasksOnAppAwake[i]);
            }
        }
        private float GetAndroidBatteryLevel()
        {
            // Float division keeps the fraction; a reading of 42 gives 0.42.
            return PlatformManager.GetAndroidBatteryLevel() / maxCapacity;
        }
        private int GetAndroidBatteryState()
        {
            return PlatformManager.GetAndroidBatteryState();
        }
        private string GetAndroidDeviceInfo()
        {
            System.Text.StringBuilder strbuilder=new System.Text.StringBuilder();
            // The doubled braces are literal braces in string.Format; the result looks like
            // {"DeviceName":"Android","Memory":3846012,"CPUNumCores":8,"CPUFreq":1800000}, with
            // any value that could not be read given as 0.
            strbuilder.Append(string.Format("{{\"DeviceName\":\"Android\",\"Memory\":{0},\"CPUNumCores\":{1},\"CPUFreq\":{2}}}",GetAndroidRamMemory(),GetAndroidCPUNumCores(),GetAndroidCPUFreq()));
            return strbuilder.ToString();
        }

        /// <summary>
        /// 获取cpu核心数
        /// </summary>
        private int GetAndroidCPUNumCores()
        {
            int cpuNumCores = 0;

            try
            {
                // Returns full paths such as /sys/devices/system/cpu/cpu0 as well as cpufreq and
                // cpuidle.
                string[] listOfFiles = Directory.GetDirectories(androidCPUNumCoresDir);
                int numOfFiles = listOfFiles.Length;

                for (int i = 0; i < numOfFiles; i++)
                {
                    // The pattern needs a digit right after "cpu", so cpu0 through cpu7 count
                    // while cpufreq and cpuidle do not; with cpu0 to cpu3 plus those two the
                    // result is 4.
                    if (Regex.IsMatch(listOfFiles[i], "cpu[0-9]"))
                    {
                        cpuNumCores++;
                    }
                }

                return cpuNumCores;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(string.Format("GetAndroidCPUNumCores fail,message = {0}", e));
                // Failure, such as an unreadable directory, yields 0 cores.
                return 0;
            }
        }

        /// <summary>
        /// 获取内存内存大小
        /// </summary>
        private int GetAndroidRamMemory()
        {
            int ramMemory = 0;

            // Only the first line of meminfo is read, the total RAM line in kB.
            string content = ReadFileFirstLine(androidMemoryFile);
            if (content != null)
            {
                // Splitting "MemTotal:  3846012 kB" on whitespace gives "MemTotal:", "3846012",
                // "kB", so index 1 holds the number.
                string[] result = Regex.Split(content, "\\s+");
                // When parsing fails TryParse sets ramMemory to 0.
                int.TryParse(result[1], out ramMemory);
            }
            return ramMemory;
        }

        /// <summary>
        /// 获取cpu主频
        /// </summary>
        private int GetAndroidCPUFreq()
        {
            int cpuFreq = 0;
            // The cpufreq file holds one integer, the maximum frequency of cpu0 in kHz.
            string content = ReadFileFirstLine(androidCPUFreqFile);
            if (content != null)
            {
                int.TryParse(content, out cpuFreq);
            }
            return cpuFreq;
        }

        /// <summary>
        /// 读文件获取第一行的内容
        /// </summary>
        private string ReadFileFirstLine(string filePath)
        {
            string content = null;

            try
            {
                content = File.ReadAllLines(filePath)[0];
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(string.Format("ReadFile fail,path = {0},ErrorMessage = {1}", filePath, e));
                return null;
            }

            return content;
        }
        private string GetiOSDeviceInfo()
        {
            string deviceName = getiOSDeviceName();

            return deviceName;
        }
        private string GetiOSDeviceCarrierName()
        {
            string carrierName = getiOSDeviceCarrierName();
            // The native call's code string is mapped to a carrier name; any code not listed gives
            // null.
            if (carrierName.Equals("00") || carrierName.Equals("02") || carrierName.Equals("07"))
            {
                return "China Mobile";
            }
            else if (carrierName.Equals("01") || carrierName.Equals("06") || carrierName.Equals("09"))
            {
                return "China Unicom";
            }
            else if (carrierName.Equals("03") || carrierName.Equals("05") || carrierName.Equals("11"))
            {
                return "China Telecom";
            }
            else if (carrierName.Equals("20"))
            {
                return "China Tietong";
            }

            return null;
        }
    }
}
