/*
 * Loads one asset bundle by resource id. Load returns the loader's cached bundle when one exists.
 * Otherwise it reads the bundle file at the config's path and caches it with the config's recycle
 * type. It then returns that cache entry.
 */
using UnityEngine;

namespace TalnoRa.Cheaper
{
    public class AbTask : TaskBase
    {
        public AbConfig abconfig;

        public AbTask(long resId)
        {
            this.resId = resId;
            this.abconfig = ResCfgTools.GetOrCreateAbConfig(resId);
        }

        public override void Clear()
        {
            base.Clear();
            abconfig = null;
        }

        public override CacheBase Load()
        {
            // A bundle already cached under this id is reused, so the same file is not read again.
            if(StreamingAssetLoader.Instance.ExistCachedAB(resId))
            {
                return StreamingAssetLoader.Instance.GetCachedAB(resId);
            }
            AssetBundle ab = AssetBundle.LoadFromFile(abconfig.GetPath(false));
            if(!ab)
            {
                Debugger.LogError("bad ab" + abconfig.GetPath(false));
            }
            AbRecycleType recycleType = abconfig.GetAbRecycleType();
            AbCache cache = StreamingAssetLoader.Instance.CacheAb(resId, ab, recycleType);
            return cache;
        }

        protected override void DecDpCacheRef()
        {
        }
    }
}
