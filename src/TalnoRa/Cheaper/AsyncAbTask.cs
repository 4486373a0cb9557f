/*
 * Loads an asset bundle through Unity's WWW cache-or-download API, with Load polled until it
 * returns a result. A global counter in ResTaskManager caps how many WWW loads run at once, and a
 * task that could not start retries from Load. When the download finishes, the bundle goes into
 * StreamingAssetLoader's bundle cache. If another task cached the same bundle first, that entry is
 * returned and this download is discarded.
 */
using UnityEngine;

namespace TalnoRa.Cheaper {
    public class AsyncAbTask : AbTask
    {
        public WWW _www = null;
        /// <summary>
        /// The field initializer runs before the constructor body, so NewWWW there sees the cap;
        /// Clear reads it again.
        /// </summary>
        public int _wwwAsyncAbTaskMaxCount = CheapSystemQualityManager.Instance.GetWWWLoadingMaxCount();

        public AsyncAbTask(long resId)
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

            // Starts no download if the bundle is already cached; Load then returns that entry.
            if (!StreamingAssetLoader.Instance.ExistCachedAB(resId))
            {
                _www = WWW.LoadFromCacheOrDownload(abconfig.GetPath(true), 0);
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

            // Another task cached this bundle while the download ran, so this WWW and its slot are
            // released and the existing entry is returned.
            if (StreamingAssetLoader.Instance.ExistCachedAB(resId))
            {
                _www.Dispose();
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
            _www.Dispose();
            ResTaskManager.wwwLoadingCount--;
            isLoading = false;
            return cb;
        }

        /// <summary>
        /// A task of this kind cannot become synchronous. A request to make it so is logged, and
        /// the current isAsync value is returned unchanged.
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
