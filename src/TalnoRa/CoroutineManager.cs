using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TalnoRa
{
    /// <summary>
    /// A coroutine run by CoroutineManager. It waits on what its routine yields: a WWW or other
    /// yield instruction until it is done, an AsyncOperation until it is done, anything else for
    /// one tick.
    /// </summary>
    public class CoroutineTask
    {
        internal readonly IEnumerator routine;
        internal object waitFor;

        internal CoroutineTask(IEnumerator routine)
        {
            this.routine = routine;
        }

        public bool IsDone { get; internal set; }
    }

    /// <summary>
    /// Runs coroutines outside any MonoBehaviour. StartCoroutine only queues the routine; GameMain's
    /// Update ticks the manager, which steps each routine that is not waiting.
    /// </summary>
    public class CoroutineManager
    {
        private static CoroutineManager instance;

        public static CoroutineManager Instance
        {
            get { return instance ?? (instance = new CoroutineManager()); }
        }

        private readonly List<CoroutineTask> tasks = new List<CoroutineTask>();

        public CoroutineTask StartCoroutine(IEnumerator routine)
        {
            CoroutineTask task = new CoroutineTask(routine);
            tasks.Add(task);
            return task;
        }

        public void StopCoroutine(CoroutineTask task)
        {
            if (task == null)
            {
                return;
            }
            task.IsDone = true;
            tasks.Remove(task);
        }

        public void Tick(float deltaTime)
        {
            foreach (CoroutineTask task in tasks.ToArray())
            {
                if (task.IsDone || Waiting(task.waitFor))
                {
                    continue;
                }
                bool more;
                try
                {
                    more = task.routine.MoveNext();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                }
                if (!more)
                {
                    StopCoroutine(task);
                    continue;
                }
                task.waitFor = task.routine.Current;
            }
        }

        private static bool Waiting(object waitFor)
        {
            CustomYieldInstruction instruction = waitFor as CustomYieldInstruction;
            if (instruction != null)
            {
                return instruction.keepWaiting;
            }
            AsyncOperation operation = waitFor as AsyncOperation;
            if (operation != null)
            {
                return !operation.isDone;
            }
            CoroutineTask task = waitFor as CoroutineTask;
            return task != null && !task.IsDone;
        }
    }
}
