// Stands in for the Unity engine's animation: curves that evaluate for real, clips, controllers,
// and an Animator whose triggers are stored and whose played state advances with game time.
// Nothing is posed or drawn.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The curves are evaluated for real, while the Animator has no state machine. Each layer keeps
    /// a current state and at most one next state, named by hash. These states advance only when a
    /// query, Play or CrossFade calls Sync, which adds the game time passed since the last Sync.
    /// Triggers and floats are only stored, and nothing is posed or drawn.
    /// </summary>
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        readonly List<Keyframe> list = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys
        {
            get { return list.ToArray(); }
            set { list.Clear(); if (value != null) list.AddRange(value); list.Sort((a, b) => a.time.CompareTo(b.time)); }
        }
        public int length { get { return list.Count; } }
        public Keyframe this[int index] { get { return list[index]; } }

        /// <summary>Hermite interpolation between the keys around time, with their tangents; clamped outside them.</summary>
        public float Evaluate(float time)
        {
            if (list.Count == 0) return 0f;
            if (time <= list[0].time) return list[0].value;
            if (time >= list[list.Count - 1].time) return list[list.Count - 1].value;
            int i = 1;
            while (list[i].time < time) i++;
            Keyframe k0 = list[i - 1], k1 = list[i];
            float dt = k1.time - k0.time;
            if (dt <= 0f) return k1.value;
            if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent)) return k0.value;
            float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
            float m0 = k0.outTangent * dt, m1 = k1.inTangent * dt;
            return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * m0 + (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * m1;
        }
    }

    public class AnimationClip : Object
    {
        /// <summary>
        /// Settable here, with a default of 1 second; Unity's AnimationClip.length is read-only and
        /// comes from the clip's data.
        /// </summary>
        public float length { get; set; } = 1f;
    }

    public class RuntimeAnimatorController : Object
    {
        readonly AnimationClip[] clips;
        public RuntimeAnimatorController(params AnimationClip[] clips) { this.clips = clips ?? new AnimationClip[0]; }
        public virtual AnimationClip[] animationClips { get { return (AnimationClip[])clips.Clone(); } }
    }

    /// <summary>
    /// No members of its own, and its implicit constructor passes no clips, so animationClips is
    /// empty. Unity's override controller instead gives the clips of the controller it overrides.
    /// </summary>
    public class AnimatorOverrideController : RuntimeAnimatorController { }

    public struct AnimatorStateInfo
    {
        public int shortNameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
    }

    /// <summary>
    /// Each state is named for the controller's clip of that name (the first clip is the default
    /// state); its time runs with Time.time while the Animator is active and enabled.
    /// </summary>
    public class Animator : Behaviour
    {
        class State { public int hash; public float time; }
        class Layer { public State current, next; public float fadeElapsed, fadeDuration; }
        class Runtime
        {
            public readonly Dictionary<int, bool> triggers = new Dictionary<int, bool>();
            public readonly Dictionary<int, float> floats = new Dictionary<int, float>();
            public readonly Dictionary<int, Layer> layers = new Dictionary<int, Layer>();
            public float lastSync = Time.time;
        }

        // Kept out of the fields so that an instantiated copy starts afresh, as in Unity.
        static readonly ConditionalWeakTable<Animator, Runtime> runtimes = new ConditionalWeakTable<Animator, Runtime>();
        RuntimeAnimatorController controller;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set { controller = value; runtimes.Remove(this); }
        }

        /// <summary>The CRC-32 of the name's UTF-8 bytes.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        Runtime Data { get { return runtimes.GetValue(this, a => new Runtime()); } }

        /// <summary>
        /// No transition reads or consumes a trigger here, so it stays true until ResetTrigger. In
        /// Unity, a transition that uses a trigger clears it.
        /// </summary>
        public void SetTrigger(string name) { Data.triggers[StringToHash(name)] = true; }
        public void ResetTrigger(string name) { Data.triggers[StringToHash(name)] = false; }
        public bool GetBool(string name) { bool v; return Data.triggers.TryGetValue(StringToHash(name), out v) && v; }
        public void SetFloat(string name, float value) { Data.floats[StringToHash(name)] = value; }

        Layer GetLayer(int layer)
        {
            if (layer < 0) layer = 0;
            Layer l;
            if (Data.layers.TryGetValue(layer, out l)) return l;
            l = new Layer();
            AnimationClip[] clips = controller != null ? controller.animationClips : new AnimationClip[0];
            if (layer == 0 && clips.Length > 0 && clips[0] != null) l.current = new State { hash = StringToHash(clips[0].name) };
            Data.layers[layer] = l;
            return l;
        }

        AnimationClip ClipOf(State s)
        {
            if (controller == null || s == null) return null;
            foreach (AnimationClip c in controller.animationClips) if (c != null && StringToHash(c.name) == s.hash) return c;
            return null;
        }
        float LengthOf(State s) { AnimationClip c = ClipOf(s); return c != null && c.length > 0f ? c.length : 1f; }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Sync();
            Layer l = GetLayer(layer);
            int hash = StringToHash(stateName);
            if (l.current != null && l.current.hash == hash && l.next == null && float.IsNegativeInfinity(normalizedTime)) return;
            var s = new State { hash = hash };
            if (!float.IsNegativeInfinity(normalizedTime)) s.time = normalizedTime * LengthOf(s);
            l.current = s;
            l.next = null;
        }

        /// <summary>Blends into the state over a duration given in lengths of the current state.</summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Sync();
            Layer l = GetLayer(layer);
            float duration = normalizedTransitionDuration * LengthOf(l.current);
            if (l.current == null || duration <= 0f) { Play(stateName, layer, float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime); return; }
            var s = new State { hash = StringToHash(stateName) };
            if (!float.IsNegativeInfinity(normalizedTime)) s.time = normalizedTime * LengthOf(s);
            l.next = s;
            l.fadeElapsed = 0f;
            l.fadeDuration = duration;
        }

        public bool IsInTransition(int layerIndex) { Sync(); return GetLayer(layerIndex).next != null; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { Sync(); return Info(GetLayer(layerIndex).current); }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { Sync(); return Info(GetLayer(layerIndex).next); }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            Sync();
            AnimationClip c = ClipOf(GetLayer(layerIndex).current);
            return c == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = c } };
        }

        AnimatorStateInfo Info(State s)
        {
            return s == null ? new AnimatorStateInfo() : new AnimatorStateInfo { shortNameHash = s.hash, normalizedTime = s.time / LengthOf(s) };
        }

        /// <summary>Brings the states up to the current game time; the time passes only while active.</summary>
        void Sync()
        {
            Runtime r = Data;
            float dt = Time.time - r.lastSync;
            r.lastSync = Time.time;
            if (dt <= 0f || !isActiveAndEnabled) return;
            foreach (Layer l in r.layers.Values)
            {
                if (l.current != null) l.current.time += dt;
                if (l.next == null) continue;
                l.next.time += dt;
                l.fadeElapsed += dt;
                if (l.fadeElapsed >= l.fadeDuration) { l.current = l.next; l.next = null; }
            }
        }
    }

    /// <summary>
    /// Empty here: Unity's legacy Animation component plays and queues clips, and this class has
    /// none of those members.
    /// </summary>
    public class Animation : Behaviour { }
}
