using System.IO;
using UnityEngine;
using TalnoRa.Cheaper;

namespace TalnoRa
{
    /// <summary>
    /// Where the client keeps its files: the persistent folder, the installed updates (Export*),
    /// the update download folder, the separately downloaded packages (Separat*), and the paths
    /// an asset is loaded from, update folders first.
    /// </summary>
    public static class PathTools
    {
        public static string GetPersistentDataPath()
        {
            return Application.persistentDataPath;
        }

        public static string ExportAssetsRoot { get { return GetPersistentDataPath() + "/ExportAssets"; } }

        public static string ExportAssetsTemp { get { return GetPersistentDataPath() + "/ExportAssetsTemp"; } }

        public static string ExportResourceAssetPath { get { return ExportAssetsRoot + "/Resources/"; } }

        public static string ExportStreamingAssetsPath { get { return ExportAssetsRoot + "/StreamingAssets"; } }

        public static string SeparatAssetsRoot { get { return GetPersistentDataPath() + "/SeparatAssets"; } }

        public static string SeparateStreamingAssetsPath { get { return SeparatAssetsRoot + "/StreamingAssets"; } }

        /// <summary>The URL a WWW loads a streaming asset from: an update file if there is one, else the packaged one.</summary>
        public static string GetAsyLoadingPath(string relativePath)
        {
            string fullPath;
            if (DirSelector.Query(relativePath, true, out fullPath))
            {
                return "file://" + fullPath;
            }
            string packaged = Application.streamingAssetsPath + "/" + relativePath;
            return packaged.Contains("://") ? packaged : "file://" + packaged;
        }

        /// <summary>The file a streaming asset is read from at once: an update file if there is one, else the packaged one.</summary>
        public static string GetSyncLoadingPath(string relativePath)
        {
            string fullPath;
            if (DirSelector.Query(relativePath, true, out fullPath))
            {
                return fullPath;
            }
            return Application.streamingAssetsPath + "/" + relativePath;
        }
    }
}
