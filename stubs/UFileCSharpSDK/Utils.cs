// Replaces the missing Utils class of the UFile C# SDK, whose other files stand in
// src/UFileCSharpSDK: the object address, the request headers and the stream copies that Proxy
// calls. Written from its callers.
using System;
using System.IO;
using System.Net;

namespace UFileCSharpSDK
{
    public static class Utils
    {
        /// <summary>The address of object key in bucket: http://bucket + UCLOUD_PROXY_SUFFIX/key.</summary>
        public static string GetURL(string bucket, string key)
        {
            return "http://" + bucket + Config.UCLOUD_PROXY_SUFFIX + "/" + Uri.EscapeDataString(key);
        }

        /// <summary>Sets the method and the headers of an upload of file.</summary>
        public static void SetHeaders(HttpWebRequest req, string file, string bucket, string key, string method)
        {
            req.Method = method;
            req.UserAgent = Config.GetUserAgent();
            req.ContentType = "application/octet-stream";
            req.ContentLength = new FileInfo(file).Length;
        }

        /// <summary>Writes the file into the request's body, as many bytes as the request declares.</summary>
        public static void CopyFile(HttpWebRequest req, string file)
        {
            using (FileStream fs = File.OpenRead(file))
            using (Stream body = req.GetRequestStream())
            {
                CopyNBit(body, fs, req.ContentLength);
            }
        }

        /// <summary>Copies n bytes from src to dst; stops early if src ends first.</summary>
        public static void CopyNBit(Stream dst, Stream src, long n)
        {
            byte[] buffer = new byte[32 * 1024];
            while (n > 0)
            {
                int count = src.Read(buffer, 0, (int)Math.Min(buffer.Length, n));
                if (count <= 0)
                    break;
                dst.Write(buffer, 0, count);
                n -= count;
            }
        }
    }
}
