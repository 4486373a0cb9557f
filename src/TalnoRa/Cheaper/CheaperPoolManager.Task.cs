/*
 * Queues instance requests and later delivers each one from its pool. AddOneTask reserves a
 * reference on the pool and enqueues the path with the callback. ProcessOneTask takes an instance,
 * swaps the reservation for the real use and registers the instance in usingObjects before
 * invoking the callback. ProcessByTime drains the queue under a per-frame time budget that grows
 * while the backlog grows. It returns early to resume next frame and resets its tuning once the
 * queue empties. ProcessDircetly drains the queue in one pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace TalnoRa.Cheaper
{
    /// <summary>
    /// 为了游戏流畅度，对反复拿池子中的实例做了优化，比如Battle开场，会瞬间拿20个子弹的实例，
    /// 在循环中每批checkStopCount个检查一次耗时，超时则留到下一帧继续执行
    /// </summary>
    public partial class CheaperPoolManager
    {
        /// <summary>
        /// Seconds of continuous backlog after which ProcessByTime logs an error.
        /// </summary>
        private static float heapTaskMaxTime = 1f;
        /// <summary>
        /// A negative value means no backlog is currently being timed.
        /// </summary>
        private float startHeapTaskTime = -1f;
        private float currentMaxTimePerFrame;
        private int remainTaskCountLastFrame;
        private Queue<TaskData> allTasks = new Queue<TaskData>();

        private void ProcessOneTask(TaskData taskData)
        {
            if (taskData.PoolKey == null)
            {
                Debugger.LogError("池子的Key是Null!!!!");
                return;
            }

            CheaperPool pool = null;
            if (pools.TryGetValue(taskData.PoolKey, out pool))
            {
                Object item = pool.GetOne();
                // GetOne already counted this instance, so the reservation made by AddOneTask is
                // released to keep one count per task.
                pool.RemoveRefCount();

                if (item == null)
                {
                    Debugger.LogError("拿到的实例是Null!!!!");
                    return;
                }

                // Recording the path lets Recycle find the owning pool for this instance.
                usingObjects.Add(item, pool.path);
                taskData.Callback(item);
            }
            else
            {
                Debugger.LogError("池子怎么销毁了?!!!!!!不可能啊");
            }
        }

        private void AddOneTask(CheaperPool pool, Action<Object> callback)
        {
            pool.AddRefCount();
            allTasks.Enqueue(new TaskData(pool.path, callback));
        }

        /// <summary>
        /// Drains every queued task in the current tick.
        /// </summary>
        private void ProcessAllTask()
        {
            ProcessDircetly();
        }

        private void ProcessByTime()
        {
            float startTime = Time.realtimeSinceStartup;
            int count = 0;
            while (allTasks.Count > 0)
            {
                ProcessOneTask(allTasks.Dequeue());
                count++;
                // Time is checked only after every checkStopCount tasks. With 4, the checks come
                // after the 4th, 8th and later tasks, so up to three tasks may run past the
                // budget.
                if (count % checkStopCount == 0 && Time.realtimeSinceStartup - startTime > currentMaxTimePerFrame)
                {
                    // A queue longer than at the last stop raises the budget by one step, up to
                    // finalMaxTimePerFrame.
                    if (allTasks.Count > remainTaskCountLastFrame && currentMaxTimePerFrame < finalMaxTimePerFrame)
                    {
                        currentMaxTimePerFrame += increaseTimePerFrame;
                    }

                    remainTaskCountLastFrame = allTasks.Count;

                    // The first stop only starts the backlog clock and yields to the next frame.
                    if (startHeapTaskTime < 0)
                    {
                        startHeapTaskTime = Time.realtimeSinceStartup;
                        return;
                    }

                    if (Time.realtimeSinceStartup - startHeapTaskTime > heapTaskMaxTime)
                    {//堆积太久的任务需要打印
                        Debugger.LogError("实例化任务已经连续发生堆积超过{0}秒了!!!!", heapTaskMaxTime);
                        startHeapTaskTime = Time.realtimeSinceStartup;
                    }
                    return;
                }
            }

            // An emptied queue restores the initial budget and clears the backlog tracking.
            currentMaxTimePerFrame = initMaxTimePerFrame;
            remainTaskCountLastFrame = 0;
            startHeapTaskTime = -1;
        }

        private void ProcessDircetly() {
            while (allTasks.Count > 0) {
                ProcessOneTask(allTasks.Dequeue());
            }

            startHeapTaskTime = -1;
        }


    }
}
