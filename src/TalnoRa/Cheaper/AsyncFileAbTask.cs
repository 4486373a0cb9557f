/*
 * Loads an asset bundle from a local file with AssetBundle.LoadFromFileAsync, using the sync path
 * from AbConfig. It shares the WWW slot counter and cap with the WWW-based tasks. Load is polled:
 * it returns null while waiting or throttled and caches the bundle once the request finishes. If
 * another task already cached the bundle, that entry is returned instead.
 */
using UnityEngine;

namespace TalnoRa.Cheaper {
    public class AsyncFileAbTask : AbTask
    {
        public AssetBundleCreateRequest _www = null;
        public int _wwwAsyncAbTaskMaxCount = CheapSystemQualityManager.Instance.GetWWWLoadingMaxCount();

        public AsyncFileAbTask(long resId)
            : base(resId)
        {
            NewWWW();
            isLoading = true;
        }

        public override void Clear()
        {
            base.Clear();
            _www = null;
            _wwwAsyncAbTaskMaxCount = CheapSystemQualityManager.Instance.GetWWWLoadingMaxCount();
        }

        protected virtual void NewWWW()
        {
            if (ResTaskManager.wwwLoadingCount >= _wwwAsyncAbTaskMaxCount)
            {
                return;
            }

            if (!StreamingAssetLoader.Instance.ExistCachedAB(resId))
            {
                _www = AssetBundle.LoadFromFileAsync(abconfig.GetPath(false));
                ResTaskManager.wwwLoadingCount++;
            }
        }

        public override CacheBase Load()
        {
            if (_www == null)
            {
                NewWWW();
            }

            if (_www == null)
            {
                if (StreamingAssetLoader.Instance.ExistCachedAB(resId))
                {
                    isLoading = false;
                    return StreamingAssetLoader.Instance.GetCachedAB(resId);
                }
                return null;
            }

            if (_www != null && !_www.isDone)
            {
                return null;
            }

            // If another task cached this bundle first, the second copy is unloaded with
            // Unload(false) and the cached one is returned. The check on dup covers a request that
            // produced no bundle.
            if (StreamingAssetLoader.Instance.ExistCachedAB(resId))
            {
                AssetBundle dup = _www.assetBundle;
                if (dup)
                {
                    dup.Unload(false);
                }
                ResTaskManager.wwwLoadingCount--;
                isLoading = false;
                return StreamingAssetLoader.Instance.GetCachedAB(resId);
            }

            AssetBundle ab = _www.assetBundle;
            if (!ab)
            {
                Debugger.LogError("async load bad ab" + abconfig.GetPath(false));
            }
            AbRecycleType type = abconfig.GetAbRecycleType();
            AbCache cb = StreamingAssetLoader.Instance.CacheAb(resId, ab, type);
            // Each started request releases its slot on exactly one of the two completion paths.
            ResTaskManager.wwwLoadingCount--;
            isLoading = false;
            return cb;
        }

        /// <summary>
        /// Behaves as in AsyncAbTask: switching to sync is refused and logged, and isAsync is
        /// returned unchanged.
        /// </summary>
        public override bool SetAsync(bool isasync)
        {
            if (!isasync)
            {
                Debugger.LogError("ERROR: Cannot change AsyncAbTask to sync task");
            }
            return isAsync;
        }
    }
}
