/*
 * Drives the game's startup in the engine test host against a loopback server, which each test
 * stages with server.Put before GameMain starts. RunUntil then steps the engine until a log line,
 * a prompt button or a Lua tick shows that a stage was reached. The checks use request counts,
 * files written under the persistent and export paths, and the update window's text. Tap presses a
 * prompt button by object name, and Package builds the zip served as an update. The "Engine"
 * collection keeps these tests from running in parallel with others in it.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The start chain as the host example runs it: GameMain on its object, the update check against
/// a loopback server, the Lua package copied and GameMain.lua run.
/// </summary>
[Collection("Engine")]
public class StartupTests : StartChain
{
    [Fact]
    public void BootRunsGameMainLuaWhenTheUpdateServerIsUnreachable()
    {
        // Nothing is staged on the server here, yet the chain still logs NoUpdate, runs
        // GameMain.lua and copies LuaPkg.bytes.
        Boot();

        Assert.True(Logged("GameUpdateView NoUpdate"));
        Assert.Equal(true, Lua("GameMain.inited"));
        Assert.Equal(true, Lua("GameMain.loggedIn"));
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "clres", "LuaPkg.bytes")));
    }

    [Fact]
    public void SameVersionDigestMeansNoUpdate()
    {
        string version = ShipVersion();
        // The digest is the MD5 of the UTF-8 bytes of the shipped version text, so it matches. The
        // counts then show that the full version file is never fetched.
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(version)));

        Boot();

        Assert.True(Logged("GameUpdateView NoUpdate"));
        Assert.Equal(1, server.Count("GET", "versionMD5"));
        Assert.Equal(0, server.Count("GET", "version"));

        // The updater's certificate check refuses a self-signed certificate for 127.0.0.1.
        X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(
            "MIICBjCCAW+gAwIBAgIUM8AbpTQzlsDhDrdwNnMLG/+jibwwDQYJKoZIhvcNAQELBQAwFDESMBAGA1UEAwwJMTI3LjAuMC4xMCAXDTI2MTIxNzE5MzYxMloYDzIxMjYxMTIzMTkzNjEyWjAUMRIwEAYDVQQDDAkxMjcuMC4wLjEwgZ8wDQYJKoZIhvcNAQEBBQADgY0AMIGJAoGBAPXpHjNxgNEOJyqAuBjTfSQ/tRu0j8sFcnrD8d7XgeMxNUiNDuS/dvyFJpcXrpWwW9vzKsej3qR7wXipyLQl0iHmWPDhHILvf9sE4NxXyE4+iQDFf4IUdX1SLZNtEkkr7l8QvsumUFOccXtteXoUr16lCXnE7Xa4xyPlJ8YhlscDAgMBAAGjUzBRMB0GA1UdDgQWBBQyQKdMUkR4EuZbIN7xfbIrm0vYPzAfBgNVHSMEGDAWgBQyQKdMUkR4EuZbIN7xfbIrm0vYPzAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA4GBABUVuQvFFewr9CRt0mDGpRQeOxtJAgl1b2A+UeSYc9Xhaa51vsMIhP/jEHCy9ZpX10viu829Bqn8Udf1FiR/Uc37IUZxbfi9VopRj/lGwelYz9ftefiHXvHOQH4r4TmBAsqrlWk3YaYEukIWILdoSZqw3VpwhROrQHYxtXLpbtKK"));
        // Build fills the chain with whatever the platform can find for this certificate. The
        // callback receives RemoteCertificateChainErrors and must answer false.
        X509Chain chain = new X509Chain();
        chain.Build(cert);
        // The GameMain object exists only because Boot created it, so this lookup must come after
        // Boot.
        AssetsUpdater updater = GameObject.Find("GameMain").GetComponent<AssetsUpdater>();
        Assert.False(updater.MyRemoteCertificateValidationCallback(null, cert, chain, SslPolicyErrors.RemoteCertificateChainErrors));
    }

    [Fact]
    public void AFailedUpdateIsRetriedAndOnMobileDataDownloadedFromThePromptBeforeLuaStarts()
    {
        ShipVersion();
        // Reachability is set before GameMain starts, so the updater sees mobile data when it
        // reaches the download.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        string online = Version("1.0.1", server.Root + "version");
        byte[] pg = Package();
        // This digest differs from the shipped one, so an update is due. versionPgcfg stays
        // unstaged until after the GetUpdateFail log.
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(online)));
        server.Put("version", online);
        server.Put("cdn1/1.0.1/pg", pg);
        new GameObject("GameMain").AddComponent<GameMain>();
        RunUntil(() => Logged("GameUpdateView GetUpdateFail"));

        // a declared size above noWifiDownSize, so mobile data asks first
        server.Put("versionPgcfg", "{\"1.0.1\":{\"size\":\"60000000\",\"md5\":\"" + Md5(pg) + "\"}}");
        // The first tap retries. The wait then looks for hyper_01, the two-button prompt, and the
        // next tap on hyper_02 confirms it and returns its label.
        Tap("Group_Btn_L_b_hyper_02");
        RunUntil(() => GameObject.Find("Group_Btn_L_b_hyper_01") != null);
        Assert.Equal("确定", Tap("Group_Btn_L_b_hyper_02"));
        // Waiting for the Lua tick means the package was unpacked and the version file replaced
        // before the checks run.
        RunUntil(LuaTicked);

        Assert.True(Logged("GameUpdateView UpdateSuccess"));
        Assert.Equal("hello", File.ReadAllText(Path.Combine(TalnoRa.PathTools.ExportResourceAssetPath, "Config", "hello.txt")));
        Assert.Equal(online, File.ReadAllText(Path.Combine(TalnoRa.PathTools.ExportAssetsRoot, "version")));
    }

    [Fact]
    public void AfterTheVersionAddressMovesTheFurtherUpdateIsDownloadedFromThePromptAndShown()
    {
        ShipVersion();
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        // Both versions name the new/ address. After 1.0.1 installs from the old paths, the next
        // check reads new/versionMD5 and new/version.
        string moved = Version("1.0.1", server.Root + "new/version"), further = Version("1.0.2", server.Root + "new/version");
        byte[] pg = Package();
        server.Put("versionMD5", Md5(Encoding.UTF8.GetBytes(moved)));
        server.Put("version", moved);
        server.Put("versionPgcfg", "{\"1.0.1\":{\"size\":\"60000000\",\"md5\":\"" + Md5(pg) + "\"}}");
        server.Put("new/cdn1/1.0.1/pg", pg);
        server.Put("new/versionMD5", Md5(Encoding.UTF8.GetBytes(further)));
        server.Put("new/version", further);
        server.Put("new/versionPgcfg", "{\"1.0.2\":{\"size\":\"60000000\",\"md5\":\"" + Md5(pg) + "\"}}");
        server.Put("new/cdn1/1.0.2/pg", pg);
        new GameObject("GameMain").AddComponent<GameMain>();
        RunUntil(() => GameObject.Find("Group_Btn_L_b_hyper_01") != null);
        Tap("Group_Btn_L_b_hyper_02");

        // installed from the old address, the updater checks the new one and asks again
        RunUntil(() => server.Count("GET", "new/versionPgcfg") == 1 && GameObject.Find("Group_Btn_L_b_hyper_01") != null);
        Tap("Group_Btn_L_b_hyper_02");
        RunUntil(LuaTicked);

        // One GET of the 1.0.2 package, the stored version text and et_versionNum together show
        // the second update installed, with 1.0.2 as latest and 1.0.1 as current.
        Assert.Equal(1, server.Count("GET", "new/cdn1/1.0.2/pg"));
        Assert.Equal(further, File.ReadAllText(Path.Combine(TalnoRa.PathTools.ExportAssetsRoot, "version")));
        Assert.Equal("最新版本：1.0.2\n当前版本：1.0.1", GameObject.Find("et_versionNum").GetComponent<Text>().text);
    }

    /// <summary>An update package: its pgcfg and one file.</summary>
    static byte[] Package() { return Zip("pgcfg", "{\"delete\":[]}", "Resources/Config/hello.txt", "hello"); }

    /// <summary>Taps the update window's message button of that name; answers its words.</summary>
    static string Tap(string name)
    {
        Transform button = GameObject.Find(name).transform.FindChild("ebtn");
        // OnSubmit with null event data presses the button as a submit would, running its onClick
        // listeners if it is active and interactable.
        button.GetComponent<Button>().OnSubmit(null);
        return button.FindChild("et_text").GetComponent<Text>().text;
    }
}
