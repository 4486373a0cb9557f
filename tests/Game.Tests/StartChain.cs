/*
 * Sets up an isolated player for start-chain tests: a copy of the project's Assets folder under a
 * temporary work folder, Application paths pointed into it, LAN reachability, a loopback HTTP
 * server and collected log lines. Subclasses ship a version file with ShipVersion, start GameMain
 * through Boot and wait on conditions with RunUntil, which runs frames until a check holds. The
 * static Lua helper reads Lua globals through the running manager's Instance, so it only works
 * once Boot has started Lua. Dispose quits the engine, resets statics and the reachability, stops
 * the server and removes the work folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The player as the host example sets it up, for tests of the start chain: a copy of Assets/, a
/// work folder, the network reachable by LAN, a loopback server, and the frames run until a
/// condition holds.
/// </summary>
public abstract class StartChain : IDisposable
{
    protected readonly string work = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Collect and Logged take the same lock on this list.
    /// </summary>
    readonly List<string> logs = new List<string>();
    protected readonly LoopbackHttp server = new LoopbackHttp();

    protected StartChain()
    {
        EngineLoop.Reset();
        GameStatics.Reset();
        string assets = Path.Combine(work, "Assets");
        // Tests change files in the copy, never in the project's own Assets.
        Copy(FindAssets(), assets);
        Application.dataPath = assets;
        Application.streamingAssetsPath = Path.Combine(assets, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(work, "persistent");
        // Reachable by LAN so that the jobs needing the network go on to contact the loopback
        // server.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Directory.CreateDirectory(Application.persistentDataPath);
        Application.logMessageReceived += Collect;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Collect;
        EngineLoop.Quit();
        GameStatics.Reset();
        Application.internetReachability = NetworkReachability.NotReachable;
        server.Dispose();
        // A leftover open file must not fail the test during cleanup, so an IOException while
        // deleting is ignored.
        try { Directory.Delete(work, true); } catch (IOException) { }
    }

    void Collect(string text, string stack, LogType type) { lock (logs) logs.Add(text); }

    protected bool Logged(string text) { lock (logs) return logs.Contains(text); }

    static string FindAssets()
    {
        // Walks up from the test binaries' folder to the first one holding Assets/Resources.
        for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            if (Directory.Exists(Path.Combine(dir.FullName, "Assets", "Resources"))) return Path.Combine(dir.FullName, "Assets");
        throw new DirectoryNotFoundException("Assets");
    }

    static void Copy(string from, string to)
    {
        // Directories are created first so that every file copy has its target folder.
        foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dir.Replace(from, to));
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            File.Copy(file, file.Replace(from, to));
    }

    protected static string Md5(byte[] data)
    {
        // The digest as 32 lowercase hex characters without dashes, the form the shipped
        // versionMD5 file and the server's digest entries use.
        using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
    }

    /// <summary>A zip of the given entries, each a name followed by its text.</summary>
    protected static byte[] Zip(params string[] entries)
    {
        var zip = new MemoryStream();
        // leaveOpen is true, so the stream is still usable after the archive is disposed and its
        // directory written, which ToArray needs.
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            for (int i = 0; i < entries.Length; i += 2)
                using (var writer = new StreamWriter(archive.CreateEntry(entries[i]).Open())) writer.Write(entries[i + 1]);
        return zip.ToArray();
    }

    protected static string Version(string number, string source)
    {
        // Every URL is derived from the source by replacing "version": a source of R + "version"
        // gives cdn1 R + "cdn1/", serverListUrl R + "serverlist" and announcementUrl R + "notify".
        return "{\"versionNum\":\"" + number + "\",\"versionSource\":\"" + source + "\",\"cdn1\":\"" + source.Replace("version", "cdn1/")
            + "\",\"cdn2\":\"" + source.Replace("version", "cdn2/") + "\",\"serverListUrl\":\"" + source.Replace("version", "serverlist")
            + "\",\"announcementUrl\":\"" + source.Replace("version", "notify") + "\"}";
    }

    /// <summary>Ships a packaged version 1.0.0 whose source is the test's server.</summary>
    protected string ShipVersion()
    {
        string version = Version("1.0.0", server.Root + "version");
        string config = Path.Combine(Application.dataPath, "Resources", "Config");
        File.WriteAllText(Path.Combine(config, "version.txt"), version);
        // The digest is taken over the exact text written, so it matches when the client hashes
        // version.txt.
        File.WriteAllText(Path.Combine(config, "versionMD5.txt"), Md5(Encoding.UTF8.GetBytes(version)));
        return version;
    }

    protected static object Lua(string expression)
    {
        // Prefixes "return" so an expression's value comes back; pcall's second value is that
        // value, or the error text if the chunk failed, and null when there is none.
        object chunk = LuaScriptMgr.Instance.CallLuaFunction("load", "return " + expression)[0];
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("pcall", chunk);
        return r.Length > 1 ? r[1] : null;
    }

    /// <summary>
    /// True once Lua exists and GameMain.ticks is a number above zero.
    /// </summary>
    protected static bool LuaTicked() { return LuaScriptMgr.Instance != null && Lua("GameMain.ticks") is double ticks && ticks > 0; }

    /// <summary>Starts GameMain on its object, as the host does, and runs frames until Lua ticks.</summary>
    protected static GameMain Boot()
    {
        GameMain main = new GameObject("GameMain").AddComponent<GameMain>();
        RunUntil(LuaTicked);
        return main;
    }

    protected static void RunUntil(Func<bool> done, int frames = 600)
    {
        // Each frame is 1/30 s followed by a 5 ms sleep so the server and background work can
        // progress; after 600 frames the final assert fails the test.
        for (int i = 0; i < frames && !done(); i++)
        {
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }
}
