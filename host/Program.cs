// The host example: plays Unity's part for the game scripts and no more. It points the player's
// folders at Assets/ and a work folder, sets the network as reachable by LAN, loads the start
// scene (the objects the scripts find by name or tag, then the GameMain object with its
// component), and runs frames.
// Arguments: [work folder] [number of frames].
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class Program
{
    static int Main(string[] args)
    {
        string work = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(Path.GetTempPath(), "game-host");
        int frames = args.Length > 1 ? int.Parse(args[1]) : 90;
        string assets = FindAssets(AppDomain.CurrentDomain.BaseDirectory);

        Application.dataPath = assets;
        Application.streamingAssetsPath = Path.Combine(assets, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(work, "persistent");
        Application.temporaryCachePath = Path.Combine(work, "cache");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Directory.CreateDirectory(Application.persistentDataPath);

        StartScene();
        new GameObject("GameMain").AddComponent<GameMain>();

        var clock = Stopwatch.StartNew();
        for (int i = 1; i <= frames; i++)
        {
            EngineLoop.RunFrame(1f / 30f);
            int wait = (int)(i * 1000 / 30 - clock.ElapsedMilliseconds);
            if (wait > 0) Thread.Sleep(wait);
        }
        EngineLoop.Quit();
        Console.WriteLine("Host: ran " + frames + " frames");
        Environment.Exit(0);
        return 0;
    }

    /// <summary>
    /// The objects of the start scene that the scripts find by name or tag and that no script or
    /// data creates, with the components the scripts get from them.
    /// </summary>
    public static void StartScene()
    {
        new GameObject("CheaperRoot");
        new GameObject("GUICamera").AddComponent<Camera>();
        new GameObject("Main Camera", typeof(Camera), typeof(AudioListener), typeof(BloomOptimized), typeof(BlurOptimized),
            typeof(CutImage), typeof(EnvironmentParticle)) { tag = "MainCamera" };
        new GameObject("BGM");
        new GameObject("BGMA").AddComponent<AudioSource>();
        new GameObject("UIBgBlur").AddComponent<UIBgBlur>();
        new GameObject("UIBgNone").AddComponent<UIBgNone>();
        new GameObject("UIBgAlpha").AddComponent<UIBgAlpha>();
        new GameObject("storylayer_bubble").AddComponent<CanvasScaler>().referenceResolution = new Vector2(960, 640);
    }

    static string FindAssets(string from)
    {
        for (var dir = new DirectoryInfo(from); dir != null; dir = dir.Parent)
        {
            string candidate = Path.Combine(dir.FullName, "Assets");
            if (Directory.Exists(Path.Combine(candidate, "Resources"))) return candidate;
        }
        throw new DirectoryNotFoundException("Assets folder not found above " + from);
    }
}
