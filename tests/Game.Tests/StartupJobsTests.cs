/*
 * Checks the client's start-up jobs after Boot, talking to the loopback server that each test
 * fills with version, package, announcement, server-list, image and upload responses. Jobs are
 * started from Lua with LuaRun, and RunUntil runs frames until a Lua global, a file or the
 * server's request count shows the result. LoginLua defines the Lua callbacks the jobs report to,
 * counting calls so repeated loads can be told apart. BootNoUpdate makes the server's version
 * digest equal the shipped one, so boot finds no update before the login scripts are defined.
 */
using System.IO;
using System.Text;
using System.Threading;
using com.weltevel.utils;
using TalnoRa;
using TalnoRa.Cheaper;
using UnityEngine;
using Xunit;

/// <summary>
/// The start chain's other jobs on a booted client: the update check, the separate-package
/// download, announcements, the server list, the web texture cache, the debug upload, and the
/// pause and focus events reaching Lua.
/// </summary>
[Collection("Engine")]
public class StartupJobsTests : StartChain
{
    const string LoginLua = @"
        LoginManager = { lists = 0 }
        function LoginManager.CheckUpdate(has) LoginManager.update = has end
        function LoginManager.ServerListLoaded(ok) LoginManager.lists = LoginManager.lists + 1; LoginManager.loaded = ok end
        SystemSettingManager = { updates = 0 }
        function SystemSettingManager.SetUpdateData(ok) SystemSettingManager.updates = SystemSettingManager.updates + 1 end";

    static void LuaRun(string code)
    {
        // Runs a statement chunk without the "return" prefix; pcall's first value must be true or
        // the test fails.
        object chunk = LuaScriptMgr.Instance.CallLuaFunction("load", code)[0];
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("pcall", chunk);
        Assert.Equal(true, r[0]);
    }

    /// <summary>Boots with the shipped version found unchanged on the server, and defines the login scripts.</summary>
    string BootNoUpdate()
    {
        // The digest put on the server equals the shipped one, so boot sees no new version.
        string version = ShipVersion();
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(version)));
        Boot();
        LuaRun(LoginLua);
        return version;
    }

    /// <summary>Points the shipped separate-package config at the test's server.</summary>
    void ShipPackageConfig()
    {
        string file = Path.Combine(Application.dataPath, "Resources", "Config", "PkgCfg", "spgcfg.txt");
        // The copied package config points at a fixed local address, which is swapped for this
        // server's root.
        File.WriteAllText(file, File.ReadAllText(file).Replace("http://127.0.0.1:8000/", server.Root));
    }

    [Fact]
    public void UpdateCheckReportsANewerOnlineVersionToLogin()
    {
        BootNoUpdate();
        string online = Version("1.0.1", server.Root + "version");
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(online)));
        server.Put("version", online);

        LuaRun("AssetsUpdateCheck.CheckUpdate()");
        // The callback sets LoginManager.update, so a non-nil value means the check finished.
        RunUntil(() => Lua("LoginManager.update") != null);

        Assert.Equal(true, Lua("LoginManager.update"));
        // No temporary export folder is left behind after reporting the update.
        Assert.False(Directory.Exists(PathTools.ExportAssetsTemp));

        // A second check finds only the first-install marker and takes this run for no first one.
        LuaRun("LoginManager.update = nil AssetsUpdateCheck.CheckUpdate()");
        RunUntil(() => Lua("LoginManager.update") != null);
        Assert.False(GameMain.IsFirstRunApp);
    }

    [Fact]
    public void SeparatePackagesAreDownloadedCheckedAndUnpacked()
    {
        ShipPackageConfig();
        byte[] spg1 = Zip("StreamingAssets/extra.txt", "extra"), spg2 = Zip("StreamingAssets/more/more.txt", "more");
        // fileList, fileMd5 and fileSize are JSON texts embedded as escaped strings inside the
        // outer config, and fileMd5 carries each zip's real digest.
        server.Put("spgcfg", "{\"version\":\"1.0.0\",\"url\":\"" + server.Root + "spg/\",\"fileList\":\"[\\\"spg_1\\\",\\\"spg_2\\\"]\",\"fileMd5\":\"{\\\"spg_1\\\":\\\""
            + Md5(spg1) + "\\\",\\\"spg_2\\\":\\\"" + Md5(spg2) + "\\\"}\",\"fileSize\":\"{\\\"spg_1\\\":\\\"1\\\",\\\"spg_2\\\":\\\"1\\\"}\"}");
        server.Put("spg/spg_1", spg1);
        server.Put("spg/spg_2", spg2);
        BootNoUpdate();

        LuaRun("SeparaterDownloader.StartDownloadCfg(false)");
        // Waits for the last package's file and for the downloader to report it is idle.
        RunUntil(() => File.Exists(Path.Combine(PathTools.SeparateStreamingAssetsPath, "more", "more.txt")) && Lua("SeparaterDownloader.IsDownloading()") is false);

        Assert.Equal(true, Lua("SeparaterDownloader.IsAllSpgDownloadFinished()"));
        Assert.Equal("extra", File.ReadAllText(Path.Combine(PathTools.SeparateStreamingAssetsPath, "extra.txt")));
        Assert.Equal("more", File.ReadAllText(Path.Combine(PathTools.SeparateStreamingAssetsPath, "more", "more.txt")));
        // The downloaded archives are removed once unpacked.
        Assert.False(File.Exists(Path.Combine(PathTools.SeparatAssetsRoot, "spg_1")) || File.Exists(Path.Combine(PathTools.SeparatAssetsRoot, "spg_2")));
        // One GET per package: neither was fetched twice.
        Assert.Equal(1, server.Count("GET", "spg/spg_1"));
        Assert.Equal(1, server.Count("GET", "spg/spg_2"));
    }

    [Fact]
    public void AFailedSeparatePackageConfigDownloadIsRetried()
    {
        ShipPackageConfig();
        BootNoUpdate();

        LuaRun("SeparaterDownloader.StartDownloadCfg(false)");
        // The first request happens before any spgcfg content is on the server; once it is put,
        // the downloader's retry stores the config file.
        RunUntil(() => server.Count("GET", "spgcfg") == 1);
        server.Put("spgcfg", "{\"version\":\"1.0.0\"}");
        RunUntil(() => File.Exists(Path.Combine(PathTools.SeparatAssetsRoot, "spgcfg")));
    }

    [Fact]
    public void AnnouncementsAreStoredAndNotFetchedAgainWhileTheirDigestMatches()
    {
        BootNoUpdate();
        string notify = "[{\"id\":7,\"title\":\"News\"}]";
        server.Put("notify", notify);
        server.Put("notifyMD5", Md5(Encoding.UTF8.GetBytes(notify)));

        LuaRun("AnnouncementGetter.loadAnnuncement()");
        // SetUpdateData counts loads; waiting for 1 means the first load has finished.
        RunUntil(() => Lua("SystemSettingManager.updates") is double n && n == 1);
        Assert.Equal("News", Lua("AnnouncementGetter.announcementData[0].title"));
        Assert.Equal(true, Lua("AnnouncementGetter.firstShowAnnouncement"));

        LuaRun("AnnouncementGetter.firstShowAnnouncement = false AnnouncementGetter.loadAnnuncement()");
        RunUntil(() => Lua("SystemSettingManager.updates") is double n && n == 2);

        // After two loads the announcement and its digest were each fetched once.
        Assert.Equal(1, server.Count("GET", "notify"));
        Assert.Equal(1, server.Count("GET", "notifyMD5"));
        Assert.False(AnnouncementGetter.firstShowAnnouncement);
    }

    [Fact]
    public void ServerListIsStoredAndFetchedAgainOnlyWhenItsDigestChanges()
    {
        BootNoUpdate();
        server.Put("serverlist", "s1");
        server.Put("serverlistMD5", Md5(Encoding.UTF8.GetBytes("s1")));

        LuaRun("ServerlistGetter.loadServerlist()");
        // Each load calls ServerListLoaded once, so the counter marks when each load ends.
        RunUntil(() => Lua("LoginManager.lists") is double n && n == 1);
        Assert.Equal(true, Lua("LoginManager.loaded"));
        Assert.Equal("s1", Lua("ServerlistGetter.serverlistData"));

        LuaRun("ServerlistGetter.loadServerlist()");
        RunUntil(() => Lua("LoginManager.lists") is double n && n == 2);
        // The second load with an unchanged digest did not fetch the list again.
        Assert.Equal(1, server.Count("GET", "serverlist"));

        server.Put("serverlist", "s2");
        server.Put("serverlistMD5", Md5(Encoding.UTF8.GetBytes("s2")));
        // A new list with a new digest is fetched and replaces the stored data.
        LuaRun("ServerlistGetter.loadServerlist()");
        RunUntil(() => Lua("LoginManager.lists") is double n && n == 3);
        Assert.Equal("s2", Lua("ServerlistGetter.serverlistData"));
    }

    [Fact]
    public void WebTexturesAreSharedCountedAndLoadedAtMostFiveAtOnce()
    {
        Boot();
        byte[] png = new Texture2D(3, 2).EncodeToPNG();
        for (int i = 0; i < 6; i++) server.Put("img" + i, png);
        var cache = SingleFileWWWLoaderManager.Instance;
        Object first = null, second = null;
        int loaded = 0;
        // Two waiters on the same URL get one shared texture from a single request.
        cache.Get(server.Root + "img0", t => { first = t; loaded++; }, GameAssetType.TEXTURE, true);
        cache.Get(server.Root + "img0", t => { second = t; loaded++; }, GameAssetType.TEXTURE, true);
        for (int i = 1; i < 6; i++) cache.Get(server.Root + "img" + i, t => loaded++, GameAssetType.TEXTURE, true);

        System.Func<int> requests = () => server.Requests.Count;
        // Waits up to two seconds for five requests, then 100 ms more; exactly five then shows the
        // sixth image waits for a free slot.
        for (int i = 0; i < 200 && requests() < 5; i++) Thread.Sleep(10);
        Thread.Sleep(100);
        Assert.Equal(5, requests());
        // Seven callbacks: two for img0 and one for each of the five others.
        RunUntil(() => loaded == 7);

        Assert.Equal(3, ((Texture2D)first).width);
        Assert.Same(first, second);
        Assert.Equal(1, server.Count("GET", "img0"));
        cache.Recycle(server.Root + "img0");
        Object third = null;
        cache.Get(server.Root + "img0", t => third = t, GameAssetType.TEXTURE, true);
        Assert.Same(first, third);
        // After three more recycles the next Get requests img0 a second time and receives a
        // different object.
        for (int i = 0; i < 3; i++) cache.Recycle(server.Root + "img0");
        cache.Get(server.Root + "img0", t => third = t, GameAssetType.TEXTURE, true);
        RunUntil(() => server.Count("GET", "img0") == 2 && third != first && third != null);

        // A waiter that recycles at once leaves the shared texture alive for the next waiter.
        server.Put("img6", png);
        Object late = null;
        // This waiter recycles inside its callback; the next waiter must still receive a live
        // texture.
        cache.Get(server.Root + "img6", t => cache.Recycle(server.Root + "img6"), GameAssetType.TEXTURE, true);
        cache.Get(server.Root + "img6", t => late = t, GameAssetType.TEXTURE, true);
        // ReferenceEquals shows the callback ran; Unity's == null then shows the object was not
        // destroyed.
        RunUntil(() => !ReferenceEquals(late, null));
        Assert.False(late == null);
    }

    [Fact]
    public void DebugFilesAreUploadedToTheBucketAddress()
    {
        Boot();
        string log = Path.Combine(DebugUpload.GetPersistentDataPath(), "debug.txt");
        File.WriteAllText(log, "log lines");
        // Upload URLs end with this suffix, so setting it to the server's port sends both uploads
        // to the loopback server.
        UFileCSharpSDK.Config.UCLOUD_PROXY_SUFFIX = ":" + new System.Uri(server.Root).Port;

        LuaRun(@"local log = DebugUpload.GetPersistentDataPath() .. '/debug.txt'
            DebugUpload.UpLoadFile(log, 'one.txt', '127.0.0.1')
            DebugUpload.UpLoadFileTwo(log, 'two.txt', '127.0.0.1')");
        // Waits up to five seconds for both PUTs to arrive.
        for (int i = 0; i < 500 && server.Count("PUT", "two.txt") + server.Count("PUT", "one.txt") < 2; i++) Thread.Sleep(10);

        lock (server.Requests)
            foreach (var request in server.Requests)
                Assert.Equal("log lines", Encoding.UTF8.GetString(request.Value));
        Assert.Equal(1, server.Count("PUT", "one.txt"));
        Assert.Equal(1, server.Count("PUT", "two.txt"));
    }

    [Fact]
    public void PauseAndFocusReachLua()
    {
        GameMain main = Boot();

        main.gameObject.SendMessage("OnApplicationFocus", false);
        Assert.Equal(false, Lua("GameMain.focused"));
        main.gameObject.SendMessage("OnApplicationFocus", true);
        Assert.Equal(true, Lua("GameMain.focused"));
        // Focus changes alone leave GameMain.paused nil.
        Assert.Null(Lua("GameMain.paused"));

        // The tasks Lua registered for pause and wake run with them.
        LuaRun(@"Ran = ''
            function OnPause() Ran = Ran .. 'pause ' end
            function OnWake() Ran = Ran .. 'wake' end
            CheapUtil.Proxy.SystemInfoProxy.SetMobileDeviceAppPauseTask('OnPause')
            CheapUtil.Proxy.SystemInfoProxy.SetMobileDeviceAppAwakeTask('OnWake')");
        // Pausing sets paused and runs the registered pause task; waking then runs the wake task,
        // appending to Ran.
        main.gameObject.SendMessage("OnApplicationPause", true);
        Assert.Equal(true, Lua("GameMain.paused"));
        Assert.Equal("pause ", Lua("Ran"));
        main.gameObject.SendMessage("OnApplicationPause", false);
        Assert.Equal("pause wake", Lua("Ran"));
    }

    [Fact]
    public void ALowMemoryReportRunsTheLuaTask()
    {
        Boot();
        LuaRun(@"function OnLowMemory() Warned = true end
            CheapUtil.Proxy.SystemInfoProxy.SetMobileDeviceMemoryWarningTask('OnLowMemory')");

        // The low-memory report runs the registered Lua task before the assert, with no frame in
        // between.
        Application.ReportLowMemory();

        Assert.Equal(true, Lua("Warned"));
    }

    [Fact]
    public void AnUpdateCarryingTheGameLibraryAsksForARestartAndDoesNotStartLua()
    {
        string device = Path.Combine(work, "device");
        string bundle = Application.bundleIdentifier;
        // The bundle identifier is placed under the work folder, so the files directory the update
        // writes into is device/files; the finally block restores it.
        Application.bundleIdentifier = "../.." + device;
        try
        {
            ShipVersion();
            string online = Version("1.0.1", server.Root + "version");
            // The package holds pgcfg with an empty delete list and a replacement game library.
            byte[] pg = Zip("pgcfg", "{\"delete\":[]}", "Resources/Config/Assembly-CSharp.dll", "library");
            server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(online)));
            server.Put("version", online);
            // versionPgcfg gives the size and digest of the 1.0.1 package, which match the zip put
            // at cdn1/1.0.1/pg.
            server.Put("versionPgcfg", "{\"1.0.1\":{\"size\":\"" + pg.Length + "\",\"md5\":\"" + Md5(pg) + "\"}}");
            server.Put("cdn1/1.0.1/pg", pg);

            new GameObject("GameMain").AddComponent<GameMain>();
            RunUntil(() => File.Exists(Path.Combine(device, "files", "Assembly-CSharp.dll")));
            // Thirty more frames after the library is written, so any later start-up step would
            // have had time to run.
            for (int i = 0; i < 30; i++) EngineLoop.RunFrame(1f / 30f);

            Assert.Equal("library", File.ReadAllText(Path.Combine(device, "files", "Assembly-CSharp.dll")));
            Assert.False(Logged("GameUpdateView UpdateSuccess"));
            // No update-success log and no Lua instance: the library update stops the start chain.
            Assert.Null(LuaScriptMgr.Instance);
        }
        finally
        {
            Application.bundleIdentifier = bundle;
        }
    }
}
