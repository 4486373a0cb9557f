using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Test data in the forms the program reads: files in folders made on the way, asset bundles (zips
/// under StreamingAssets), the resource tables in SimpleJSON's binary form (1 array, 2 class,
/// 3 string), and Lua chunks run under pcall.
/// </summary>
static class TestData
{
    public static string MakeDir(string file)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        return file;
    }

    /// <summary>A bundle at path under StreamingAssets: entry names, each followed by its text or bytes.</summary>
    public static void Bundle(string path, params object[] entries)
    {
        using (var zip = new ZipArchive(File.Create(MakeDir(Path.Combine(Application.streamingAssetsPath, path))), ZipArchiveMode.Create))
            for (int i = 0; i < entries.Length; i += 2)
            {
                byte[] data = entries[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)entries[i + 1]);
                using (Stream s = zip.CreateEntry((string)entries[i]).Open()) s.Write(data, 0, data.Length);
            }
    }

    public static byte[] Table(Action<BinaryWriter> root)
    {
        var m = new MemoryStream();
        using (var w = new BinaryWriter(m)) root(w);
        return m.ToArray();
    }

    public static void Str(BinaryWriter w, string s) { w.Write((byte)3); w.Write(s); }

    public static void Array(BinaryWriter w, IList<Action<BinaryWriter>> items)
    {
        w.Write((byte)1);
        w.Write(items.Count);
        foreach (var i in items) i(w);
    }

    public static void Class(BinaryWriter w, IEnumerable<KeyValuePair<string, Action<BinaryWriter>>> pairs)
    {
        var list = pairs.ToList();
        w.Write((byte)2);
        w.Write(list.Count);
        foreach (var kv in list) { w.Write(kv.Key); kv.Value(w); }
    }

    /// <summary>A class of string values: key, value, key, value, ...</summary>
    public static Action<BinaryWriter> Strings(params string[] pairs)
    {
        return w => Class(w, Enumerable.Range(0, pairs.Length / 2).Select(i =>
            new KeyValuePair<string, Action<BinaryWriter>>(pairs[2 * i], x => Str(x, pairs[2 * i + 1]))));
    }

    /// <summary>The asset tables naming one pooled path, its bundle under StreamingAssets and its asset in the bundle.</summary>
    public static void AssetTables(string path, string bundle, string asset)
    {
        string tables = Path.Combine(Application.dataPath, "Resources", "Config", "Assets");
        File.WriteAllBytes(Path.Combine(tables, "AssetCfg_id_byte.bytes"), Table(Strings("1", bundle, "2", asset)));
        File.WriteAllBytes(Path.Combine(tables, "AssetCfg_map_byte.bytes"), Table(w => Array(w, new[] { Strings("n", path, "a", "2", "p", "1", "s", "0") })));
    }

    /// <summary>Runs a Lua chunk with arguments under pcall; answers its results, or throws with Lua's error.</summary>
    public static object[] Run(LuaScriptMgr mgr, string code, params object[] args)
    {
        object chunk = mgr.CallLuaFunction("load", code)[0];
        object[] r = mgr.CallLuaFunction("pcall", new[] { chunk }.Concat(args).ToArray());
        if (!(bool)r[0]) throw new Exception((string)r[1]);
        return r.Skip(1).ToArray();
    }
}
