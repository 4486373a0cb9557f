/*
 * Loads single assets out of asset bundles that are already cached, and keeps the reference counts
 * between assets and the bundles they depend on. AssetTask loads synchronously in one Load call.
 * AssetAsyncTask starts Unity bundle requests and is polled through Load, which returns null until
 * a result exists. Results and failures both go through StreamingAssetLoader.CacheAsset, so a
 * completed load yields a cache entry even when its object is null. CacheBase and its subclasses
 * hold the loaded object, a reference count and a lazily resolved config, and AssetCache.IncRef
 * and AssetTask.DecDpCacheRef add and remove the references an asset holds on its bundle and
 * dependencies.
 */
using UnityEngine;
using System;


namespace TalnoRa.Cheaper {
    public class AssetTask : TaskBase
    {
        public AssetConfig assetConfig;
        protected bool isLoadAllSprite = false;
        /// <summary>
        /// The id must be registered in ResCfgTools because the config is used immediately. An
        /// Atlas asset makes LoadAsset load all sprites.
        /// </summary>
        public AssetTask(long resId)
        {
            this.resId = resId;
            assetConfig = ResCfgTools.GetAssetConfig(resId);
            isLoadAllSprite = assetConfig.GetAssetType() == AssetType.Atlas;
        }

        public override void Clear()
        {
            base.Clear();
            assetConfig = null;
            isLoadAllSprite = false;
        }

        /// <summary>
        /// Order matters here: a failed dependency short-circuits to a null entry, an existing
        /// cache entry is reused, and only then is the bundle read. The asset's bundle must already
        /// be in the bundle cache. A missing bundle or null bundle content is logged and cached as
        /// a null asset, so the request still completes.
        /// </summary>
        public override CacheBase Load()
        {
            if (isDepLoadFailed)
            {
                return StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
            }

            if (StreamingAssetLoader.Instance.ExistCachedAsset(resId))
            {
                return StreamingAssetLoader.Instance.GetCachedAsset(resId);
            }

            UnityEngine.Object asset = null;
            // CanLazyLoad returns false, so this block runs every time.
            if (!assetConfig.CanLazyLoad())
            {
                CacheBase ab = StreamingAssetLoader.Instance.GetCachedAB(assetConfig.GetAbResId());
                if (ab == null)
                {
                    Debugger.LogError("load asset ab is null" + assetConfig.GetAbResId() + assetConfig.GetAssetName());
                    return StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
                }
                if (ab.content == null)
                {
                    Debugger.LogError("load asset ab content is null" + assetConfig.GetAbResId() + assetConfig.GetAssetName());
                    return StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
                }
                asset = LoadAsset((AssetBundle)ab.content, assetConfig.GetAssetName());
                // ReferenceEquals tests for an actual null instead of going through Unity's
                // overloaded equality. A missing asset is logged and still cached as null.
                if (object.ReferenceEquals(asset, null))
                {
                    Debugger.LogError(string.Format("SAL:Can not load {0} from {1}", assetConfig.GetAssetName(), assetConfig.GetAssetAbPath(true)));
                }
            }
            AssetCache cacheobj = StreamingAssetLoader.Instance.CacheAsset(resId, asset, assetConfig);
            return cacheobj;
        }

        /// <summary>
        /// For atlases, wraps every Sprite in the bundle, plus the Texture2D named assetName, in
        /// one LoadAllAssets object, so the cache stores a single UnityEngine.Object. An empty
        /// sprite set is only logged.
        /// </summary>
        protected UnityEngine.Object LoadAsset(AssetBundle ab, string assetName)
        {
            if (isLoadAllSprite)
            {
                UnityEngine.Object[] allsprites = ab.LoadAllAssets<Sprite>();
                if (allsprites.Length <= 0)
                {
                    Debugger.LogError(string.Format("SAL:Can not load all sprite {0}", assetName));
                }
                Texture2D bigTex = ab.LoadAsset<Texture2D>(assetName);

                LoadAllAssets objAll = new LoadAllAssets() { assets = allsprites, bigTex = bigTex };
                return objAll;
            }
            else
            {
                UnityEngine.Object asset = ab.LoadAsset(assetName);
                return asset;
            }
        }

        /// <summary>
        /// Releases one reference on the asset's own bundle, on each dependency bundle and on each
        /// dependency asset, mirroring the increments in AssetCache.CheckRelive. Entries that are
        /// no longer cached are skipped.
        /// </summary>
        protected override void DecDpCacheRef()
        {
            CacheBase cb = StreamingAssetLoader.Instance.GetCachedAB(assetConfig.GetAbResId());
            if (cb != null)
            {
                cb.DecRef();
            }

            AbConfig[] dependAbs = assetConfig.GetDependAbs();
            if (dependAbs != null)
                for (int i = 0; i < dependAbs.Length; ++i)
                {
                    CacheBase dpbundle = StreamingAssetLoader.Instance.GetCachedAB(dependAbs[i].GetResId());
                    if (dpbundle != null)
                    {
                        dpbundle.DecRef();
                    }
                }

            AssetConfig[] dependCfg = assetConfig.GetDependAssets();
            if (dependCfg != null)
                foreach (AssetConfig config in dependCfg)
                {
                    CacheBase dpAsset = StreamingAssetLoader.Instance.GetCachedAsset(config.GetResId());
                    if (dpAsset != null)
                    {
                        dpAsset.DecRef();
                    }
                }
        }
    }


    public class AssetAsyncTask : AssetTask
    {
        private AssetBundleRequest abrequest1;
        private AssetBundleRequest abrequest2;

        public AssetAsyncTask(long resId)
            : base(resId)
        {

        }

        /// <summary>
        /// Polled repeatedly. Returns null while a request is pending or while another async asset
        /// load holds the slot, and returns a cache entry once done. The cache and failure checks
        /// come before the throttle, so they are answered without waiting.
        /// </summary>
        public override CacheBase Load()
        {
            if(isLoading)
            {
                AssetCache cacheasset = CheckLoaded();
                return cacheasset;
            }
            if (isDepLoadFailed)
            {
                return StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
            }

            if (StreamingAssetLoader.Instance.ExistCachedAsset(resId))
            {
                return StreamingAssetLoader.Instance.GetCachedAsset(resId);
            }
            if (assetConfig.CanLazyLoad())
            {
                AssetCache comp = StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
                return comp;
            }

            // Only one async asset load runs at a time across all tasks; any other task returns
            // null here and retries on its next poll.
            if (ResTaskManager.AsyncLoadAssetCount >= 1)
            {
                return null;
            }

            CacheBase ab = StreamingAssetLoader.Instance.GetCachedAB(assetConfig.GetAbResId());
            if (ab == null)
            {
                Debugger.LogError("load asset ab is null" + assetConfig.GetAbResId() + assetConfig.GetAssetName());
                return StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
            }
            if (ab.content == null)
            {
                Debugger.LogError("load asset ab content is null" + assetConfig.GetAbResId() + assetConfig.GetAssetName());
                return StreamingAssetLoader.Instance.CacheAsset(resId, null, assetConfig);
            }

            // Passes the same Atlas test the constructor used for isLoadAllSprite. CheckLoaded
            // reads the field, so it waits on the same requests started here.
            LoadAssetAsync((AssetBundle)ab.content, assetConfig.GetAssetName(), assetConfig.GetAssetType() == AssetType.Atlas);

            return null;
        }
        /// <summary>
        /// The parameter shadows the field. This increments AsyncLoadAssetCount once per load, and
        /// CheckLoaded decrements it once when the result is taken.
        /// </summary>
        protected void LoadAssetAsync(AssetBundle ab, string assetName, bool isLoadAllSprite = false)
        {
            if (isLoadAllSprite)
            {
                abrequest1 = ab.LoadAllAssetsAsync<Sprite>();

                abrequest2 = ab.LoadAssetAsync<Texture2D>(assetName);
            }
            else
            {
                abrequest1 = ab.LoadAssetAsync(assetName);
            }
            isLoading = true;
            ResTaskManager.AsyncLoadAssetCount++;
        }

        /// <summary>
        /// Returns null until every started request is done. A null texture or asset is logged but
        /// still cached, so the caller receives an entry either way.
        /// </summary>
        protected AssetCache CheckLoaded()
        {
            if (isLoadAllSprite)
            {
                if (!abrequest1.isDone || !abrequest2.isDone)
                {
                    return null;
                }
                UnityEngine.Object[] allsprites = abrequest1.allAssets;

                Texture2D bigTex = abrequest2.asset as Texture2D;
                var obj = new LoadAllAssets() { assets = allsprites, bigTex = bigTex };

                if (object.ReferenceEquals(bigTex, null))
                {
                    Debugger.LogError(string.Format("SAL:Can not load bigTex Async {0} from {1}", assetConfig.GetAssetName(), assetConfig.GetAssetAbPath(true)));
                }
                ResTaskManager.AsyncLoadAssetCount--;
                return StreamingAssetLoader.Instance.CacheAsset(resId, obj, assetConfig);
            }
            else
            {
                if (!abrequest1.isDone)
                {
                    return null;
                }
                var obj = abrequest1.asset;

                if (object.ReferenceEquals(obj, null))
                {
                    Debugger.LogError(string.Format("SAL:Can not load Async {0} from {1}", assetConfig.GetAssetName(), assetConfig.GetAssetAbPath(true)));
                }
                ResTaskManager.AsyncLoadAssetCount--;
                return StreamingAssetLoader.Instance.CacheAsset(resId, obj, assetConfig);
            }
        }
    }

    /// <summary>
    /// Container that lets an atlas's sprites and texture be stored as one cache content object.
    /// </summary>
    public class LoadAllAssets : UnityEngine.Object
    {
        public UnityEngine.Object[] assets;
        public Texture2D bigTex;
    }

    public class CacheBase
    {
        public long resId;
        public UnityEngine.Object content;
        public UnityEngine.Object[] contentArray;
        public int refCount = 0;
        public ConfigBase cfg;
        public int unloadDelayCount = 0;
        /// <summary>
        /// Taking a reference also resets unloadDelayCount to 0.
        /// </summary>
        public virtual void IncRef()
        {
            refCount++;
            unloadDelayCount = 0;
        }
        /// <summary>
        /// The count is not clamped at zero.
        /// </summary>
        public void DecRef()
        {
            refCount--;
        }
        public void DecRefToZero()
        {
            refCount = 0;
        }

        public virtual ConfigBase GetConfig()
        {
            return cfg;
        }
    }

    public class AbCache : CacheBase
    {
        public AbCache()
        {

        }

        /// <summary>
        /// Resolves the bundle config from ResCfgTools on the first call if none was assigned. A
        /// null result is not stored, so the lookup repeats.
        /// </summary>
        public override ConfigBase GetConfig()
        {
            if (cfg == null)
            {
                cfg = ResCfgTools.GetAbConfig(this.resId);
            }
            return cfg;
        }
    }

    public class AssetCache : CacheBase
    {
        public AssetCache()
        {
        }

        /// <summary>
        /// Resolves the asset config lazily in the same way as AbCache.GetConfig, with a null
        /// result likewise not stored.
        /// </summary>
        public override ConfigBase GetConfig()
        {
            if (cfg == null)
            {
                cfg = ResCfgTools.GetAssetConfig(this.resId);
            }
            return cfg;
        }
        /// <summary>
        /// Unlike the base, this leaves unloadDelayCount untouched. On the 0 to 1 transition it
        /// also restores the references the asset holds on its bundles and dependencies.
        /// </summary>
        public override void IncRef()
        {
            refCount++;
            CheckRelive();
        }

        /// <summary>
        /// Acts only when this increment made refCount exactly 1: going from 0 to 1 triggers it,
        /// while going from 1 to 2 does not. It then adds one reference to the asset's bundle, to
        /// each dependency bundle and to each cached dependency asset, the inverse of
        /// AssetTask.DecDpCacheRef.
        /// </summary>
        private void CheckRelive()
        {
            if (refCount != 1)
            {
                return;
            }
            AssetConfig cfg = ResCfgTools.GetAssetConfig(this.resId);
            if (cfg == null)
            {
                return;
            }
            CacheBase cb = StreamingAssetLoader.Instance.GetCachedAB(cfg.GetAbResId());
            if (cb != null)
            {
                cb.IncRef();
            }

            AbConfig[] dependAbs = cfg.GetDependAbs();
            if (dependAbs != null)
                for (int i = 0; i < dependAbs.Length; ++i)
                {
                    CacheBase dpbundle = StreamingAssetLoader.Instance.GetCachedAB(dependAbs[i].GetResId());
                    if (dpbundle != null)
                    {
                        dpbundle.IncRef();
                    }
                }

            AssetConfig[] dependCfg =  cfg.GetDependAssets();
            if (dependCfg != null)
                foreach (AssetConfig config in dependCfg)
                {
                    CacheBase dpAsset = StreamingAssetLoader.Instance.GetCachedAsset(config.GetResId());
                    // Dependent assets that are no longer cached are skipped.
                    if (dpAsset != null)
                    {
                        dpAsset.IncRef();
                    }
                }
        }
    }
}
