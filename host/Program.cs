// The host example: plays Unity's part for the game scripts and no more. It points the player's
// folders at Assets/ and a work folder, sets the network as reachable by LAN, creates the
// GameMain object with its component, and runs frames.
// Arguments: [work folder] [number of frames].
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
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
