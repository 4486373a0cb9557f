using UnityEngine;

namespace TalnoRa.Cheaper {
    public class WwwAbTask : AsyncAbTask
    {

        public WwwAbTask(long resId)
            : base(resId)
        {
        }

        public override void Clear()
        {
            base.Clear();
        }

        /// <summary>
        /// The AsyncAbTask constructor calls NewWWW virtually, so this override already runs during
        /// construction.
        /// </summary>
        protected override void NewWWW()
        {
            if (ResTaskManager.wwwLoadingCount >= _wwwAsyncAbTaskMaxCount)
            {
                return;
            }

            if (!StreamingAssetLoader.Instance.ExistCachedAB(resId))
            {
                string path = abconfig.GetPath(true);
                _www = new WWW(path);
                ResTaskManager.wwwLoadingCount++;
            }
        }
    }
}
