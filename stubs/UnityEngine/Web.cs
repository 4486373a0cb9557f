// Stands in for the Unity engine: WWW and WWWForm. file:// and the packaged
// jar:file://<dataPath>!/assets/X (read from StreamingAssets) are served from disk; http:// and
// https:// are real downloads on a worker thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, byte[]>> fields = new List<KeyValuePair<string, byte[]>>();
        /// <summary>
        /// Always url-encoded: Unity's WWWForm switches to multipart/form-data with a boundary once
        /// binary data is added, whereas here binary fields are read back as UTF-8 text and
        /// url-encoded, and fileName and mimeType are dropped.
        /// </summary>
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, byte[]>(fieldName, Encoding.UTF8.GetBytes(value ?? ""))); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents) { fields.Add(new KeyValuePair<string, byte[]>(fieldName, contents)); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }
        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var f in fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(Encoding.UTF8.GetString(f.Value)));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    public partial class WWW : CustomYieldInstruction, IDisposable
    {
        volatile bool done;
        byte[] result;
        string failure;
        float progressValue;
        AssetBundle bundle;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form?.data, form?.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            responseHeaders = new Dictionary<string, string>();
            if (url.StartsWith("http://") || url.StartsWith("https://"))
                new Thread(() => Download(postData, headers)) { IsBackground = true }.Start();
            else
                Finish(ReadLocal(url));
        }

        /// <summary>
        /// version and crc are ignored and nothing is cached; Unity keeps downloaded asset bundles
        /// in its cache by version and checks the crc.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }

        public string url { get; }
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : progressValue; } }
        public float uploadProgress { get { return done ? 1f : 0f; } }
        public int bytesDownloaded { get { return done && result != null ? result.Length : 0; } }
        public string error { get { return done ? failure : null; } }
        public byte[] bytes { get { return done && failure == null ? result : null; } }
        public string text { get { return bytes == null ? "" : AssetFiles.Decode(bytes); } }
        public Dictionary<string, string> responseHeaders { get; private set; }
        public ThreadPriority threadPriority { get; set; }
        public override bool keepWaiting { get { return !done; } }
        public AssetBundle assetBundle { get { if (bundle == null && bytes != null) bundle = AssetBundle.LoadFromMemory(bytes); return bundle; } }

        public void Dispose() { }

        void Finish(Func<byte[]> read)
        {
            try { result = read(); }
            catch (Exception e) { failure = e is WebException we && we.Response is HttpWebResponse r ? (int)r.StatusCode + " " + r.StatusDescription : e.Message; }
            done = true;
        }

        void Download(byte[] postData, Dictionary<string, string> headers)
        {
            Finish(() =>
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 30000;
                if (headers != null)
                    foreach (var h in headers)
                        if (h.Key == "Content-Type") request.ContentType = h.Value; else request.Headers[h.Key] = h.Value;
                if (postData != null)
                {
                    request.Method = "POST";
                    using (Stream s = request.GetRequestStream()) s.Write(postData, 0, postData.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream s = response.GetResponseStream())
                using (var m = new MemoryStream())
                {
                    foreach (string key in response.Headers.AllKeys) responseHeaders[key.ToUpperInvariant()] = response.Headers[key];
                    long total = response.ContentLength;
                    var buffer = new byte[8192];
                    int n;
                    while ((n = s.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        m.Write(buffer, 0, n);
                        if (total > 0) progressValue = (float)m.Length / total;
                    }
                    return m.ToArray();
                }
            });
        }

        /// <summary>The local file a file:// or packaged jar:file:// address names.</summary>
        internal static string LocalPath(string url)
        {
            const string packaged = "!/assets/";
            int i = url.IndexOf(packaged, StringComparison.Ordinal);
            if (url.StartsWith("jar:") && i >= 0) return Path.Combine(Application.streamingAssetsPath, url.Substring(i + packaged.Length));
            if (url.StartsWith("file://")) url = url.Substring("file://".Length);
            return Uri.UnescapeDataString(url);
        }

        static Func<byte[]> ReadLocal(string url)
        {
            return () =>
            {
                string path = LocalPath(url);
                if (!File.Exists(path)) throw new FileNotFoundException("Couldn't open file " + path);
                return File.ReadAllBytes(path);
            };
        }
    }
}
