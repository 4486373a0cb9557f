// Replaces the missing parts of the Loom threading library, whose remaining files stand in
// src/Garvavik: the main-thread queue pumped by MainThreadDispatchHelper, single worker threads and
// a small thread-pool scheduler. Written from its callers.
using System;
using System.Collections.Generic;
using System.Threading;
using Garvavik.Threading;
using Garvavik.Threading.Internal;
using UnityEngine;

/// <summary>Entry points, reachable without a using as the callers expect.</summary>
public static class Loom
{
    public static void DispatchToMainThread(ThreadDispatchDelegate dispatchCall, bool waitForExecution = false, bool safeMode = true)
    {
        MainThreadDispatcher.DispatchToMainThread(dispatchCall, waitForExecution, safeMode);
    }

    public static Thread StartSingleThread(ThreadStart targetMethod, System.Threading.ThreadPriority priority = System.Threading.ThreadPriority.Normal, bool autoStartThread = true)
    {
        return StartSingleThread(o => targetMethod(), null, priority, autoStartThread);
    }

    /// <summary>An exception that ends the thread is logged, as a Unity player does, and the program goes on.</summary>
    public static Thread StartSingleThread(ParameterizedThreadStart targetMethod, object argument, System.Threading.ThreadPriority priority = System.Threading.ThreadPriority.Normal, bool autoStartThread = true)
    {
        MainThreadDispatcher.Init();
        var thread = new Thread(o => { try { targetMethod(o); } catch (Exception e) when (!(e is ThreadAbortException)) { Debug.LogException(e); } })
            { Priority = priority, IsBackground = true };
        if (autoStartThread) thread.Start(argument);
        return thread;
    }

    public static ThreadPoolScheduler CreateThreadPoolScheduler()
    {
        MainThreadDispatcher.Init();
        return new ThreadPoolScheduler();
    }
}

namespace Garvavik.Threading.Internal
{
    /// <summary>The queue of calls for Unity's main thread, run by MainThreadDispatchHelper.</summary>
    public static class MainThreadDispatcher
    {
        class Call { public ThreadDispatchDelegate action; public bool safeMode; public ManualResetEvent done; }

        static readonly Queue<Call> queue = new Queue<Call>();
        static GameObject helper;
        public static int currentFrame;

        /// <summary>Creates the helper object that pumps the queue, once: the first call comes from the main thread.</summary>
        public static void Init()
        {
            if (helper) return;
            MainThreadWatchdog.Init();
            helper = new GameObject("MainThreadDispatcher");
            UnityEngine.Object.DontDestroyOnLoad(helper);
            helper.AddComponent<MainThreadDispatchHelper>();
        }

        public static void DispatchToMainThread(ThreadDispatchDelegate action, bool waitForExecution, bool safeMode)
        {
            Init();
            if (MainThreadWatchdog.CheckIfMainThread())
            {
                Run(action, safeMode);
                return;
            }
            var call = new Call { action = action, safeMode = safeMode, done = waitForExecution ? new ManualResetEvent(false) : null };
            lock (queue) queue.Enqueue(call);
            if (call.done != null) call.done.WaitOne();
        }

        /// <summary>Runs every queued call; MainThreadDispatchHelper calls it every few milliseconds.</summary>
        public static void Update()
        {
            while (true)
            {
                Call call;
                lock (queue)
                {
                    if (queue.Count == 0) return;
                    call = queue.Dequeue();
                }
                Run(call.action, call.safeMode);
                if (call.done != null) call.done.Set();
            }
        }

        static void Run(ThreadDispatchDelegate action, bool safeMode)
        {
            if (!safeMode) { action(); return; }
            try { action(); }
            catch (Exception e) { Debug.LogError("MainThreadDispatcher: " + e); }
        }
    }

    /// <summary>Records that the engine is running; workers may ask it.</summary>
    public static class UnityActivityWatchdog
    {
        public static bool isActive { get; private set; }
        public static void Init() { isActive = true; }
    }

    /// <summary>One package of a workload: the items from startIndex to endIndex, run by one executor.</summary>
    public class ThreadWorkDistribution<T> : IThreadWorkerObject
    {
        public int ID;
        readonly T[] workLoad;
        readonly int startIndex, endIndex;
        readonly object extraArgument;
        readonly Action<T, int> run;
        volatile bool aborted;

        ThreadWorkDistribution(T[] workLoad, object extraArgument, int startIndex, int endIndex, Action<T, int> run)
        {
            this.workLoad = workLoad;
            this.extraArgument = extraArgument;
            this.startIndex = startIndex;
            this.endIndex = endIndex;
            this.run = run;
        }
        public ThreadWorkDistribution(ThreadWorkloadExecutor<T> executor, T[] workLoad, int startIndex, int endIndex)
            : this(workLoad, null, startIndex, endIndex, (w, i) => executor(w)) { }
        public ThreadWorkDistribution(ThreadWorkloadExecutorIndexed<T> executor, T[] workLoad, int startIndex, int endIndex)
            : this(workLoad, null, startIndex, endIndex, (w, i) => executor(w, i)) { }
        public ThreadWorkDistribution(ThreadWorkloadExecutorArg<T> executor, T[] workLoad, object extraArgument, int startIndex, int endIndex)
            : this(workLoad, extraArgument, startIndex, endIndex, null)
        {
            run = (w, i) => executor(w, this.extraArgument);
        }
        public ThreadWorkDistribution(ThreadWorkloadExecutorArgIndexed<T> executor, T[] workLoad, object extraArgument, int startIndex, int endIndex)
            : this(workLoad, extraArgument, startIndex, endIndex, null)
        {
            run = (w, i) => executor(w, i, this.extraArgument);
        }

        public int firstIndex { get { return startIndex; } }
        public int lastIndex { get { return endIndex - 1; } }

        public void ExecuteThreadedWork()
        {
            for (int i = startIndex; i < endIndex && !aborted; i++) run(workLoad[i], i);
        }

        public void AbortThreadedWork() { aborted = true; }
    }

    /// <summary>Bubbles the scheduler's events up to the workload's callbacks.</summary>
    public class ThreadWorkDistributionSession<T>
    {
        public T[] workLoad;
        public MultithreadedWorkloadComplete<T> onComplete;
        public MultithreadedWorkloadPackageComplete<T> onPackageComplete;
        public ThreadWorkDistribution<T>[] packages;

        public void onCompleteBubble(IThreadWorkerObject[] finishedObjects)
        {
            if (onComplete != null) onComplete(workLoad);
        }

        public void onPackageCompleteBubble(IThreadWorkerObject finishedObject)
        {
            var package = (ThreadWorkDistribution<T>)finishedObject;
            if (onPackageComplete != null) onPackageComplete(workLoad, package.firstIndex, package.lastIndex);
        }
    }

    /// <summary>Runs worker objects on up to maxThreads threads; completion events arrive on the main thread.</summary>
    public class ThreadPoolScheduler
    {
        int pending;
        public bool isBusy { get { return pending > 0; } }

        public void StartASyncThreads(IThreadWorkerObject[] workerObjects, ThreadPoolSchedulerEvent onComplete, ThreadedWorkCompleteEvent onPackageComplete, int maxThreads, bool safeMode = true)
        {
            pending = workerObjects.Length;
            var next = 0;
            ThreadStart worker = () =>
            {
                while (true)
                {
                    int index = Interlocked.Increment(ref next) - 1;
                    if (index >= workerObjects.Length) return;
                    IThreadWorkerObject work = workerObjects[index];
                    try { work.ExecuteThreadedWork(); }
                    catch (Exception e) { if (!safeMode) throw; Debug.LogError(e); }
                    MainThreadDispatcher.DispatchToMainThread(() =>
                    {
                        if (onPackageComplete != null) onPackageComplete(work);
                        if (--pending == 0 && onComplete != null) onComplete(workerObjects);
                    }, false, safeMode);
                }
            };
            for (int i = 0; i < Math.Max(1, Math.Min(maxThreads, workerObjects.Length)); i++)
                new Thread(worker) { IsBackground = true }.Start();
        }
    }
}
