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
/// The start chain as the host example runs it: GameMain on its object, the update check against
/// a loopback server, the Lua package copied and GameMain.lua run.
/// </summary>
[Collection("Engine")]
public class StartupTests : IDisposable
{
    readonly string work = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
    readonly List<string> logs = new List<string>();
    readonly LoopbackHttp server = new LoopbackHttp();

    public StartupTests()
    {
        EngineLoop.Reset();
        GameStatics.Reset();
        string assets = Path.Combine(work, "Assets");
        Copy(FindAssets(), assets);
        Application.dataPath = assets;
        Application.streamingAssetsPath = Path.Combine(assets, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(work, "persistent");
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
    }

    void Collect(string text, string stack, LogType type) { lock (logs) logs.Add(text); }

    bool Logged(string text) { lock (logs) return logs.Contains(text); }

    static string FindAssets()
    {
        for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            if (Directory.Exists(Path.Combine(dir.FullName, "Assets", "Resources"))) return Path.Combine(dir.FullName, "Assets");
        throw new DirectoryNotFoundException("Assets");
    }

    static void Copy(string from, string to)
    {
        foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dir.Replace(from, to));
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            File.Copy(file, file.Replace(from, to));
    }

    static string Md5(byte[] data)
    {
        using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
    }

    static string Version(string number, string source)
    {
        return "{\"versionNum\":\"" + number + "\",\"versionSource\":\"" + source + "\",\"cdn1\":\"" + source.Replace("version", "cdn1/")
            + "\",\"cdn2\":\"" + source.Replace("version", "cdn2/") + "\",\"serverListUrl\":\"" + source.Replace("version", "serverlist")
            + "\",\"announcementUrl\":\"" + source.Replace("version", "notify") + "\"}";
    }

    /// <summary>Ships a packaged version 1.0.0 whose source is the test's server.</summary>
    string ShipVersion()
    {
        string version = Version("1.0.0", server.Root + "version");
        string config = Path.Combine(Application.dataPath, "Resources", "Config");
        File.WriteAllText(Path.Combine(config, "version.txt"), version);
        File.WriteAllText(Path.Combine(config, "versionMD5.txt"), Md5(Encoding.UTF8.GetBytes(version)));
        return version;
    }

    static object Lua(string expression)
    {
        object chunk = LuaScriptMgr.Instance.CallLuaFunction("load", "return " + expression)[0];
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("pcall", chunk);
        return r.Length > 1 ? r[1] : null;
    }

    static bool LuaTicked() { return LuaScriptMgr.Instance != null && Lua("GameMain.ticks") is double ticks && ticks > 0; }

    static void RunUntil(Func<bool> done, int frames = 600)
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    [Fact]
    public void BootRunsGameMainLuaWhenTheUpdateServerIsUnreachable()
    {
        new GameObject("GameMain").AddComponent<GameMain>();

        RunUntil(LuaTicked);

        Assert.True(Logged("GameUpdateView NoUpdate"));
        Assert.Equal(true, Lua("GameMain.inited"));
        Assert.Equal(true, Lua("GameMain.loggedIn"));
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "clres", "LuaPkg.bytes")));
    }

    [Fact]
    public void SameVersionDigestMeansNoUpdate()
    {
        string version = ShipVersion();
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(version)));
        new GameObject("GameMain").AddComponent<GameMain>();

        RunUntil(LuaTicked);

        Assert.True(Logged("GameUpdateView NoUpdate"));
        Assert.Equal(1, server.Count("GET", "versionMD5"));
        Assert.Equal(0, server.Count("GET", "version"));
    }

    [Fact]
    public void NewVersionIsDownloadedUnpackedAndInstalledBeforeLuaStarts()
    {
        ShipVersion();
        string online = Version("1.0.1", server.Root + "version");
        var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        {
            foreach (var entry in new[] { new[] { "pgcfg", "{\"delete\":[]}" }, new[] { "Resources/Config/hello.txt", "hello" } })
                using (var writer = new StreamWriter(archive.CreateEntry(entry[0]).Open())) writer.Write(entry[1]);
        }
        byte[] pg = zip.ToArray();
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(online)));
        server.Put("version", online);
        server.Put("versionPgcfg", "{\"1.0.1\":{\"size\":\"" + pg.Length + "\",\"md5\":\"" + Md5(pg) + "\"}}");
        server.Put("cdn1/1.0.1/pg", pg);
        new GameObject("GameMain").AddComponent<GameMain>();

        RunUntil(LuaTicked);

        Assert.True(Logged("GameUpdateView UpdateSuccess"));
        Assert.Equal("hello", File.ReadAllText(Path.Combine(TalnoRa.PathTools.ExportResourceAssetPath, "Config", "hello.txt")));
        Assert.Equal(online, File.ReadAllText(Path.Combine(TalnoRa.PathTools.ExportAssetsRoot, "version")));
    }
}
