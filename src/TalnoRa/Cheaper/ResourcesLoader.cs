/*
 * Loads unbundled resources described by ResCfgTools, from loose files that DirSelector finds or
 * from Unity Resources, and caches the objects with a use count. LoadSync and LoadAsync both
 * answer from resKey2Object first, raising the count; otherwise they load and record the result
 * through CacheAsset. Recycle lowers the count a frame later and unloads the object at zero.
 * Background music uses separate WWW loaders that are kept until RecycleBgMusic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TalnoRa;
using UnityEngine;

namespace TalnoRa.Cheaper
{
	static class ResourcesLoader
	{
		/// <summary>
		/// Use count per loaded object, raised once for each delivery.
		/// </summary>
		private static readonly Dictionary<object, int> countCache = new Dictionary<object, int>();

		private static readonly Dictionary<string, object> resKey2Object = new Dictionary<string, object>();

		private static readonly Dictionary<string, Action<object>> loadingTask = new Dictionary<string, Action<object>>();

		private static Dictionary<int, WWW> auidoLoader = new Dictionary<int, WWW>();

		public static void LoadAsync(string resKey, Action<object> callback)
		{
			// A cache hit still calls back on the next frame, so the caller gets the result
			// asynchronously.
			object result = GetCache(resKey);
			if (result != null)
			{
				CoroutineManager.Instance.StartCoroutine(CallBackLoadResult(result, callback));
				return;
			}

			if (loadingTask.ContainsKey(resKey))
			{
				loadingTask[resKey] += delegate(object asset)
				{
					CacheAsset(resKey, asset);
					callback(asset);
					if (loadingTask.ContainsKey(resKey))
					{
						loadingTask.Remove(resKey);
					}
				};
				return;
			}


			ResCfg cfg;
			bool isFindCfg = ResCfgTools.GetUnbundleResInfo(resKey, out cfg);
			// An unknown key returns without ever invoking callback.
			if (!isFindCfg)
			{
				return;
			}
			
			string fullPath;
			bool useSeparate = DirSelector.Query(cfg.entryInfo.bundleInfoKey,false ,out fullPath);

			// Each completed load goes through CacheAsset, which adds one use for this caller.
			CoroutineManager.Instance.StartCoroutine(Load(cfg.entryInfo , useSeparate , delegate(object asset)
			{
				CacheAsset(resKey, asset);
				callback(asset);
				if (loadingTask.ContainsKey(resKey))
				{
					loadingTask.Remove(resKey);
				}
			}));
		}

		public static object LoadSync(string resKey)
		{
			object obj = GetCache(resKey);
			if (obj != null)
			{
				return obj;
			}

			ResCfg cfg;
			bool isFindCfg = ResCfgTools.GetUnbundleResInfo(resKey, out cfg);
			if (!isFindCfg)
			{
				return null;
			}

			object result = ResourcesLoad(cfg.entryInfo);
			// A failed load is logged and returned as null, and CacheAsset ignores null, so
			// nothing is cached.
			if (result == null)
			{
				Debugger.LogError("CS:Cannot Load Res " + cfg.entryInfo.bundleInfoKey);
			}
			CacheAsset(resKey,result);
			return result;
		}

		public static void Recycle(object asset , Action<bool> callback)
		{
			if (asset == null)
			{
				Debugger.Log("Recycle asset is null");
			}
			CoroutineManager.Instance.StartCoroutine(RealRecycle(asset, callback));
		}

		private static IEnumerator RealRecycle(object asset,Action<bool> callback)
		{
			// Runs one frame late. An object missing from countCache is ignored and callback is
			// not called.
			yield return null;

			if (!countCache.ContainsKey(asset))
			{
				yield break;
			}

			countCache[asset]--;

			if (countCache[asset] <= 0)
			{
				// GameObjects are never passed to Resources.UnloadAsset; every other type is,
				// RuntimeAnimatorController included.
				if (asset is RuntimeAnimatorController)
				{
					Resources.UnloadAsset(asset as UnityEngine.Object);
				}
				else if (!(asset is GameObject))
				{
					Resources.UnloadAsset(asset as UnityEngine.Object);
				}
					
				countCache.Remove(asset);
				// Removes only the first key that maps to this object, and the break right after
				// Remove also stops the enumeration before it can see the change.
				foreach (KeyValuePair<string,object> kp in  resKey2Object)
				{
					if (kp.Value == asset)
					{
						resKey2Object.Remove(kp.Key);
						break;
					}
				}
				// callback runs only when the last use is released.
				callback(true);
			}
		}

		public static T[] LoadAll<T>(string resKey) where T : UnityEngine.Object
		{
			return Resources.LoadAll<T>(resKey);
		}


		private static void CacheAsset(string resKey , object asset)
		{
			if (asset == null)
			{
				return;
			}

			// The first object stored for a key is kept, while the count still rises for every
			// delivery.
			if (!resKey2Object.ContainsKey(resKey))
			{
				resKey2Object.Add(resKey, asset);
			}

			if (!countCache.ContainsKey(asset))
			{
				countCache.Add(asset,1);
			}
			else
			{
				countCache[asset]++;
			}
		}

		private static object GetCache(string resKey)
		{
			if (!resKey2Object.ContainsKey(resKey))
			{
				return null;
			}

			object asset = resKey2Object[resKey];
			// A hit counts as a new use, so each returned object needs its own Recycle.
			if (countCache.ContainsKey((asset)))
			{
				countCache[asset]++;
			}
			return asset;
		}

		private static IEnumerator CallBackLoadResult(object result , Action<object> callback)
		{
			yield return null;
			callback(result);
		}

		private static IEnumerator Load(BundleInfo info ,bool useExternal, Action<object> callback)
		{
			if (useExternal)
			{
				WWW www = GetWWWLoader(info.bundleInfoKey);
				yield return www;

				while (!www.isDone)
				{
					yield return null;
				}

				object obj = null;
				// The property is chosen by asset type, other types give null, and the WWW is
				// disposed after the callback.
				switch (info.assetType)
				{
					case AssetType.Texture:
						obj = www.texture;
						break;
					case AssetType.AssetBundle:
						obj = www.assetBundle;
						break;
					case AssetType.AudioClip:
						obj = www.audioClip;
						break;
					case AssetType.Text:
						obj = www.text;
						break;
				}
				callback(obj);
				www.Dispose();
			}
			else
			{
				yield return null;
				object obj = ResourcesLoad(info);
				if (obj == null)
				{
					Debugger.LogError("CS: Can not Load Asset From" + info.bundleInfoKey);
				}
				callback(obj);
			}
		}

		private static object ResourcesLoad(BundleInfo info)
		{
			object resultAsset = null;

			string resName = info.bundleInfoKey;
			string fullPath;
			bool useSeparatePAth = DirSelector.Query(resName, false, out fullPath);
			if (useSeparatePAth)
			{
				// Loose files are supported only as raw bytes or text. Other types are logged and
				// return null, without falling back to Resources.
				if (info.assetType == AssetType.TextBytes)
				{
					resultAsset = File.ReadAllBytes(fullPath);
				} else if (info.assetType == AssetType.Text)
				{
					resultAsset = File.ReadAllText(fullPath);
				} else
				{
					Debugger.LogError("暂不支持资源加载的类型" + fullPath);
				}
				return resultAsset;
			}
            
            // Resources.Load wants the path without an extension, so everything from the first dot
            // on is cut.
            if (resName.Contains("."))
            {
                resName = resName.Substring(0, resName.IndexOf("."));
            }
            resultAsset = Resources.Load(resName);
			
			return resultAsset;
		} 


		private static WWW GetWWWLoader(string path)
		{
			WWW loader = null;
			path = path.ToLower();
			string fullPath;
			bool useSeparatePath = DirSelector.Query(path, false, out fullPath, true);
			if (useSeparatePath)
			{
				fullPath = "file://" + fullPath;
				loader = new WWW(fullPath);
			}
			else
			{
				path = PathTools.GetAsyLoadingPath(path);
				loader = new WWW(path);
			}
			return loader;
		}
	
		public static void GetBgMusic(string resKey, Action<AudioClip> callback)
		{
			WWW loader;
			// In the editor with allUseResources set, the clip is read straight from
			// Assets/Resources by file URL.
			if (Application.isEditor && DebugSelector.allUseResources)
			{
				string url = "file://" + Application.dataPath + "/Resources/" + resKey;
				loader = new WWW(url);
			}
			else
			{
				loader = GetWWWLoader(resKey);
			}

			CoroutineManager.Instance.StartCoroutine(LoaderMusic(loader, callback));
		}

		private static IEnumerator LoaderMusic(WWW loader,Action<AudioClip> callback)
		{
			while (!loader.isDone)
			{
				yield return null;
			}

			if (string.IsNullOrEmpty(loader.error))
			{
				// Requested as a non-3D streamed clip, then polled until it is loaded or the WWW
				// reports an error.
				AudioClip audio = loader.GetAudioClip(false,true);
				while (audio.loadState != AudioDataLoadState.Loaded && string.IsNullOrEmpty(loader.error))
				{
					yield return null;
				}
				// The WWW stays in auidoLoader under the clip's instance id until RecycleBgMusic
				// disposes it.
				auidoLoader.Add(audio.GetInstanceID(),loader);
				callback(audio);
			}
			else
			{
				Debugger.LogError("CS: WWW Can not Load Music , {0}", loader.error);
				callback(null);
			}
		}

		private static IEnumerator LoaderMusicEditor(string resKey, Action<AudioClip> callback)
		{
			// The extension after the last dot is cut before Resources.LoadAsync.
			ResourceRequest loader = Resources.LoadAsync<AudioClip>(resKey.Substring(0, resKey.LastIndexOf('.')));
			while (!loader.isDone)
			{
				yield return null;
			}
			if (loader.asset != null)
			{
				AudioClip audio = loader.asset as AudioClip;
				callback(audio);
			}
			else
			{
				Debugger.LogError("CS: Resources Can not Load Music , {0}", resKey.Substring(0, resKey.LastIndexOf('.')));
				callback(null);
			}
		}

		public static void RecycleBgMusic(AudioClip audio)
		{
			if (audio != null)
			{
				// Disposes the kept WWW, if there is one, then destroys the clip; a null clip is
				// ignored.
				int instanceId = audio.GetInstanceID();
				if (auidoLoader.ContainsKey(instanceId))
				{
					auidoLoader[instanceId].Dispose();
					auidoLoader.Remove(instanceId);
				}
				UnityEngine.Object.Destroy(audio);
			}
		}

	}
}
