/*
 * Keeps one loading task per resource id and drives the tasks from Tick. Add creates a task class
 * that fits the requested type and the sync or async phase, or reuses the existing task, then
 * attaches a notify tagged with the dependent id. Tick runs ready tasks within a per-frame time
 * budget. It removes tasks reported through AddFinishedTask only after its loop, because the
 * dictionary cannot change while it is being enumerated. CancelTask withdraws a notify and, for
 * asset tasks, cascades to the bundle and the dependencies listed in the asset config.
 */
using System;
using System.Collections.Generic;

namespace TalnoRa.Cheaper
{
    public static class ResTaskManager
    {
        /// <summary>
        /// Keyed by resource id, so each id has at most one task, shared by every requester.
        /// </summary>
        public static Dictionary<long, TaskBase> tasks = new Dictionary<long, TaskBase>();
        static List<long> finishedTasks = new List<long>();

        /// <summary>
        /// Tells whether the loader is in its async phase; when false, most task types fall back to
        /// a synchronous AbTask or AssetTask.
        /// </summary>
        public static bool isAsyncRun = true;

        public static int wwwLoadingCount = 0;
        public static int AsyncLoadAssetCount = 0;
        public static bool isLimitTask = true;
        /// <summary>
        /// Budget in milliseconds for one Tick, which Tick raises from 20 up to 50.
        /// </summary>
        public static int TaskLimitTimePerFrame = 20;
        /// <summary>
        /// True while Tick enumerates tasks; during that time removals go through finishedTasks
        /// instead of the dictionary.
        /// </summary>
        public static bool inLoop = false;

        public static long tickStartTime;

        public static int lastRemainTaskCount = 0;

        public static TaskBase Add(long resId, long depedResId, Action<CacheBase> OnLoaded, TaskType taskType, LoadType loadType = LoadType.Default)
        {
            if (inLoop)
            {
                Debugger.LogError("SAL: Error inloop add res task : resid =" + resId);
            }

            if (!isAsyncRun && taskType == TaskType.AssetBundleAsyncTask)
            {
                Debugger.LogError("SAL: Error. Sync load but add async ab task : resid =" + resId);
            }

            if (!tasks.ContainsKey(resId))
            {
                TaskBase newTask = null;
                switch (taskType)
                {
                    case TaskType.AssetTask:
                        if (!isAsyncRun)
                        {
                            newTask = new AssetTask(resId);
                        }
                        else if (isLimitTask)
                        {
                            if (loadType == LoadType.Async)
                            {
                                newTask = new AssetAsyncTask(resId);
                            }
                            else if (loadType == LoadType.Sync)
                            {
                                newTask = new AssetTask(resId);
                            }
                            else if (loadType == LoadType.Default)
                            {
                                AssetConfig cfg = ResCfgTools.GetAssetConfig(resId);
                                if (cfg.GetLogicType() == AssetLogicType.Effect || cfg.GetLogicType() == AssetLogicType.Actor)
                                {
                                    newTask = new AssetAsyncTask(resId);
                                }
                                else
                                {
                                    newTask = new AssetTask(resId);
                                }
                            }
                        }
                        else
                        {
                            newTask = new AssetTask(resId);
                        }
                        break;
                    case TaskType.AssetBundleTask:
                        newTask = new AbTask(resId);
                        break;
                    case TaskType.AssetBundleAsyncTask:
                        if (isAsyncRun)
                        {
                            newTask = new AsyncAbTask(resId);
                        }
                        else
                        {
                            newTask = new AbTask(resId);
                        }
                        break;
                    case TaskType.AssetBundleWWWTask:
                        if (isAsyncRun)
                        {
                            newTask = new WwwAbTask(resId);
                        }
                        else
                        {
                            newTask = new AbTask(resId);
                        }
                        break;
                    case TaskType.AssetFileAsyncTask:
                        newTask = isAsyncRun ? (TaskBase)new AsyncFileAbTask(resId) : new AbTask(resId);
                        break;
                }
                newTask.SetLoadType(loadType);
                newTask.SetAsync(isAsyncRun);
                newTask.AddNotify(depedResId, OnLoaded);
                tasks.Add(resId, newTask);
                return newTask;
            }
            else
            {
                // An existing task takes the current phase, and in the sync phase it is also
                // forced to LoadType.Sync.
                TaskBase task = tasks[resId];
                task.SetAsync(isAsyncRun);
                if (!isAsyncRun)
                {
                    task.SetLoadType(LoadType.Sync);
                }
                task.AddNotify(depedResId, OnLoaded);
                return task;
            }
        }

        public static void Tick()
        {
            // DateTime ticks are 100 ns each, so dividing by 10000 gives milliseconds, and
            // CheckTaskLimitPerFrame measures from this start.
            tickStartTime = System.DateTime.Now.Ticks / 10000;
            inLoop = true;
            foreach (KeyValuePair<long,TaskBase> kp in tasks)
            {
                if (!kp.Value.Check())
                {
                    continue;
                }

                if (finishedTasks.Contains(kp.Key))
                {
                    continue;
                }

                // In the sync phase only sync tasks run, and async tasks are skipped.
                if (!isAsyncRun && kp.Value.IsAsync() != isAsyncRun)
                {
                    continue;
                }

                // In the async phase a sync task is logged and switched to async before it runs.
                if (isAsyncRun && !kp.Value.IsAsync()) // must be async, but not ?
                {
                    Debugger.LogError(string.Format("SAL:In Async phase, sync task  {0} exists.", kp.Value.resId));
                    kp.Value.SetAsync(true);
                }

                bool result = kp.Value.Run();
                // The budget is checked after each Run, so at least one task runs per Tick even
                // when over budget.
                if (CheckTaskLimitPerFrame())
                {
                    break;
                }
            }
            inLoop = false;
            // Applies the removals queued during the loop, including those from CancelTask.
            for(int i=0;i<finishedTasks.Count;++i)
            {
                tasks.Remove(finishedTasks[i]);
            }
            finishedTasks.Clear();

            if (isAsyncRun)
            {
                // Example: 30 tasks remain after one Tick and 34 after the next, so the budget
                // rises from 20 to 21 ms. An empty list resets it to 20, and it never rises past
                // 50.
                if (tasks.Count == 0)
                {
                    TaskLimitTimePerFrame = 20;
                } else if (tasks.Count > lastRemainTaskCount && TaskLimitTimePerFrame < 50)
                {
                    TaskLimitTimePerFrame++;
                }
                lastRemainTaskCount = tasks.Count;
            }
        }

        public static void AddFinishedTask(long resId)
        {
            // A duplicate is logged and ignored, so the later removal happens once.
            if(!finishedTasks.Contains(resId))
            {
                finishedTasks.Add(resId);
            }
            else
            {
                Debugger.LogError("add resId many times");
            }
        }

        public static int GetFinishedTaskCount()
        {
            return finishedTasks.Count;
        }

        public static bool QueryAndAddCallback(long resId, long depedResId, Action<CacheBase> OnLoaded)
        {
            if (!tasks.ContainsKey(resId))
            {
                return false;
            }
            TaskBase task = tasks[resId];
            // Works like the reuse path of Add but never creates a task; false means none is
            // pending.
            task.SetAsync(isAsyncRun);
            task.AddNotify(depedResId, OnLoaded);
            return true;
        }


        public static bool SetTaskSync(long resId, bool isSync = true)
        {
            if (!tasks.ContainsKey(resId))
            {
                return false;
            }
            TaskBase task = tasks[resId];
            // isSync true makes the task synchronous, and an unknown id returns false.
            task.SetAsync(!isSync);
            return true;
        }
        

        public static bool CheckTaskLimitPerFrame()
        {
            // No budget applies outside the async phase or when limiting is off.
            if (!isAsyncRun)
            {
                return false;
            }

            if (!isLimitTask)
            {
                return false;
            }

            long tickCurrentTime = System.DateTime.Now.Ticks / 10000;
			if (tickCurrentTime - tickStartTime >= TaskLimitTimePerFrame)
            {
                return true;
            }
            return false;
        }

        public static TaskBase GetTask(long resId)
        {
            if (tasks.ContainsKey(resId))
            {
                return tasks[resId];
            }
            return null;
        }

        public static bool CancelTask(long resId,long depedResId)
        {
            if (!tasks.ContainsKey(resId))
            {
                return false;
            }

            TaskBase task = tasks[resId];
            // If the task refuses the cancel, it stays in place and nothing cascades.
            bool cancelSuccess = task.Cancel(depedResId);
            if (!cancelSuccess)
            {
                return false;
            }

            // During Tick the id is queued for removal instead, because the dictionary is being
            // enumerated.
            if (inLoop)
            {
                finishedTasks.Add(resId);
            } else
            {
                tasks.Remove(resId);
            }
            
            // Bundle tasks end here. Asset tasks go on to cancel their own bundle, their dependent
            // bundles and their dependent assets, each cancel tagged with this resId as the
            // dependent.
            if (task is AbTask)
            {
                return true;
            }
            AssetTask assetTask = task as AssetTask;
            if (assetTask == null)
            {
                return true;
            }
            var cfg = assetTask.assetConfig;
            CancelTask(cfg.GetAbResId(), resId);
            
            var dependAbs = cfg.GetDependAbs();
            if (dependAbs != null)
            {
                for (int i = 0; i < dependAbs.Length; i++)
                {
                    CancelTask(dependAbs[i].GetResId(), resId);
                }
            }

            var dependAssets = cfg.GetDependAssets();
            if (dependAssets != null)
            {
                for (int i = 0; i < dependAssets.Length; i++)
                {
                    CancelTask(dependAssets[i].GetResId(), resId);
                }
            }
            return true;

        }

        public static int GetTaskCount()
        {
            return tasks.Count;
        }
    }
}
