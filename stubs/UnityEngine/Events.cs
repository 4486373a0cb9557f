// Stands in for the Unity engine: UnityAction and UnityEvent. Invoke really calls the persistent
// calls a prefab lists, then the listeners added from code, in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    public abstract class UnityEventBase
    {
        readonly List<Delegate> listeners = new List<Delegate>();
        internal readonly List<UnityAction> persistentCalls = new List<UnityAction>();

        protected void Add(Delegate call) { if (call != null) listeners.Add(call); }
        protected void Remove(Delegate call) { listeners.Remove(call); }
        /// <summary>A copy, so a listener may add or remove listeners while the event runs.</summary>
        protected Delegate[] Listeners() { return listeners.ToArray(); }
        protected void InvokePersistent() { foreach (UnityAction a in persistentCalls) a(); }
        public void RemoveAllListeners() { listeners.Clear(); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { InvokePersistent(); foreach (UnityAction a in Listeners()) a(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { InvokePersistent(); foreach (UnityAction<T0> a in Listeners()) a(arg0); }
    }
}
