// Stands in for the Unity engine's crash reporting service: it keeps what Init was given.
namespace UnityEngine.CrashLog
{
    public static class CrashReporting
    {
        public static string projectId { get; private set; }
        public static string version { get; private set; }
        public static void Init(string projectId, string version, string userId)
        {
            CrashReporting.projectId = projectId;
            CrashReporting.version = version;
        }
    }
}
