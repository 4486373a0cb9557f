/*
 * Decides whether a relative resource path has a loose file on disk, in the export
 * streaming-assets folder or the export resource folder, and caches the answer per folder kind.
 */
using System.Collections.Generic;
using System.IO;
namespace TalnoRa.Cheaper
{
	class DirSelector
	{
		private class PathInfo
        {
            public bool exist = false;
            public string fullPath = string.Empty;
        }
        /// <summary>
        /// A cache holds null for a path found missing, and later lookups report that as false with
        /// fullPath set to the relative path.
        /// </summary>
        private static Dictionary<string, PathInfo> streamingAssetPathCache = new Dictionary<string, PathInfo>();
		private static Dictionary<string, PathInfo> resourcesAssetPathCache = new Dictionary<string, PathInfo>();

		public static bool Query(string relativePath, bool isStreamingAsset, out string fullPath, bool cacheFullPath = true)
		{
			bool useSeparatePath = false;
			fullPath = string.Empty;
			if (isStreamingAsset)
			{
				useSeparatePath = QueryAssetPath(PathTools.ExportStreamingAssetsPath + "/", relativePath, out fullPath, cacheFullPath, streamingAssetPathCache, true);
			} else
			{
				useSeparatePath = QueryAssetPath(PathTools.ExportResourceAssetPath, relativePath, out fullPath, cacheFullPath, resourcesAssetPathCache);
			}
			return useSeparatePath;
		}

		private static bool QueryAssetPath(string assetFolder, string relativePath, out string fullPath, bool cacheFullPath, Dictionary<string,PathInfo> cahceDic, bool isStreaming = false)
		{
			bool useSeparatePath = false;
			fullPath = string.Empty;
			PathInfo info = null;

			if (cacheFullPath && cahceDic.TryGetValue(relativePath, out info))
			{
				if (info == null)
				{
					fullPath = relativePath;
					return false;
				}
				fullPath = info.fullPath;
				return info.exist;
			}


			// Streaming lookups first try the separate streaming folder. If the file also exists
			// under assetFolder, that path replaces it, because it is checked last.
			if(isStreaming)
			{
				string streamingPath = PathTools.SeparateStreamingAssetsPath + "/" + relativePath;
				if (File.Exists(streamingPath))
				{
					if (cacheFullPath)
					{
						info = new PathInfo();
						info.fullPath = streamingPath;
						info.exist = true;
					}
					fullPath = streamingPath;
					useSeparatePath = true;
				}
			}

			string separatePath = assetFolder + relativePath;
			if (File.Exists(separatePath))
			{
				if (cacheFullPath)
				{
					info = new PathInfo();
					info.fullPath = separatePath;
					info.exist = true;
				}
				fullPath = separatePath;
				useSeparatePath = true;
			}

			if (cacheFullPath)
			{
				// Add cannot collide here, because a cached key has already returned above.
				cahceDic.Add(relativePath, info);
			}
			return useSeparatePath;
		}
	}
}
