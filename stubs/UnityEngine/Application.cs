// Stands in for the Unity engine: Application, Screen, Input, Debug, SystemInfo, PlayerPrefs and
// the other player services. Values are settable so that the host example and tests set them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum LogType { Error, Assert, Warning, Log, Exception }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }
        internal static void Log(string condition, string stackTrace, LogType type)
        {
            // Both events fire at once on the calling thread, whatever thread logged; Unity raises
            // logMessageReceived only on the main thread.
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        public static string dataPath { get; set; } = Path.Combine(Environment.CurrentDirectory, "Assets");
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Environment.CurrentDirectory, "Assets", "StreamingAssets");
        public static string temporaryCachePath { get; set; } = Path.GetTempPath();
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.NotReachable;
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        /// <summary>
        /// Always true here; Unity gives false in the Editor outside Play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get; set; } = true;
        public static string bundleIdentifier { get; set; } = "com.game.client";
        public static string identifier { get { return bundleIdentifier; } }
        public static string version { get; set; } = "1.0.0";
        public static string unityVersion { get { return "5.6.0f3"; } }
        public static string productName { get; set; } = "Game";
        public static string companyName { get; set; } = "";
        public static string loadedLevelName { get; set; } = "";
        public static int loadedLevel { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static bool isQuitting { get; private set; }
        public static event Action quitting;
        public static readonly List<string> openedUrls = new List<string>();

        /// <summary>
        /// Here the process keeps running: only the flag is set and quitting is raised at once,
        /// where Unity ends the player and ignores the call in the Editor.
        /// </summary>
        public static void Quit() { isQuitting = true; quitting?.Invoke(); }
        public delegate void LowMemoryCallback();
        public static event LowMemoryCallback lowMemory;
        /// <summary>The device reports low memory, as a test or launcher tells it to.</summary>
        public static void ReportLowMemory() { lowMemory?.Invoke(); }
        /// <summary>
        /// Nothing is opened here; the URL is only recorded in openedUrls, where Unity hands it to
        /// the system.
        /// </summary>
        public static void OpenURL(string url) { openedUrls.Add(url); }
        /// <summary>The scenes built into the player, by name; none unless a host or test adds them.</summary>
        public static readonly List<string> levelsInBuild = new List<string>();
        public static bool CanStreamedLevelBeLoaded(string levelName) { return levelsInBuild.Contains(levelName); }
        /// <summary>
        /// Only the name or the index is recorded and no scene loads, so the other of
        /// loadedLevelName and loadedLevel keeps its old value; Unity loads the scene and updates
        /// both.
        /// </summary>
        public static void LoadLevel(string name) { loadedLevelName = name; }
        public static void LoadLevel(int index) { loadedLevel = index; }
    }

    public static partial class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160f;
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool fullScreen { get; set; } = true;
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        /// <summary>
        /// The preferred refresh rate is ignored here, and currentResolution always reports 60.
        /// </summary>
        public static void SetResolution(int w, int h, bool full, int preferredRefreshRate) { SetResolution(w, h, full); }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static partial class Debug
    {
        public static bool isDebugBuild { get; set; } = true;
        public static ILogger unityLogger { get; } = new Logger();
        public static ILogger logger { get { return unityLogger; } }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            // Turning logEnabled off silences only this console line here, and filterLogType is
            // never consulted; in Unity a disabled logger logs nothing and the filter drops less
            // severe messages.
            if (unityLogger.logEnabled) Console.Error.WriteLine("[" + type + "] " + text);
            Application.Log(text, Environment.StackTrace, type);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
        public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        /// <summary>
        /// The drawing helpers and Break do nothing here, where Unity draws in the Scene view and
        /// pauses the Editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
    }

    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;
    }

    public static partial class SystemInfo
    {
        public static int systemMemorySize { get; set; } = 4096;
        public static int graphicsMemorySize { get; set; } = 1024;
        public static int processorCount { get; set; } = Environment.ProcessorCount;
        public static int processorFrequency { get; set; } = 2000;
        public static string processorType { get; set; } = "ARMv7";
        public static string deviceModel { get; set; } = "Host";
        public static string deviceName { get; set; } = "Host";
        public static string deviceUniqueIdentifier { get; set; } = "00000000000000000000000000000000";
        public static DeviceType deviceType { get; set; } = DeviceType.Handheld;
        public static string operatingSystem { get; set; } = "Android OS 7.0 / API-24";
        public static string graphicsDeviceName { get; set; } = "Stand-in";
        public static string graphicsDeviceVendor { get; set; } = "Stand-in";
        public static string graphicsDeviceVersion { get; set; } = "OpenGL ES 3.0";
        public static int graphicsShaderLevel { get; set; } = 30;
        public static bool supportsImageEffects { get; set; } = true;
        public static bool supportsRenderTextures { get; set; } = true;
        public static bool supportsShadows { get; set; } = true;
        public static bool supportsVibration { get; set; } = true;
        public static int maxTextureSize { get; set; } = 4096;
        public static float batteryLevel { get; set; } = 1f;
        /// <summary>
        /// Every format is reported as supported here, whatever the device.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, and Save does nothing;
        /// Unity writes them to the device's preferences store.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void Save() { }
    }

    public static class Caching
    {
        /// <summary>
        /// Nothing is deleted here; CleanCache just reports success.
        /// </summary>
        public static bool CleanCache() { return true; }
        public static bool ready { get { return true; } }
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
    }

    public static class Handheld
    {
        /// <summary>
        /// Vibrate does nothing and PlayFullScreenMovie reports success without playing anything.
        /// </summary>
        public static void Vibrate() { }
        public static bool PlayFullScreenMovie(string path) { return true; }
    }
}

namespace UnityEngine.iOS
{
    public static class Device
    {
        /// <summary>The files and folders flagged to stay out of the iCloud backup.</summary>
        public static readonly HashSet<string> noBackupPaths = new HashSet<string>();
        /// <summary>
        /// The path is only recorded in noBackupPaths; Unity sets the iOS backup-exclusion flag on
        /// the file itself.
        /// </summary>
        public static void SetNoBackupFlag(string path) { lock (noBackupPaths) noBackupPaths.Add(path); }
    }
}
