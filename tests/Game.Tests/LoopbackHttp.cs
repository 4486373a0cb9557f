/*
 * Serves files from memory over HTTP on a free loopback port and records every request so tests
 * can check it. A background thread answers requests while the test thread calls Put and Count, so
 * the file table and the request list are each guarded by a lock. Dispose closes the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// A plain HTTP file server on 127.0.0.1 for the tests: it serves the files put in it by path
/// (query strings ignored), answers 404 for others, and keeps each request's method, path and body.
/// </summary>
public sealed class LoopbackHttp : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
    public readonly List<KeyValuePair<string, byte[]>> Requests = new List<KeyValuePair<string, byte[]>>();
    public readonly string Root;

    public LoopbackHttp()
    {
        // Binding to port 0 lets the system pick a free port, which is then released and reused by
        // the HttpListener.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Root = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Root);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Put(string path, byte[] content) { lock (files) files[path.TrimStart('/')] = content; }
    public void Put(string path, string content) { Put(path, Encoding.UTF8.GetBytes(content)); }

    public int Count(string method, string path)
    {
        // Keys are stored without a leading slash, e.g. Count("POST", "/log") counts entries
        // recorded as "POST log".
        lock (Requests) return Requests.FindAll(r => r.Key == method + " " + path.TrimStart('/')).Count;
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            // GetContext throws once Dispose has closed the listener, which ends the thread.
            try { context = listener.GetContext(); } catch (Exception) { return; }
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            var body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            lock (Requests) Requests.Add(new KeyValuePair<string, byte[]>(context.Request.HttpMethod + " " + path, body.ToArray()));
            byte[] content;
            lock (files) files.TryGetValue(path, out content);
            // Requests other than GET succeed with an empty body, even for paths never put.
            if (context.Request.HttpMethod != "GET") content = content ?? new byte[0];
            context.Response.StatusCode = content == null ? 404 : 200;
            if (content != null) context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }
    }

    public void Dispose() { listener.Close(); }
}
