/*
 * Base for a load task that waits on its dependency loads, runs Load once they are done, and
 * notifies every requester registered with it. The loader raises requiredTaskCount per pending
 * dependency and OnDpLoaded lowers it. Run then calls Load, marks the task Loaded, invokes each
 * requester's callbacks, releases dependency references and reports completion to ResTaskManager.
 * Pause and cancel work per requester: the task pauses only once every requester has paused it,
 * and cancels only once no requester is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TalnoRa.Cheaper
{
    public class TaskBase
    {
        /// <summary>
        /// Dependencies still outstanding; both Check and OnDpLoaded treat zero or below as ready.
        /// </summary>
        public int requiredTaskCount = 0;
        public long resId;
        protected bool isAsync = true;
        protected bool isLoading = false;
        protected bool isDepLoadFailed;
        public LoadType loadType;
        protected LoadTaskState loadState;

        /// <summary>
        /// Callbacks keyed by requester id; several callbacks from one requester are combined into
        /// a single delegate.
        /// </summary>
        protected Dictionary<long, Action<CacheBase>> notifyLoadeds = new Dictionary<long, Action<CacheBase>>(4);

        /// <summary>
        /// Requesters that have asked for a pause; Pause compares their number with
        /// notifyLoadeds.Count to decide when the task itself pauses.
        /// </summary>
        protected List<long> pausedResIds = new List<long>(4);
        /// <summary>
        /// The state to restore on resume; it holds Pause whenever the task is not paused.
        /// </summary>
        protected LoadTaskState pausedState = LoadTaskState.Pause;

        public TaskBase()
        {
        }

        public virtual void Clear()
        {
            resId = 0;
            requiredTaskCount = 0;
            isAsync = true;
            isLoading = false;
            loadType = LoadType.Default;
            loadState = LoadTaskState.Inited;

            pausedState = LoadTaskState.Pause;
            notifyLoadeds.Clear();
            pausedResIds.Clear();
        }

        public virtual bool Check()
        {
            return requiredTaskCount <= 0;
        }

        /// <summary>
        /// Called once per finished dependency with that dependency's cache entry, whose count is
        /// raised for this task. Null content marks the task as having a failed dependency, but the
        /// countdown continues.
        /// </summary>
        public void OnDpLoaded(CacheBase dpCache)
        {
            requiredTaskCount--;
            dpCache.IncRef();
            if (object.ReferenceEquals(dpCache.content, null))
            {
                isDepLoadFailed = true;
            }
            // In synchronous mode (isAsyncRun false), a task still marked async returns here. Sync
            // tasks, and every task in async mode, go on.
            if (!ResTaskManager.isAsyncRun && ResTaskManager.isAsyncRun != isAsync)
            {
                return;
            }

            //检查是不是已经达到这一帧数最大值
            if (ResTaskManager.CheckTaskLimitPerFrame())
                return;
            // Run is called only on the last outstanding dependency.
            if (requiredTaskCount <= 0)
            {
                Run();
            }
        }
        /// <summary>
        /// Returns false while paused or while Load returns null. On success, every requester's
        /// callbacks receive the same cache entry before dependency references are released.
        /// </summary>
        public virtual bool Run()
        {
            if (loadState == LoadTaskState.Pause)
            {
                return false;
            }
            CacheBase cache = Load();
            if (cache == null)
            {
                return false;
            }

            isLoading = false;
            loadState = LoadTaskState.Loaded;
            
            var enumerator = notifyLoadeds.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value(cache);
            }
            DecDpCacheRef();
            ResTaskManager.AddFinishedTask(resId);
            return true;
        }

        /// <summary>
        /// Subclasses load the resource and return its cache entry; null means no result yet, and
        /// Run then returns false.
        /// </summary>
        public virtual CacheBase Load()
        {
            return null;
        }
        protected virtual void DecDpCacheRef()
        {

        }
        public virtual bool SetAsync(bool isasync)
        {
            isAsync = isasync;
            return isAsync;
        }
        public bool IsAsync()
        {
            return isAsync;
        }
        public void SetLoadType(LoadType loadtype)
        {
            loadType = loadtype;
        }
        public LoadTaskState GetState()
        {
            return loadState;
        }
        public bool IsLoading()
        {
            return isLoading;
        }
        public LoadTaskState GetPausedState()
        {
            return pausedState;
        }

        /// <summary>
        /// A new requester arriving on a paused task unpauses it, since it never asked for the
        /// pause, and the saved state is restored.
        /// </summary>
        public void AddNotify(long dpedResId, Action<CacheBase> notify)
        {
            if (notifyLoadeds == null)
                notifyLoadeds = new Dictionary<long, Action<CacheBase>>();
            if (notifyLoadeds.ContainsKey(dpedResId))
            {
                notifyLoadeds[dpedResId] += notify;
            }
            else
            {
                notifyLoadeds.Add(dpedResId, notify);
            }
            if (loadState == LoadTaskState.Pause)
            {
                loadState = pausedState;
                pausedState = LoadTaskState.Pause;
            }
        }

        /// <summary>
        /// Removes one requester's callbacks and any pause that requester held. The task becomes
        /// Canceled once no requester remains. It returns true, and releases its dependency
        /// references, only when it is not loading at that point.
        /// </summary>
        public bool Cancel(long depedResId)
        {
            if (loadState == LoadTaskState.Canceled)
            {
                return false;
            }
            if (loadState == LoadTaskState.Loaded)
            {
                return false;
            }
            if (!notifyLoadeds.ContainsKey(depedResId))
            {
                return false;
            }
            notifyLoadeds.Remove(depedResId);
            // Dropping this requester from pausedResIds may end a pause and restore the pre-pause
            // state.
            Resume(depedResId);
            if (notifyLoadeds.Count > 0)
            {
                return false;
            }
            loadState = LoadTaskState.Canceled;
            if (isLoading)
            {
                return false;
            }
            DecDpCacheRef();
            return true;
        }
        public bool SetPause(long resId, bool isPause)
        {
            if (isPause)
            {
                return Pause(resId);
            }
            return Resume(resId);
        }
        /// <summary>
        /// The task pauses only when the number of paused requesters reaches the number of
        /// registered ones. Example: with three requesters, the first two calls return false, and
        /// the third stores the current state in pausedState and pauses. A repeat call from the
        /// same requester changes nothing.
        /// </summary>
        public bool Pause(long resId)
        {
            if (loadState == LoadTaskState.Loaded || loadState == LoadTaskState.Canceled)
            {
                return false;
            }
            if (loadState == LoadTaskState.Pause)
            {
                return true;
            }
            if (pausedResIds.Contains(resId))
            {
                return true;
            }
            pausedResIds.Add(resId);
            if (pausedResIds.Count < notifyLoadeds.Count)
            {
                return false;
            }
            pausedState = loadState;
            loadState = LoadTaskState.Pause;
            return true;
        }

        /// <summary>
        /// The saved state comes back only when the last paused requester resumes. A task that is
        /// not paused counts as resumed, and the requester's earlier pause is dropped.
        /// </summary>
        public bool Resume(long resId)
        {
            if (loadState != LoadTaskState.Pause)
            {
                pausedResIds.Remove(resId);
                return true;
            }
            // A requester that never paused cannot resume a paused task.
            if (!pausedResIds.Contains(resId))
            {
                return false;
            }
            pausedResIds.Remove(resId);
            if (pausedResIds.Count > 0)
            {
                return false;
            }
            loadState = pausedState;
            pausedState = LoadTaskState.Pause;
            return true;
        }
    }
}
