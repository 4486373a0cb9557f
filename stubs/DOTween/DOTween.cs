// Replaces the DOTween tweening library (namespaces DG.Tweening and DG.Tweening.Core) with the
// members the game calls: alpha tweens through a getter and a setter, transform moves, scales and paths,
// eases (named or a curve), OnComplete callbacks and Kill. Tweens really run: a hidden DOTweenComponent,
// created with the first tween, advances every active tween by Time.deltaTime each frame.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce
    }

    public enum PathType { Linear, CatmullRom }

    /// <summary>How a path tween turns its target; Ignore leaves the rotation alone.</summary>
    public enum PathMode { Ignore, Full3D, TopDown2D, Sideways2D }

    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }

    /// <summary>
    /// A running tween. Start values are read on the first update, so a tween chained from an
    /// OnComplete starts from where the previous one left its target.
    /// </summary>
    public abstract class Tween
    {
        internal readonly float duration;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        /// <summary>A custom ease; when set it replaces ease.</summary>
        internal AnimationCurve easeCurve;
        internal bool killed;
        internal TweenCallback onComplete;
        /// <summary>The object whose destruction ends the tween; null when there is none.</summary>
        internal UnityEngine.Object target;
        bool started;

        internal Tween(float duration) { this.duration = duration; }

        protected abstract void Begin();
        protected abstract void Apply(float easedPosition);

        /// <summary>Moves the tween on by dt; true once it has ended and fired OnComplete.</summary>
        internal bool Advance(float dt)
        {
            if (killed) return true;
            if (!started) { started = true; Begin(); }
            elapsed += dt;
            float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
            Apply(easeCurve != null ? easeCurve.Evaluate(t) : EaseCurve.Evaluate(ease, t));
            if (t < 1f) return false;
            if (onComplete != null) onComplete();
            return true;
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener(float duration) : base(duration) { }
    }

    sealed class ActionTweener : Tweener
    {
        readonly Action begin;
        readonly Action<float> apply;

        internal ActionTweener(float duration, Action begin, Action<float> apply) : base(duration)
        {
            this.begin = begin;
            this.apply = apply;
        }

        protected override void Begin() { begin(); }
        protected override void Apply(float easedPosition) { apply(easedPosition); }
    }

    public static class DOTween
    {
        /// <summary>Tweens the alpha of a colour to endValue; its other channels are kept as read each step.</summary>
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            float from = 0f;
            return DOTweenComponent.Add(new ActionTweener(duration, () => from = getter().a, p =>
            {
                Color c = getter();
                c.a = from + (endValue - from) * p;
                setter(c);
            }));
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = Vector3.zero;
            var tween = new ActionTweener(duration, () => from = target.position, p => target.position = from + (endValue - from) * p);
            tween.target = target;
            return DOTweenComponent.Add(tween);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = Vector3.one;
            var tween = new ActionTweener(duration, () => from = target.localScale, p => target.localScale = from + (endValue - from) * p);
            tween.target = target;
            return DOTweenComponent.Add(tween);
        }

        /// <summary>
        /// Moves the target at an even speed from where it stands through the waypoints, along
        /// straight lines or a Catmull-Rom curve. resolution is how many pieces each curved
        /// segment is measured in; gizmoColor only colours an editor drawing.
        /// </summary>
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            Path curve = null;
            var tween = new ActionTweener(duration, () =>
            {
                var points = new List<Vector3> { target.position };
                points.AddRange(path);
                curve = new Path(points, pathType, pathType == PathType.Linear ? 1 : Math.Max(1, resolution));
            }, p => target.position = curve.PointAt(p));
            tween.target = target;
            return DOTweenComponent.Add(tween);
        }
    }

    /// <summary>The UI shortcuts; the game names only the type.</summary>
    public static class ShortcutExtensions46 { }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween where it is; its OnComplete is not fired.</summary>
        public static void Kill(this Tween t, bool complete = false) { t.killed = true; }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>Sets the callback fired once when the tween reaches its end.</summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            t.easeCurve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            t.easeCurve = animCurve;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    /// <summary>A path through points, walked by the share of its length.</summary>
    sealed class Path
    {
        readonly List<Vector3> points;
        readonly PathType type;
        readonly float[] segmentLengths;
        readonly float length;

        internal Path(List<Vector3> points, PathType type, int resolution)
        {
            this.points = points;
            this.type = type;
            segmentLengths = new float[Math.Max(0, points.Count - 1)];
            for (int i = 0; i < segmentLengths.Length; i++)
            {
                Vector3 prev = points[i];
                for (int s = 1; s <= resolution; s++)
                {
                    Vector3 next = SegmentPoint(i, (float)s / resolution);
                    segmentLengths[i] += Vector3.Distance(prev, next);
                    prev = next;
                }
                length += segmentLengths[i];
            }
        }

        internal Vector3 PointAt(float position)
        {
            if (segmentLengths.Length == 0) return points[0];
            float distance = position * length;
            for (int i = 0; i < segmentLengths.Length; i++)
            {
                if (distance <= segmentLengths[i] || i == segmentLengths.Length - 1)
                    return SegmentPoint(i, segmentLengths[i] > 0f ? Mathf.Clamp01(distance / segmentLengths[i]) : 1f);
                distance -= segmentLengths[i];
            }
            return points[points.Count - 1];
        }

        Vector3 SegmentPoint(int i, float t)
        {
            Vector3 p1 = points[i], p2 = points[i + 1];
            if (type == PathType.Linear) return p1 + (p2 - p1) * t;
            Vector3 p0 = i > 0 ? points[i - 1] : p1;
            Vector3 p3 = i + 2 < points.Count ? points[i + 2] : p2;
            float t2 = t * t, t3 = t2 * t;
            return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2 + (3f * p1 - p0 - 3f * p2 + p3) * t3);
        }
    }

    /// <summary>The easing curves: each maps the time share 0..1 to the value share.</summary>
    static class EaseCurve
    {
        const float Back = 1.70158f, BackInOut = Back * 1.525f;

        internal static float Evaluate(Ease ease, float t)
        {
            const float pi = Mathf.PI;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * pi / 2f);
                case Ease.OutSine: return Mathf.Sin(t * pi / 2f);
                case Ease.InOutSine: return (1f - Mathf.Cos(pi * t)) / 2f;
                case Ease.InQuad: return In(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f) return t;
                    return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, 10f - 20f * t)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - (2f - 2f * t) * (2f - 2f * t)) + 1f) / 2f;
                case Ease.InElastic:
                    if (t <= 0f || t >= 1f) return t;
                    return -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((10f * t - 10.75f) * 2f * pi / 3f);
                case Ease.OutElastic:
                    if (t <= 0f || t >= 1f) return t;
                    return Mathf.Pow(2f, -10f * t) * Mathf.Sin((10f * t - 0.75f) * 2f * pi / 3f) + 1f;
                case Ease.InOutElastic:
                    if (t <= 0f || t >= 1f) return t;
                    float s = Mathf.Sin((20f * t - 11.125f) * 2f * pi / 4.5f);
                    return t < 0.5f ? -Mathf.Pow(2f, 20f * t - 10f) * s / 2f : Mathf.Pow(2f, 10f - 20f * t) * s / 2f + 1f;
                case Ease.InBack: return (Back + 1f) * t * t * t - Back * t * t;
                case Ease.OutBack: { float u = t - 1f; return 1f + (Back + 1f) * u * u * u + Back * u * u; }
                case Ease.InOutBack:
                {
                    float u = 2f * t;
                    if (t < 0.5f) return u * u * ((BackInOut + 1f) * u - BackInOut) / 2f;
                    u -= 2f;
                    return (u * u * ((BackInOut + 1f) * u + BackInOut) + 2f) / 2f;
                }
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - OutBounce(1f - 2f * t)) / 2f : (1f + OutBounce(2f * t - 1f)) / 2f;
                case Ease.OutQuad:
                default: return Out(t, 2);
            }
        }

        static float In(float t, int power) { return Mathf.Pow(t, power); }
        static float Out(float t, int power) { return 1f - Mathf.Pow(1f - t, power); }
        static float InOut(float t, int power)
        {
            return t < 0.5f ? Mathf.Pow(2f, power - 1) * Mathf.Pow(t, power) : 1f - Mathf.Pow(2f - 2f * t, power) / 2f;
        }

        static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>The hidden component that runs the tweens, made with the first tween.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static T Add<T>(T tween) where T : Tween
        {
            if (!instance)
            {
                var go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            instance.tweens.Add(tween);
            return tween;
        }

        /// <summary>
        /// Tweens made during this step (by an OnComplete) start moving next frame. A tween whose
        /// target was destroyed is dropped without its callback.
        /// </summary>
        void Update()
        {
            float dt = Time.deltaTime;
            foreach (Tween tween in tweens.ToArray())
            {
                if ((!ReferenceEquals(tween.target, null) && !tween.target) || tween.Advance(dt))
                    tweens.Remove(tween);
            }
        }
    }
}
