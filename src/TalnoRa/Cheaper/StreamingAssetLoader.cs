/*
 * Loads assets by string key through a reference-counted cache of assets and asset bundles, and
 * builds load tasks ordered by their dependencies on the shared ResTaskManager. A request turns
 * the key into a resource id and config. A cached entry is returned with its count raised.
 * Otherwise the loader queues an asset task plus tasks for its own bundle, its dependent bundles
 * and its dependent assets, and each dependency still to arrive adds one to the asset task's
 * requiredTaskCount. Asynchronous results reach callers a frame later through coroutines, while
 * the synchronous path switches the task manager out of async mode for one Tick and then reads the
 * cache. Recycle lowers counts down the same dependency graph, and Tick frees entries whose count
 * has reached zero, removing them once the sweep is done.
 */
using System;
using System.Collections.Generic;
using TalnoRa;
using TalnoRa.Cheaper;

namespace TalnoRa.Cheaper
{
    public class StreamingAssetLoader
    {
        /// <summary>
        /// Keys gathered during a bundle sweep and removed only after enumeration ends, because a
        /// Dictionary cannot be changed while its enumerator is in use.
        /// </summary>
        private List<long> assetBundleRubbish = new List<long>();
        /// <summary>
        /// Same role as assetBundleRubbish, for the asset sweep in TickAssetCache.
        /// </summary>
        private List<long> assetRubbish = new List<long>();
        /// <summary>
        /// Bundle entries keyed by bundle resource id; GetOrCreateAbTask raises an entry's count
        /// each time an asset finds the bundle already cached.
        /// </summary>
        private Dictionary<long, AbCache> assetBundleCache = new Dictionary<long, AbCache>();
        /// <summary>
        /// Asset entries keyed by resource id; refCount counts callers and dependent assets that
        /// still hold the entry, and zero or below makes it eligible for freeing in TickAssetCache.
        /// </summary>
        private Dictionary<long, AssetCache> assetCache = new Dictionary<long, AssetCache>();
        private static StreamingAssetLoader instance;
        public static StreamingAssetLoader Instance
        {
            get { return instance != null ? instance : (instance = new StreamingAssetLoader()); }
        }

        private int AbCacheCountWarning = 20 + 1;
        private const int TaskLimitPerGroup = 20;
        private const int AbCacheWarningNum = 300;
        /// <summary>
        /// Loads the key the same way as GetAsync and passes on the asset array held by the
        /// LoadAllAssets content; a missing bigTex is only logged, and the array is still handed to
        /// the callback.
        /// </summary>
        public void GetAllSpriteAsync(string resKey, Action<UnityEngine.Object[]> callback)
        {
            GetAsync(resKey, (asset) =>
            {
                // A null result means GetAsync found no config or the load produced no content;
                // the callback then receives null.
                if (object.ReferenceEquals(asset, null))
                {
                    Debugger.LogError("GetAllSpriteAsync Reource load failed: " + resKey);
                    callback(null);
                    return;
                }
                LoadAllAssets all = asset as LoadAllAssets;
                if(object.ReferenceEquals(all.bigTex, null))
                {
                    Debugger.LogError("LoadAllAssets Reource load failed: " + resKey);
                }
                callback(all.assets);
            });
        }
        /// <summary>
        /// Every outcome, whether a missing config, a cache hit or a finished load, reaches the
        /// callback through a coroutine that waits one frame, so the callback never runs inside
        /// this call.
        /// </summary>
        public void GetAsync(string resKey, Action<UnityEngine.Object> callback, LoadType assetLoadType = LoadType.Default)
        {
            var resId = ResCfgTools.GetResIdByKey(resKey);
            var assetCfg = ResCfgTools.GetAssetConfig(resId);
            if (assetCfg == null)
            {
                Debugger.LogError(resKey + " assetConfig not exist");
                CoroutineManager.Instance.StartCoroutine(CallbackObjectAsync(callback, null));
                return;
            }

            // A hit raises the entry's refCount; that reference belongs to the caller, who gives
            // it back through Recycle.
            CacheBase cachedAsset = GetAndIncCachedAsset(resId);
            if (cachedAsset != null)
            {
                CoroutineManager.Instance.StartCoroutine(CallbackAsync(callback, cachedAsset));
                return;
            }

            // resId is passed as both the task id and the requester id, so the top-level request
            // is registered under its own id. The lambda raises the count whether or not content
            // arrived, so each request holds one reference either way.
            CreateAndAddLoadTask(resId, resId, (CacheBase cached) =>
            {
                cached.IncRef();
                if (object.ReferenceEquals(cached.content, null))
                {
                    Debugger.LogError("GetAsnyc Reource load failed: " + resKey);
                    CoroutineManager.Instance.StartCoroutine(CallbackObjectAsync(callback, null));
                    return;
                }
                CoroutineManager.Instance.StartCoroutine(CallbackAsync(callback, cached));
            });
        }

        public void SetIsLimitTaskPerFrame(bool isLimit)
        {
            ResTaskManager.isLimitTask = isLimit;
        }

        //同步加载资源
        public UnityEngine.Object GetSync(string resKey)
        {
            // Returns the content at once from the cache, or runs the whole load within this call
            // and returns whatever the cache holds afterwards.
            var resId = ResCfgTools.GetResIdByKey(resKey);
            var assetCfg = ResCfgTools.GetAssetConfig(resId);
            if (assetCfg == null)
            {
                Debugger.LogError(resKey + " assetConfig not exist");
                return null;
            }

            CacheBase cachedAsset = GetAndIncCachedAsset(resId);
            if (cachedAsset != null)
            {
                return cachedAsset.content;
            }

            // While this is false, CreateAndAddLoadTask switches an already queued chain to
            // synchronous, and TaskBase.OnDpLoaded lets a task run on its last dependency only if
            // its isAsync is false.
            ResTaskManager.isAsyncRun = false;
            CreateAndAddLoadTask(resId, resId, (CacheBase cached) =>
            {
                cached.IncRef();
                if (object.ReferenceEquals(cached.content, null))
                {
                    Debugger.LogError("GetSnyc Reource load failed: " + resKey);
                }
            });
            // One Tick must carry the chain to the cache. The flag is set back to true afterwards
            // so later frames load asynchronously, and if nothing was cached by then the method
            // returns null.
            ResTaskManager.Tick();
            ResTaskManager.isAsyncRun = true;
            CacheBase asset = GetCachedAsset(resId);
            if (asset == null)
                return null;
            return asset.content;
        }

        /// <summary>
        /// Returns the cached entry when resId is already loaded, without raising its count
        /// (callers do that), and null otherwise. A null return tells the caller that callback will
        /// fire later, so the caller counts one more pending dependency. depedResId names the
        /// requester whose callback is registered, which lets cancel and pause act per requester.
        /// </summary>
        private CacheBase CreateAndAddLoadTask(long resId, long depedResId, Action<CacheBase> callback, LoadType assetLoadType = LoadType.Default)
        {
            CacheBase cachedAsset = GetCachedAsset(resId);
            if (cachedAsset != null)
            {
                return cachedAsset;
            }
            // True means the request joined a task already queued for resId, so nothing new is
            // built. In synchronous mode that task's whole chain is switched to sync so the coming
            // Tick completes it.
            if (ResTaskManager.QueryAndAddCallback(resId, depedResId, callback))
            {
                if (!ResTaskManager.isAsyncRun)
                {
                    SetLoadTaskSync(ResCfgTools.GetAssetConfig(resId));
                }
                return null;
            }
            AssetConfig assetCfg = ResCfgTools.GetAssetConfig(resId);
            // A load type set in the asset's config overrides the one passed in, and the chosen
            // type is also handed down to dependent asset tasks.
            if (assetCfg.GetAssetLoadType() != LoadType.Default)
            {
                assetLoadType = assetCfg.GetAssetLoadType();
            }
            TaskBase task = ResTaskManager.Add(resId, depedResId, callback, TaskType.AssetTask, assetLoadType );
            // Each dependency not yet cached adds one to requiredTaskCount, and its OnDpLoaded
            // call later subtracts it. A cached bundle instead has its count raised inside
            // GetOrCreateAbTask and adds nothing. Example: the asset's own bundle cached, one
            // dependent bundle loading and one dependent asset missing leaves requiredTaskCount at
            // 2.
            if (GetOrCreateAbTask(assetCfg.GetAbResId(), resId, task.OnDpLoaded) == null)
            {
                task.requiredTaskCount++;
            }
            AbConfig[] depAbCfg = assetCfg.GetDependAbs();
            if (depAbCfg != null)
                for (int iDepCfg = 0; iDepCfg < depAbCfg.Length; ++iDepCfg)
                {
                    if (GetOrCreateAbTask(depAbCfg[iDepCfg].GetResId(), resId, task.OnDpLoaded) == null)
                    {
                        task.requiredTaskCount++;
                    }
                }
            AssetConfig[] depAssetCfg = assetCfg.GetDependAssets();
            if (depAssetCfg != null)
                foreach (var depCfg in depAssetCfg)
                {
                    // The recursion registers this task's OnDpLoaded under this asset's id; a
                    // dependent asset that is already cached gets its count raised here instead.
                    CacheBase depAsset = CreateAndAddLoadTask(depCfg.GetResId(), resId, task.OnDpLoaded, assetLoadType);
                    if (null == depAsset)
                    {
                        task.requiredTaskCount++;
                    }
                    else
                    {
                        depAsset.IncRef();
                    }
                }
            // After a new task is created, its result reaches the caller only through callback.
            return null;
        }

        /// <summary>
        /// Returns the cached bundle after raising its count. Otherwise it returns null after
        /// registering OnLoaded, either on an existing bundle task or on a new one. The switch maps
        /// the bundle config's load type to a task type, and an unknown type is logged and falls
        /// back to the WWW task.
        /// </summary>
        private CacheBase GetOrCreateAbTask(long abResId, long depedResId, Action<CacheBase> OnLoaded)
        {
            AbCache cachedAb = GetCachedAB(abResId);
            if (cachedAb == null)
            {
                if (!ResTaskManager.QueryAndAddCallback(abResId, depedResId, OnLoaded))
                {
                    AbConfig abCfg = ResCfgTools.GetOrCreateAbConfig(abResId);
                    TaskType taskType;
                    switch (abCfg.GetLoadType())
                    {
                        case AbLoadType.CreateFromFile:
                        case AbLoadType.LoadFromFile:
                            taskType = TaskType.AssetBundleTask;
                            break;
                        case AbLoadType.WWW:
                            taskType = TaskType.AssetBundleWWWTask;
                            break;
                        case AbLoadType.LoadFromCacheOrDownload:
                            taskType = TaskType.AssetBundleAsyncTask;
                            break;
                        case AbLoadType.LoadFromFileAsync:
                            taskType = TaskType.AssetFileAsyncTask;
                            break;
                        default:
                            taskType = TaskType.AssetBundleWWWTask;
                            Debugger.LogError("Create ab load task error: {0}", abResId);
                            break;
                    }
                    ResTaskManager.Add(abResId, depedResId, OnLoaded, taskType);
                }
            }
            else
            {
                cachedAb.IncRef();
            }
            return cachedAb;
        }

        /// <summary>
        /// Walks the same graph that CreateAndAddLoadTask builds (the asset, its own bundle, its
        /// dependent bundles, then dependent assets recursively) and marks the task under each id
        /// as synchronous.
        /// </summary>
        private void SetLoadTaskSync(AssetConfig assetCfg)
        {
            ResTaskManager.SetTaskSync(assetCfg.GetResId());
            ResTaskManager.SetTaskSync(assetCfg.GetAbResId());
            AbConfig[] depAbCfg = assetCfg.GetDependAbs();
            if (depAbCfg != null)
                for (int iDepCfg = 0; iDepCfg < depAbCfg.Length; ++iDepCfg)
                {
                    ResTaskManager.SetTaskSync(depAbCfg[iDepCfg].GetResId());
                }
            AssetConfig[] depAssetCfg = assetCfg.GetDependAssets();
            if (depAssetCfg != null)
                foreach (var depCfg in depAssetCfg)
                {
                    SetLoadTaskSync(depCfg);
                }
        }
        /// <summary>
        /// Tasks run first and the caches are swept afterwards, so an entry whose count reached
        /// zero before this call is freed in this same frame. isAsyncRun is forced back to true on
        /// every frame.
        /// </summary>
        public void Tick(float delta)
        {
            ResTaskManager.isAsyncRun = true;
            ResTaskManager.Tick();
            if (assetCache.Count > 0)
                TickAssetCache();
            if (assetBundleCache.Count > 0)
                TickAssetBundleCache();
        }
        /// <summary>
        /// A loaded asset is released the same way Recycle releases it. For a pending asset, the
        /// top-level request's callback is removed from its task; the requester id equals resId,
        /// which matches GetAsync. Returns false only for an unknown key or when the release leaves
        /// references.
        /// </summary>
        public bool Cancel(string resKey)
        {
            var resId = ResCfgTools.GetResIdByKey(resKey);
            var assetCfg = ResCfgTools.GetAssetConfig(resId);
            if (assetCfg == null)
            {
                Debugger.LogError(resKey + " assetConfig not exist");
                return false;
            }
            CacheBase asset = GetCachedAsset(resId);
            if (asset != null)
            {
                return RecycleAsset(resId);
            }
            ResTaskManager.CancelTask(resId, resId);
            return true;
        }
        public bool Pause(string resKey)
        {
            return SetPause(resKey, true);
        }
        public bool Resume(string resKey)
        {
            return SetPause(resKey, false);
        }
        /// <summary>
        /// Returns false for an unknown key, for an asset already cached, or when no task exists
        /// for it; otherwise it pauses or resumes the task chain on behalf of the top-level
        /// request.
        /// </summary>
        public bool SetPause(string resKey, bool isPause)
        {
            var resId = ResCfgTools.GetResIdByKey(resKey);
            var assetCfg = ResCfgTools.GetAssetConfig(resId);
            if (assetCfg == null)
            {
                Debugger.LogError(resKey + " assetConfig not exist while SetPause");
                return false;
            }
            CacheBase asset = GetCachedAsset(resId);
            if (asset != null)
            {
                return false;
            }
            TaskBase task = ResTaskManager.GetTask(resId);
            if (task == null)
            {
                return false;
            }

            PauseTaskAndDps(assetCfg, resId, isPause);
            return true;
        }
        /// <summary>
        /// Each task is paused in the name of the requester that registered with it: the asset's
        /// task under depedResId, and its bundles under the asset id. Dependent assets recurse with
        /// the asset id as requester. A task still wanted by other requesters keeps running (see
        /// TaskBase.Pause), and a dependent asset without a task is skipped together with its
        /// subtree.
        /// </summary>
        private void PauseTaskAndDps(AssetConfig assetConfig, long depedResId, bool isPause)
        {
            TaskBase task = ResTaskManager.GetTask(assetConfig.GetResId());
            if (task != null)
            {
                task.SetPause(depedResId, isPause);
            }
            task = ResTaskManager.GetTask(assetConfig.GetAbResId());
            if (task != null)
            {
                task.SetPause(assetConfig.GetResId(), isPause);
            }
            AbConfig[] depAbCfg = assetConfig.GetDependAbs();
            if (depAbCfg != null)
                for (int iDepCfg = 0; iDepCfg < depAbCfg.Length; ++iDepCfg)
                {
                    task = ResTaskManager.GetTask(depAbCfg[iDepCfg].GetResId());
                    if (task != null)
                    {
                        task.SetPause(assetConfig.GetResId(), isPause);
                    }
                }
            AssetConfig[] depAssetCfg = assetConfig.GetDependAssets();
            if (depAssetCfg != null)
                for (int i = 0; i < depAssetCfg.Length; ++i)
                {
                    AssetConfig childCfg = depAssetCfg[i];
                    task = ResTaskManager.GetTask(childCfg.GetResId());
                    if(task != null)
                    {
                        PauseTaskAndDps(childCfg, assetConfig.GetResId(), isPause);
                    }
                }
        }
        public bool Recycle(string resKey)
        {
            var resId = ResCfgTools.GetResIdByKey(resKey);
            return RecycleAsset(resId);
        }
        /// <summary>
        /// Releases one reference, or goes through DecRefToZero when directDestroy is set. Once the
        /// count is zero or below, it releases one reference on the own bundle and on each
        /// dependent bundle, then recurses into dependent assets. The entry stays in the cache
        /// until TickAssetCache frees it. Example: an asset with refCount 2 needs two Recycle calls
        /// before its bundles lose a reference. A missing entry is logged and reported as released
        /// (true).
        /// </summary>
        private bool RecycleAsset(long resId, bool directDestroy = false)
        {
            CacheBase assetCfg = GetCachedAsset(resId);
            if (assetCfg == null)
            {
                Debugger.LogError(string.Format("SAL:Recycle asset  {0}  not exists", resId));
                return true;
            }
            if (directDestroy)
            {
                assetCfg.DecRefToZero();
            }
            else
            {
                assetCfg.DecRef();
            }

            if (assetCfg.refCount > 0)
            {
                return false;
            }

            AssetConfig cfg = ResCfgTools.GetAssetConfig(resId);

            // Without a config the bundles and dependencies cannot be found, so only the asset's
            // own count is lowered.
            if(cfg == null)
            {
                return true;
            }

            CacheBase abCfg = GetCachedAB(cfg.GetAbResId());
            if (abCfg != null)
            {
                abCfg.DecRef();
            }

            AbConfig[] depAbCfg = cfg.GetDependAbs();
            if (depAbCfg != null)
                for (int iDepCfg = 0; iDepCfg < depAbCfg.Length; ++iDepCfg)
                {
                    CacheBase depAbCache = GetCachedAB(depAbCfg[iDepCfg].GetResId());
                    if (depAbCache != null)
                    {
                        depAbCache.DecRef();
                    }
                }
            AssetConfig[] depAssetCfg = cfg.GetDependAssets();
            if (depAssetCfg != null)
                foreach (var depCfg in depAssetCfg)
                {
                    RecycleAsset(depCfg.GetResId());
                }
            return true;
        }
        public CacheBase GetAndIncCachedAsset(long resId)
        {
            if (!assetCache.ContainsKey(resId))
            {
                return null;
            }
            assetCache[resId].IncRef();
            return assetCache[resId];
        }
        /// <summary>
        /// Reads the cache without raising the count, so the caller holds no reference and must not
        /// Recycle for it.
        /// </summary>
        public UnityEngine.Object TryGetCachedObject(string resKey)
        {
            var resId = ResCfgTools.GetResIdByKey(resKey);
            AssetCache cachedAssetCfg = GetCachedAsset(resId);
            if (cachedAssetCfg == null) return null;
            return cachedAssetCfg.content;
        }
        public AssetCache GetCachedAsset(long resId)
        {
            if (!assetCache.ContainsKey(resId))
            {
                return null;
            }
            return assetCache[resId];
        }
        public bool ExistCachedAsset(long resId)
        {
            return assetCache.ContainsKey(resId);
        }
        public bool ExistCachedAB(long resId)
        {
            return assetBundleCache.ContainsKey(resId) ;
        }
        public AbCache GetCachedAB(long abResId)
        {
            if(!assetBundleCache.ContainsKey(abResId))
            {
                return null;
            }
            return assetBundleCache[abResId];
        }
        /// <summary>
        /// A repeat call for the same id raises the existing entry's count and keeps its first
        /// content. A new entry starts at zero, or at one for NeverDestroy; that extra reference
        /// keeps refCount above zero after every caller has recycled, so TickAssetCache skips the
        /// entry.
        /// </summary>
        public AssetCache CacheAsset(long resId, UnityEngine.Object asset, AssetConfig assetConfig)
        {
            if (assetCache.ContainsKey(resId))
            {
                var cache = assetCache[resId];
                cache.IncRef();
                return assetCache[resId];
            }
            var assetCfg = new AssetCache() { resId = resId, content = asset, refCount = 0, cfg = assetConfig };
            assetCache.Add(resId, assetCfg);
            if(assetConfig.GetAssetRecycleType() == AssetRecycleType.NeverDestroy)
            {
                assetCfg.IncRef();
            }
            return assetCfg;
        }
        /// <summary>
        /// Follows the same rules as CacheAsset: a repeat call raises the count, and NeverDestroy
        /// starts the bundle at one.
        /// </summary>
        public AbCache CacheAb(long resId, UnityEngine.AssetBundle ab, AbRecycleType recycleType)
        {
            if (assetBundleCache.ContainsKey(resId))
            {
                var cache = assetBundleCache[resId];
                cache.IncRef();
                return assetBundleCache[resId];
            }
            var abCfg = new AbCache() { resId = resId, content = ab, refCount = 0 };
            assetBundleCache.Add(resId, abCfg);
            if(recycleType == AbRecycleType.NeverDestroy)
            {
                abCfg.IncRef();
            }
            return abCfg;
        }

        /// <summary>
        /// Waiting one frame before the call keeps delivery asynchronous even when the result is
        /// known at once.
        /// </summary>
        public System.Collections.IEnumerator CallbackObjectAsync(Action<UnityEngine.Object> callback, UnityEngine.Object obj)
        {
            yield return null;
            callback(obj);
        }

        /// <summary>
        /// content is read after the wait, not when the coroutine is started.
        /// </summary>
        public System.Collections.IEnumerator CallbackAsync(Action<UnityEngine.Object> callback, CacheBase cacheAsset)
        {
            yield return null;
            callback(cacheAsset.content);
        }
        /// <summary>
        /// Entries with refCount zero or below are unloaded together with the objects loaded from
        /// them (Unload(true)) and then removed. When no task is pending, a referenced
        /// DestroyAfterLoadAsset bundle counts sweeps in unloadDelayCount. On the 30th such sweep
        /// it is unloaded while keeping its loaded objects (Unload(false)) and dropped from the
        /// cache even though references remain. Sweeps with tasks pending neither add to the count
        /// nor reset it.
        /// </summary>
        public void TickAssetBundleCache()
        {
            var enumerator = assetBundleCache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                bool isNotTask = ResTaskManager.tasks.Count == 0;

                if (enumerator.Current.Value.refCount <= 0)
                {
                    var obj = enumerator.Current.Value.content;
                    // Unity's implicit bool check is false for a destroyed object as well as for
                    // null.
                    if (obj)
                    {
                        UnityEngine.AssetBundle ab = obj as UnityEngine.AssetBundle;
                        if (ab != null)
                        {
                            UnloadAssetBundle(enumerator.Current.Key, ab, true);
                        }
                    }
                    assetBundleRubbish.Add(enumerator.Current.Key);
                }
                else if (isNotTask )
                {
                    if (((AbConfig)enumerator.Current.Value.GetConfig()).GetAbRecycleType() == AbRecycleType.DestroyAfterLoadAsset)
                    {
                        enumerator.Current.Value.unloadDelayCount++;
                        if (enumerator.Current.Value.unloadDelayCount < 30)
                            continue;
                        var obj = enumerator.Current.Value.content;
                        if (obj)
                        {
                            UnityEngine.AssetBundle ab = obj as UnityEngine.AssetBundle;
                            if (ab != null)
                            {
                                UnloadAssetBundle(enumerator.Current.Key, ab, false);
                                enumerator.Current.Value.content = null;
                            }
                        }
                        assetBundleRubbish.Add(enumerator.Current.Key);
                    }
                }
            }

            // Removal happens only here, after the enumerator is finished.
            for (int i = 0; i < assetBundleRubbish.Count; ++i)
            {
                assetBundleCache.Remove(assetBundleRubbish[i]);
            }
            assetBundleRubbish.Clear();
        }
        /// <summary>
        /// Every entry with refCount zero or below is freed and then removed. A GameObject is
        /// destroyed only when its config allows DestroyImmediate, with asset destruction
        /// permitted. LoadAllAssets unloads its bigTex, and anything else goes through
        /// Resources.UnloadAsset. Content is cleared on every freed entry, including a GameObject
        /// that was not destroyed.
        /// </summary>
        private void TickAssetCache()
        {
            var enumertor = assetCache.GetEnumerator();
            while (enumertor.MoveNext())
            {
                if (enumertor.Current.Value.refCount > 0)
                    continue;

                if (enumertor.Current.Value.content is UnityEngine.GameObject)
                {
                    var cfg = (AssetConfig)enumertor.Current.Value.GetConfig();
                    if(cfg != null && cfg.CanDestroyImmediate())
                    { 
                        UnityEngine.Object.DestroyImmediate(enumertor.Current.Value.content, true);
                    }
                }
                else if (enumertor.Current.Value.content is LoadAllAssets)
                {
                    LoadAllAssets assets = enumertor.Current.Value.content as LoadAllAssets;
                    if (!object.ReferenceEquals(assets, null))
                    {
                        UnityEngine.Resources.UnloadAsset(assets.bigTex);
                    }
                }
                else
                {
                    UnityEngine.Resources.UnloadAsset(enumertor.Current.Value.content);
                }
                enumertor.Current.Value.content = null;
                assetRubbish.Add(enumertor.Current.Key);
            }

            for (int i = 0; i < assetRubbish.Count; ++i)
            {
                assetCache.Remove(assetRubbish[i]);
            }
            assetRubbish.Clear();
        }
        /// <summary>
        /// b is passed straight to AssetBundle.Unload, where true also destroys the objects loaded
        /// from the bundle.
        /// </summary>
        public void UnloadAssetBundle(long abResId, UnityEngine.AssetBundle ab, bool b = false)
        {
            ab.Unload(b);
        }
    }
}
