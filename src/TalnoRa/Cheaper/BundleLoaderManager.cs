/*
 * Loads assets by resource key through either ResourcesLoader or StreamingAssetLoader, chosen on
 * every call by DebugSelector.allUseResources, and records which key each returned asset came from
 * so it can be handed back later. Asynchronous loads report through a callback, and a Lua-facing
 * overload forwards the result to a named Lua function. When a load yields null and
 * GameMain.UseSepPakage is set, keys under actor prefab or animation controller paths are retried
 * once with a fixed fallback key. Recycle and Cancel use the asset-to-key map to release assets to
 * the loader, and drop an entry only when the loader reports success.
 */
using System;
using System.Collections.Generic;
using TalnoRa;
using UnityEngine;
using Object = UnityEngine.Object;

namespace TalnoRa.Cheaper
{

    public class BundleLoaderManager
    {

        /// <summary>
        /// Fallback key loaded in place of any missing asset whose key contains "actor/prefab"; the
        /// next constant plays the same role for "actor/animcontroller".
        /// </summary>
        private const string DEFAULT_NPC_RES_KEY = "actor/prefab/other/8032_other_linshi";

        private const string DEFAULT_NPC_AC = "actor/animcontroller/8032_other_linshi_normal";

        /// <summary>
        /// Maps each loaded asset back to the key it was loaded under. The first key recorded for
        /// an asset wins, because later loads of the same object do not overwrite it.
        /// </summary>
        private readonly Dictionary<Object, CacheInfo> assetCache = new Dictionary<Object, CacheInfo>();

        protected static BundleLoaderManager instance;

		public BundleLoaderManager()
		{
		}

		public static BundleLoaderManager Instance
		{
			get
			{
				// Created lazily on first access and reused after that.
				return instance ?? (instance = new BundleLoaderManager());
			}
		}

        public void GetAsync(string path, string callback, int luaKey, int assetType)
        {
            // Cuts the key at the first ".ga" and drops everything after it, so "ui/panel.ga" and
            // "ui/panel.gab" both become "ui/panel".
            if (path.Contains(".ga"))
            {
                path = path.Substring(0, path.IndexOf(".ga"));
            }
            // The Lua function gets luaKey and assetType back unchanged along with the asset, so
            // the script can match the result to its request.
            GetAsync(path, delegate (Object asset)
            {
                LuaScriptMgr.Instance.CallLuaFunction(callback, luaKey, asset, assetType);
            });
        }
        public void GetAsync(string resKey, Action<Object> callback)
        {
            if (DebugSelector.allUseResources)
            {
                ResourcesLoader.LoadAsync(resKey, delegate (object asset)
                {
                    Object obj = asset as Object;
                    CacheAsset(resKey, obj);
                    // A null result has already been logged and its key recycled inside CacheAsset
                    // before the fallback is tried.
                    if (object.ReferenceEquals(obj, null))
                    {
                        if (!GameMain.UseSepPakage)
                        {
                            callback(null);
                            return;
                        }
                        // The check ignores case, so "Actor/Prefab/Hero" also takes the fallback;
                        // a key that contains both substrings gets the prefab fallback.
                        if (resKey.ToLower().Contains("actor/prefab") || resKey.ToLower().Contains("actor/animcontroller"))
                        {
                            if (resKey.ToLower().Contains("actor/prefab"))
                            {
                                resKey = DEFAULT_NPC_RES_KEY;
                            }
                            else
                            {
                                resKey = DEFAULT_NPC_AC;
                            }
                            // resKey now holds the fallback key, so the inner callback caches the
                            // result under the fallback key rather than the original one. Only one
                            // retry is made, and a missing fallback yields null.
                            ResourcesLoader.LoadAsync(resKey, delegate (object defaultAsset)
                            {
                                Object defaultObj = defaultAsset as Object;
                                CacheAsset(resKey, defaultObj);
                                if (object.ReferenceEquals(defaultObj, null))
                                {
                                    callback(null);
                                }
                                else
                                {
                                    callback(defaultObj);
                                }
                            });
                        }
                        else
                        {
                            callback(null);
                        }
                    }
                    else
                    {
                        callback(obj);
                    }
                });
            }
            else
            {
                // Same flow as the Resources branch above, but it goes through
                // StreamingAssetLoader with LoadType.Default for both the first load and the
                // fallback retry.
                StreamingAssetLoader.Instance.GetAsync(resKey, delegate (Object asset)
                {
                    CacheAsset(resKey, asset);
                    if (object.ReferenceEquals(asset, null))
                    {
                        if (!GameMain.UseSepPakage)
                        {
                            callback(null);
                            return;
                        }
                        if (resKey.ToLower().Contains("actor/prefab") || resKey.ToLower().Contains("actor/animcontroller"))
                        {
                            if (resKey.ToLower().Contains("actor/prefab"))
                            {
                                resKey = DEFAULT_NPC_RES_KEY;
                            }
                            else
                            {
                                resKey = DEFAULT_NPC_AC;
                            }
                            StreamingAssetLoader.Instance.GetAsync(resKey, delegate (Object defaultAsset)
                            {
                                CacheAsset(resKey, defaultAsset);
                                if (object.ReferenceEquals(defaultAsset, null))
                                {
                                    callback(null);
                                }
                                else
                                {
                                    callback(defaultAsset);
                                }
                            }, LoadType.Default);
                        }
                        else
                        {
                            callback(null);
                        }
                    }
                    else
                    {
                        callback(asset);
                    }
                }, LoadType.Default);
            }
        }
        public Object GetSync(string resKey)
        {
            if (DebugSelector.allUseResources)
            {
                // In this mode the result is returned without being added to assetCache.
                return ResourcesLoader.LoadSync(resKey) as Object;
            }
            // A null result is still passed to CacheAsset, which logs it and recycles the key
            // before null is returned.
            Object obj = StreamingAssetLoader.Instance.GetSync(resKey);
            CacheAsset(resKey, obj);
            return obj;
        }
        /// <summary>
        /// Assets that were never cached, or whose entry was already removed, are ignored.
        /// </summary>
        public void Recycle(Object asset)
        {
            if (assetCache.ContainsKey(asset))
            {
                CacheInfo cacheInfo = assetCache[asset];
                Recycle2Loader(asset, cacheInfo);
            }
        }
        #region Private

        private void CacheAsset(string resKey, Object asset)
        {
            // Uses Unity's overloaded bool test, so a destroyed object counts as null here just
            // like a real null.
            if (!asset)
            {
                Debugger.LogError(string.Format("BLM:LoadAsync {0} but get null", resKey));
                StreamingAssetLoader.Instance.Recycle(resKey);
                return;
            }
            if (!assetCache.ContainsKey(asset))
            {
                assetCache.Add(asset, new CacheInfo
                {
                    resKey = resKey
                });
            }
        }
        /// <summary>
        /// The entry stays in assetCache while the loader reports false, so a later Recycle or
        /// Cancel can try again. In Resources mode the removal happens whenever the loader invokes
        /// the callback.
        /// </summary>
        private void Recycle2Loader(Object asset, CacheInfo cache)
        {
            if (DebugSelector.allUseResources)
            {
                ResourcesLoader.Recycle(asset, delegate (bool b)
                {
                    if (b)
                    {
                        assetCache.Remove(asset);
                    }
                });
                return;
            }
            if (StreamingAssetLoader.Instance.Recycle(cache.resKey))
            {
                assetCache.Remove(asset);
            }
        }
        #endregion

        /// <summary>
        /// 泄漏路径5、处理资源后续流程中加入退出标记，此时队列已经异步的生成该ab包，处理后续流程时会造成
        /// </summary>
        public void Cancel(string resKey)
        {
            if (DebugSelector.allUseResources)
            {
                return;
            }
            // Checks whether the loader already holds a finished object for this key. If it does,
            // the object is released instead of the load being cancelled.
            Object obj = StreamingAssetLoader.Instance.TryGetCachedObject(resKey);
            if (obj != null)
            {
                if (assetCache.ContainsKey(obj))
                {
                    Recycle2Loader(obj, assetCache[obj]);
                    return;
                }
                // The object exists but was never handed out through this manager, so only the key
                // is released.
                StreamingAssetLoader.Instance.Recycle(resKey);
                return;
            }
            // Nothing has been produced yet, so the pending load itself is cancelled.
            StreamingAssetLoader.Instance.Cancel(resKey);
        }
        /// <summary>
        /// Pause and Resume do nothing in Resources mode and otherwise forward the key to
        /// StreamingAssetLoader.
        /// </summary>
        public void Pause(string resKey)
        {
            if (DebugSelector.allUseResources)
            {
                return;
            }
            StreamingAssetLoader.Instance.Pause(resKey);
        }
        public void Resume(string resKey)
        {
            if (DebugSelector.allUseResources)
            {
                return;
            }
            StreamingAssetLoader.Instance.Resume(resKey);
        }
    }
    /// <summary>
    /// The value stored per asset in assetCache; it holds only the key needed to recycle that asset
    /// later.
    /// </summary>
    internal class CacheInfo
    {
        public string resKey;
    }
}
