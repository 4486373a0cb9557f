/*
 * Runs a main-thread pump and splits array workloads across a thread-pool scheduler.
 * MainThreadDispatchHelper, a MonoBehaviour, records the main thread through the watchdogs in
 * Awake, publishes the frame number in each Update and calls MainThreadDispatcher.Update on a
 * repeating timer. MainThreadWatchdog keeps the first accepted thread in a static field for later
 * identity checks. MultithreadedWorkloadHelper cuts the array into contiguous packages and wraps
 * them in a session that holds the caller's callbacks. It then hands both to the scheduler and
 * returns that scheduler.
 */
using Garvavik.Threading.Internal;
using System;
using System.Threading;
using UnityEngine;

namespace Garvavik.Threading.Internal
{
    public class MainThreadDispatchHelper : MonoBehaviour
    {
        /// <summary>
        /// 0.005 seconds, used as both the first delay and the repeat interval of the dispatcher
        /// timer.
        /// </summary>
        private float WaitForSecondsTime = 1f / 200f;
        void Awake()
        {
            MainThreadWatchdog.Init();
            UnityActivityWatchdog.Init();
            // InvokeRepeating finds the method by its string name, so renaming
            // UpdateMainThreadDispatcher breaks this call.
            InvokeRepeating("UpdateMainThreadDispatcher", WaitForSecondsTime, WaitForSecondsTime);
        }

        void Update()
        {
            MainThreadDispatcher.currentFrame = Time.frameCount;
        }

        void UpdateMainThreadDispatcher()
        {
            MainThreadDispatcher.Update();
        }
    }
    public class MainThreadWatchdog
    {
        private static Thread mainThread = null;

        public static void Init()
        {
            if (mainThread == null)
            {
                Thread currentThread = Thread.CurrentThread;
                // A thread counts as a worker if it is MTA, has a managed id above 1 or belongs to
                // the pool. In that case the field stays null, so a later call from the main
                // thread can still set it.
                if (currentThread.GetApartmentState() == ApartmentState.MTA || currentThread.ManagedThreadId > 1 || currentThread.IsThreadPoolThread)
                {
                    Debug.Log("Trying to Init a WorkerThread as the MainThread! ");
                }
                else
                {
                    mainThread = currentThread;
                }
            }
        }

        public static bool CheckIfMainThread()
        {
            Init();
            // If no thread was ever accepted, mainThread is null and this returns false for every
            // thread.
            return Thread.CurrentThread == mainThread;
        }
    }

    public static class MultithreadedWorkloadHelper
    {
        public static ThreadPoolScheduler StartMultithreadedWorkloadExecution<D, T>(D executor, T[] workLoad, object extraArgument, MultithreadedWorkloadComplete<T> onComplete, MultithreadedWorkloadPackageComplete<T> onPackageComplete, int maxThreads = -1, ThreadPoolScheduler scheduler = null, bool safeMode = true)
        {

            if (scheduler == null)
            {
                scheduler = Loom.CreateThreadPoolScheduler();
            }
            else
            {
                if (scheduler.isBusy)
                {
                    Debug.LogError("Provided Scheduler stil busy!!!");
                }
            }

            if (maxThreads <= 0)
            {
                // Defaults to one fewer than the processor count but at least one, so 8 cores give
                // 7.
                maxThreads = Mathf.Max(SystemInfo.processorCount - 1, 1);
            }

            int multithreadingMultiplier = 1;

            if (maxThreads > 1)
            {
                multithreadingMultiplier = 2;
            }

            // With more than one thread there are twice as many packages as threads, but never
            // more than items. For 10 items and maxThreads 2, packagesMax = 4 and itemsPerPackage
            // = ceil(2.5) = 3, so the ranges are [0,3), [3,6), [6,9) and [9,10).
            int packagesMax = Mathf.Min(maxThreads * multithreadingMultiplier, workLoad.Length);
            int itemsPerPackage = (int)Mathf.Ceil((float)workLoad.Length / (float)packagesMax);
            ThreadWorkDistribution<T>[] distribution = new ThreadWorkDistribution<T>[packagesMax];

            Type T1 = typeof(D);
            int start = 0;
            int count;
            for (int i = 0; i < packagesMax; i++)
            {
                count = Mathf.Min(workLoad.Length - start, itemsPerPackage);

                // The exact type of D picks which ThreadWorkDistribution constructor wraps the
                // executor. Only the Arg variants receive extraArgument.
                if (T1 == typeof(ThreadWorkloadExecutor<T>))
                {
                    distribution[i] = new ThreadWorkDistribution<T>((object)executor as ThreadWorkloadExecutor<T>, workLoad, start, start + count);
                }
                else if (T1 == typeof(ThreadWorkloadExecutorIndexed<T>))
                {
                    distribution[i] = new ThreadWorkDistribution<T>((object)executor as ThreadWorkloadExecutorIndexed<T>, workLoad, start, start + count);
                }
                else if (T1 == typeof(ThreadWorkloadExecutorArg<T>))
                {
                    distribution[i] = new ThreadWorkDistribution<T>((object)executor as ThreadWorkloadExecutorArg<T>, workLoad, extraArgument, start, start + count);
                }
                else if (T1 == typeof(ThreadWorkloadExecutorArgIndexed<T>))
                {
                    distribution[i] = new ThreadWorkDistribution<T>((object)executor as ThreadWorkloadExecutorArgIndexed<T>, workLoad, extraArgument, start, start + count);
                }
                distribution[i].ID = i;
                start = start + itemsPerPackage;
            }

            ThreadWorkDistributionSession<T> session = new ThreadWorkDistributionSession<T>();
            session.workLoad = workLoad;
            session.onComplete = onComplete;
            session.onPackageComplete = onPackageComplete;
            session.packages = distribution;

            // The session's bubble methods are passed as the callbacks, so completion reaches
            // onComplete and onPackageComplete through the session that holds the workload and the
            // packages.
            scheduler.StartASyncThreads(distribution, session.onCompleteBubble, session.onPackageCompleteBubble, maxThreads, safeMode);

            return scheduler;
        }
    }
}
