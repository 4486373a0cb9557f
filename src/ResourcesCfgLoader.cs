/*
 * Reads a config from a loose file that DirSelector finds in the export resource folder, or else
 * from a Unity TextAsset under Resources, as text or as a stream.
 */
using System;
using System.IO;
using TalnoRa.Cheaper;
using UnityEngine;


public class ResourcesCfgLoader
{
    public static string LoadCfg(string path)
    {
        string text = string.Empty;
        string fullPath;
        bool useSeparateFile = DirSelector.Query(path, false, out fullPath, true);
        if (useSeparateFile)
        {
            text = File.ReadAllText(fullPath);
        } else
        {
            // Resources.Load takes paths without an extension, so everything from the first dot on
            // is cut: "cfg/a.txt" becomes "cfg/a".
            if (path.Contains("."))
            {
                path = path.Substring(0, path.IndexOf("."));
            }

            TextAsset asset = Resources.Load(path) as TextAsset;
            if (asset != null)
            {
                text = asset.text;
            }
        }


        return text;
    }

    public static Stream LoadStreamCfg(string path)
    {
        string fullPath;
        if (DirSelector.Query(path, false,  out fullPath))
        {
            return File.OpenRead(fullPath);
        }

        if (path.Contains("."))
        {
            path = path.Substring(0, path.IndexOf("."));
        }

        TextAsset asset = Resources.Load(path) as TextAsset;

		// A missing asset gives an empty stream rather than null, and the caller disposes
		// whichever stream it gets.
		if (asset == null)
		{
			return new MemoryStream();
		}

		return new MemoryStream(asset.bytes);
    }
}
