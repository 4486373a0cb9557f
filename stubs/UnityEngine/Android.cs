// Stands in for the Unity engine's Android bridge and for the Android device behind it. Each Java
// class name goes to a small C# stand-in: the player activity (HttpDownload* download for real on
// a worker thread and answer by SendMessage with the names given; runOnUiThread runs its code; the
// channel SDK, camera and gallery answer as AndroidChannel.cs says; the other calls are recorded
// and answer plain defaults), android.os.Environment and android.os.StatFs
// (free space of the data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Routes every call, static call and field access on AndroidJavaObject through one switch in
    /// AndroidDevice, keyed by class and member name, instead of through Java. The members it
    /// answers give back C# values, and the activity's channel calls go to AndroidChannel. Every
    /// other call is recorded in calls and gives null, which the typed overloads turn into
    /// default(T).
    /// </summary>
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call the device stand-in received and had no behaviour for: class, method, arguments.</summary>
        public static readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();

        internal readonly string className;
        internal readonly object[] args;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args ?? new object[0];
        }

        public void Call(string methodName, params object[] args) { AndroidDevice.Call(this, methodName, args ?? new object[0]); }
        public T Call<T>(string methodName, params object[] args) { return Convert<T>(AndroidDevice.Call(this, methodName, args ?? new object[0])); }
        public void CallStatic(string methodName, params object[] args) { AndroidDevice.Call(this, methodName, args ?? new object[0]); }
        public T CallStatic<T>(string methodName, params object[] args) { return Convert<T>(AndroidDevice.Call(this, methodName, args ?? new object[0])); }
        public T Get<T>(string fieldName) { return Convert<T>(AndroidDevice.Call(this, fieldName, null)); }
        public T GetStatic<T>(string fieldName) { return Convert<T>(AndroidDevice.Call(this, fieldName, null)); }
        public void Set<T>(string fieldName, T val) { AndroidDevice.Call(this, fieldName, new object[] { val }); }
        public void SetStatic<T>(string fieldName, T val) { AndroidDevice.Call(this, fieldName, new object[] { val }); }
        /// <summary>
        /// Always IntPtr.Zero in this stub, whereas Unity returns the JNI reference of the Java
        /// object or class.
        /// </summary>
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        /// <summary>
        /// Empty here: Unity's Dispose releases the Java reference the object holds.
        /// </summary>
        public void Dispose() { }

        static T Convert<T>(object value)
        {
            if (value is T t) return t;
            if (value == null) return default(T);
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>The device: what each Java class answers.</summary>
    static class AndroidDevice
    {
        internal const string Activity = "com.unity3d.player.UnityPlayerActivity";

        internal static object Call(AndroidJavaObject target, string method, object[] args)
        {
            switch (target.className + "." + method)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity":
                    return new AndroidJavaObject(Activity);
                case "android.os.Environment.getDataDirectory":
                case "android.os.Environment.getExternalStorageDirectory":
                    return new AndroidJavaObject("java.io.File", Application.persistentDataPath);
                case "java.io.File.getAbsolutePath":
                case "java.io.File.getPath":
                    return target.args[0];
                case "android.os.StatFs.getAvailableBlocksLong":
                case "android.os.StatFs.getAvailableBlocks":
                    Directory.CreateDirectory((string)target.args[0]);
                    return new DriveInfo(Path.GetFullPath((string)target.args[0])).AvailableFreeSpace / 4096;
                // A fixed block size of 4096 bytes, which pairs with the available-block count
                // above, the drive's free space divided by 4096; Android's StatFs reports the file
                // system's own block size.
                case "android.os.StatFs.getBlockSizeLong":
                case "android.os.StatFs.getBlockSize":
                    return 4096L;
                case Activity + ".runOnUiThread":
                    ((AndroidJavaRunnable)args[0])();
                    return null;
                case Activity + ".HttpDownload":
                case Activity + ".HttpDownloadForSpg":
                case Activity + ".HttpDownloadForSpgLimitSpeed":
                    HttpDownload((string)args[0], (string)args[1], (string)args[2], (string)args[3], (string)args[4]);
                    return null;
            }
            object answer;
            if (target.className == Activity && AndroidChannel.Call(method, args, out answer))
                return answer;
            lock (AndroidJavaObject.calls) AndroidJavaObject.calls.Add(new KeyValuePair<string, object[]>(target.className + "." + method, args));
            return null;
        }

        /// <summary>Downloads url to savePath, reporting progress (bytes so far) and "true"/"false" by SendMessage.</summary>
        static void HttpDownload(string objName, string progressMethod, string completeMethod, string savePath, string url)
        {
            new Thread(() =>
            {
                bool ok = false;
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(savePath));
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Timeout = 30000;
                    using (var response = request.GetResponse())
                    using (Stream s = response.GetResponseStream())
                    using (var file = File.Create(savePath))
                    {
                        var buffer = new byte[65536];
                        long total = 0;
                        int n;
                        while ((n = s.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            file.Write(buffer, 0, n);
                            total += n;
                            string progress = total.ToString();
                            Send(objName, progressMethod, progress);
                        }
                    }
                    ok = true;
                }
                catch (Exception e)
                {
                    Debug.LogWarning("HttpDownload " + url + ": " + e.Message);
                }
                Send(objName, completeMethod, ok ? "true" : "false");
            }) { IsBackground = true }.Start();
        }

        internal static void Send(string objName, string method, string value)
        {
            EngineLoop.Post(() =>
            {
                GameObject go = GameObject.Find(objName);
                if (go != null) go.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
            });
        }
    }
}
