// Stands in for the Unity engine's player loop: lifecycle calls, coroutines, Invoke, Time and
// deferred Destroy. The host example and the tests call EngineLoop.RunFrame to run one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps static lists of live behaviours, coroutines, Invoke entries and objects awaiting
    /// destruction; the component and activation hooks fill these lists, and RunFrame drains them
    /// in a fixed order. Lifecycle methods are found by reflection and called by name. An
    /// IEnumerator returned by such a method starts a coroutine that steps at once, then steps
    /// again on each later frame once its yield is ready.
    /// </summary>
    public static class EngineLoop
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> delayedDestroys = new List<KeyValuePair<float, Object>>();
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly Queue<Action> posted = new Queue<Action>();

        /// <summary>Queues an action for the main thread, run at the start of the next frame (thread-safe).</summary>
        public static void Post(Action action) { lock (posted) posted.Enqueue(action); }

        class InvokeEntry { public MonoBehaviour owner; public string method; public float at; public float repeat; }

        /// <summary>Runs one frame: Start, Update, coroutines, Invoke, LateUpdate, UI meshes, end of frame, Destroy.</summary>
        public static void RunFrame(float deltaTime = 1f / 30f)
        {
            Time.Advance(deltaTime);
            while (true)
            {
                Action action;
                lock (posted) { if (posted.Count == 0) break; action = posted.Dequeue(); }
                try { action(); } catch (Exception e) { Debug.LogException(e); }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Call(b, "Start"); }
            // Physics steps once per frame by the whole deltaTime, and FixedUpdate runs once after
            // it, unlike Unity, which runs zero or more fixed steps of fixedDeltaTime each frame.
            Physics.Simulate(Time.deltaTime);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update");
            StepCoroutines(false);
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (Time.time < e.at || !invokes.Contains(e)) continue;
                if (e.repeat > 0f) e.at += e.repeat; else invokes.Remove(e);
                if (!e.owner.destroyed) CallMessage(e.owner, e.method, null);
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "LateUpdate");
            UI.Graphic.RebuildDirty();
            GUI.labels.Clear();
            // OnGUI runs once per frame here, unlike Unity, which can call it several times a
            // frame, once per GUI event.
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "OnGUI");
            StepCoroutines(true);
            foreach (var d in delayedDestroys.ToArray())
                if (Time.time >= d.Key) { delayedDestroys.Remove(d); destroyQueue.Add(d.Value); }
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (o) o.DestroyNow();
            }
        }

        /// <summary>Ends the player: OnApplicationQuit on every behaviour, then every object is destroyed.</summary>
        public static void Quit()
        {
            Application.Quit();
            foreach (MonoBehaviour b in behaviours.ToArray()) if (!b.destroyed) Call(b, "OnApplicationQuit");
            Reset();
        }

        /// <summary>Destroys every object and clears the loop, as a new scene would.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToArray()) if (go && go.transform.parent == null) go.DestroyNow();
            behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); delayedDestroys.Clear();
        }

        internal static void DestroyAtEndOfFrame(Object o) { if (!destroyQueue.Contains(o)) destroyQueue.Add(o); }
        internal static void DestroyLater(Object o, float at) { delayedDestroys.Add(new KeyValuePair<float, Object>(at, o)); }

        internal static void Added(Component c)
        {
            var m = c as MonoBehaviour;
            if (m == null || c.gameObject.isAsset) return;
            behaviours.Add(m);
            if (!c.gameObject.activeInHierarchy) return;
            m.awoken = true;
            Call(m, "Awake");
            if (m.isActiveAndEnabled && !m.destroyed) Call(m, "OnEnable");
        }

        internal static void Removed(Component c)
        {
            var m = c as MonoBehaviour;
            if (m == null) return;
            behaviours.Remove(m);
            StopCoroutines(m, x => true);
            invokes.RemoveAll(e => e.owner == m);
        }

        internal static HashSet<Behaviour> ActiveBehaviours(GameObject go)
        {
            var set = new HashSet<Behaviour>();
            foreach (Behaviour b in go.GetComponentsInChildren<Behaviour>(true))
                if (b.isActiveAndEnabled && (!(b is MonoBehaviour) || ((MonoBehaviour)b).awoken)) set.Add(b);
            return set;
        }

        internal static void ActivationChanged(GameObject go, HashSet<Behaviour> before)
        {
            foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (m.destroyed || !m.gameObject.activeInHierarchy) continue;
                if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
                if (m.isActiveAndEnabled && !before.Contains(m)) Call(m, "OnEnable");
            }
            foreach (Behaviour b in before)
            {
                if (b.destroyed || b.isActiveAndEnabled) continue;
                Call(b, "OnDisable");
                if (b is MonoBehaviour m && !m.gameObject.activeInHierarchy) StopCoroutines(m, x => true);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Any | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args) return m;
            return null;
        }

        internal static void Call(Component c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m != null) Invoke(c, m, null);
        }

        /// <summary>Calls a message method with no argument or one; true when the receiver has it.</summary>
        internal static bool CallMessage(Component c, string name, object value)
        {
            MethodInfo m = value == null ? FindMethod(c.GetType(), name, 0) : null;
            if (m == null) m = FindMethod(c.GetType(), name, 1);
            if (m == null) return false;
            Invoke(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }

        static void Invoke(Component c, MethodInfo m, object[] args)
        {
            try
            {
                object result = m.Invoke(c, args);
                if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine, m.Name);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            if (routine == null) { co.done = true; return co; }
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner == (object)owner && match(co)) { co.done = true; coroutines.Remove(co); }
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || (co.waitFor is WaitForEndOfFrame) != endOfFrame) continue;
                if (co.owner.destroyed) { co.done = true; coroutines.Remove(co); continue; }
                if (co.startedFrame == Time.frameCount && !(co.waitFor is WaitForEndOfFrame)) continue;
                if (!Ready(co.waitFor)) continue;
                Step(co);
            }
        }

        static bool Ready(object wait)
        {
            switch (wait)
            {
                case null: return true;
                case WaitForSeconds w: return Time.time >= w.until;
                case WaitForSecondsRealtime r: return Time.realtimeSinceStartup >= r.until;
                case Coroutine c: return c.done;
                case AsyncOperation a: return a.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return true;
            }
        }

        static void Step(Coroutine co)
        {
            co.startedFrame = Time.frameCount;
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; coroutines.Remove(co); return; }
            }
            catch (Exception e)
            {
                co.done = true;
                coroutines.Remove(co);
                Debug.LogException(e);
                return;
            }
            object current = co.routine.Current;
            if (current is WaitForSeconds w) w.until = Time.time + w.seconds;
            if (current is WaitForSecondsRealtime r) r.until = Time.realtimeSinceStartup + r.seconds;
            if (current is IEnumerator nested) current = StartCoroutine(co.owner, nested, null);
            co.waitFor = current;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + delay, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method) { invokes.RemoveAll(e => e.owner == owner && (method == null || e.method == method)); }
        internal static bool IsInvoking(MonoBehaviour owner, string method) { return invokes.Any(e => e.owner == owner && (method == null || e.method == method)); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal object waitFor;
        internal bool done;
        internal int startedFrame;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds, until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        internal float seconds, until;
        public WaitForSecondsRealtime(float time) { seconds = time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// Ready treats this yield as ready at once, so the coroutine resumes in the next frame's
    /// Update pass, unlike Unity, which resumes it after FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }

    public class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; } = true;
        public virtual float progress { get { return isDone ? 1f : 0f; } }
        public int priority { get; set; }
        /// <summary>
        /// Setting this to false changes nothing here, unlike Unity, where it holds a scene load at
        /// 0.9 progress until it is set back to true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }

    public static partial class Time
    {
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// smoothDeltaTime, timeSinceLevelLoad and fixedTime only mirror deltaTime or time here,
        /// unlike Unity, which smooths the step, restarts the level clock when a scene loads and
        /// tracks fixed steps separately.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeSinceLevelLoad { get { return time; } }
        public static float fixedTime { get { return time; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static int captureFramerate { get; set; }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            // The step is neither capped by maximumDeltaTime nor fixed by captureFramerate, unlike
            // Unity, which limits deltaTime and advances by one capture interval per frame when a
            // capture rate is set.
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
    }
}
