// Stand-in for DOTween (Demigiant): tweens run with the frame loop (a hidden DontDestroyOnLoad GameObject
// advances every active tween by Time.deltaTime each Update), interpolate their targets and call their callbacks.
// Eases: Linear, Sine, Quad, Cubic, Quart, Quint (In/Out/InOut); every other ease runs linear.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> getter; readonly DOSetter<T> setter; readonly Func<T, T, float, T> lerp;
        public T startValue, endValue;
        bool hasStart;

        internal TweenerCore(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            this.target = target; this.getter = getter; this.setter = setter; this.endValue = endValue; this.duration = duration; this.lerp = lerp;
            DOTween.Add(this);
        }
        internal TweenerCore<T> From(T start) { startValue = start; hasStart = true; return this; }
        internal override void Startup() { if (!hasStart && getter != null) startValue = getter(); hasStart = true; }
        internal override void Apply(float f) => setter(lerp(startValue, endValue, f));
        /// <summary>
        /// Only the start value and the duration change here, and the tween is not rewound, so its
        /// time and loops done carry on. DOTween's ChangeStartValue also rewinds the tween without
        /// pausing it, and ChangeEndValue and ChangeValues below likewise skip that rewind.
        /// </summary>
        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
        { From((T)newStartValue); if (newDuration >= 0) duration = newDuration; return this; }
        public override Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false)
        { endValue = (T)newEndValue; if (snapStartValue) hasStart = false; if (newDuration >= 0) duration = newDuration; return this; }
        public override Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1)
        { endValue = (T)newEndValue; return ChangeStartValue(newStartValue, newDuration); }
    }

    /// <summary>The hidden object whose Update drives all tweens.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        public void Update() => DOTween.Tick(Time.deltaTime, Time.unscaledDeltaTime);
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum UpdateType { Normal, Late, Fixed, Manual }
    public enum PathType { Linear, CatmullRom, CubicBezier }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash
    }

    public abstract class Tween
    {
        public object target, id;
        public float timeScale = 1f;
        public TweenCallback onStart, onPlay, onUpdate, onStepComplete, onComplete, onKill;
        internal float duration, delay, time;
        internal int loops = 1, loopsDone;
        internal LoopType loopType = DOTween.defaultLoopType;
        internal Ease ease = DOTween.defaultEaseType;
        internal bool autoKill = DOTween.defaultAutoKill, independent, active = true, playing = true, started, complete, sequenced;

        internal virtual void Startup() { }
        internal abstract void Apply(float f);
        internal float Span => delay + duration * Math.Max(1, loops);

        /// <summary>Moves the tween to <paramref name="t"/> seconds after it was played (delay included).</summary>
        internal void Goto(float t, bool forceEnd = false)
        {
            if (!active || (complete && !forceEnd)) return;
            time = t;
            if (t < delay && !forceEnd) return;
            if (!started) { started = true; Startup(); onStart?.Invoke(); if (!active) return; }
            float p = t - delay, f;
            bool end = forceEnd || duration <= 0 || (loops >= 0 && p >= duration * loops);
            if (end) f = loopType == LoopType.Yoyo && loops > 0 && loops % 2 == 0 ? 0f : 1f;
            else
            {
                int n = (int)(p / duration);
                if (n > loopsDone) { loopsDone = n; onStepComplete?.Invoke(); if (!active) return; }
                f = (p - n * duration) / duration;
                if (loopType == LoopType.Yoyo && (n & 1) == 1) f = 1f - f;
            }
            Apply(Eval(ease, f));
            onUpdate?.Invoke();
            if (!end || !active) return;
            complete = true;
            onComplete?.Invoke();
            if (autoKill) Kill();
        }

        internal virtual void Rewind() { time = 0; loopsDone = 0; complete = false; }

        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) { Goto(time, true); if (!active) return; }
            active = false;
            DOTween.Remove(this);
            onKill?.Invoke();
        }
        public void Complete() => Goto(time, true);
        public bool IsActive() => active;
        public bool IsPlaying() => active && playing && !complete;
        public bool IsComplete() => complete;
        public float Duration(bool includeLoops = true) => includeLoops && loops < 0 ? float.PositiveInfinity : includeLoops ? duration * loops : duration;
        public float Elapsed() => Math.Max(0, time - delay);

        internal static float Eval(Ease e, float f)
        {
            if (e == Ease.Unset) e = DOTween.defaultEaseType;
            if (e < Ease.InSine || e > Ease.InOutQuint) return f;
            int idx = e - Ease.InSine, group = idx / 3;
            Func<float, float> In = x => group == 0 ? 1f - (float)Math.Cos(x * Math.PI / 2) : (float)Math.Pow(x, group + 1);
            switch (idx % 3)
            {
                case 0: return In(f);
                case 1: return 1f - In(1f - f);
                default: return f < 0.5f ? In(2f * f) / 2f : 1f - In(2f - 2f * f) / 2f;
            }
        }
    }

    public abstract class Tweener : Tween
    {
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1);
        public abstract Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false);
        public abstract Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1);
    }

    sealed class CallbackTween : Tween
    {
        internal CallbackTween(TweenCallback cb) { onComplete = cb; }
        internal override void Apply(float f) { }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();
        float lastStart, pos;
        internal Sequence() { ease = Ease.Linear; DOTween.Add(this); }

        internal Sequence Add(float at, Tween t)
        {
            if (t == null) return this;
            DOTween.Remove(t);
            t.sequenced = true; t.autoKill = false;
            items.Add(new KeyValuePair<float, Tween>(at, t));
            duration = Math.Max(duration, at + t.Span);
            return this;
        }
        internal Sequence Append(Tween t) { lastStart = duration; return Add(duration, t); }
        internal Sequence Join(Tween t) => Add(lastStart, t);
        internal Sequence Interval(float d) { duration += d; return this; }

        internal override void Apply(float f)
        {
            float p = f * duration;
            if (p < pos) foreach (var it in items) it.Value.Rewind();
            pos = p;
            foreach (var it in items) it.Value.Goto(p - it.Key);
        }
        internal override void Rewind() { base.Rewind(); pos = 0; foreach (var it in items) it.Value.Rewind(); }
        internal void KillChildren() { foreach (var it in items) it.Value.Kill(); }
    }

    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;
        public static LoopType defaultLoopType = LoopType.Restart;
        public static bool defaultAutoKill = true;
        public static float timeScale = 1f;
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent driver;

        internal static void Add(Tween t)
        {
            tweens.Add(t);
            if (driver) return;
            var go = new GameObject("[DOTween]");
            go.hideFlags = HideFlags.HideInHierarchy;
            UnityEngine.Object.DontDestroyOnLoad(go);
            driver = go.AddComponent<DOTweenComponent>();
        }
        internal static void Remove(Tween t)
        {
            tweens.Remove(t);
            if (t is Sequence s && !t.active) s.KillChildren();
        }

        /// <summary>Advances every playing tween; called each frame by the hidden driver.</summary>
        public static void Tick(float deltaTime, float unscaledDeltaTime)
        {
            foreach (var t in tweens.ToArray())
            {
                if (!t.active || !t.playing || t.sequenced) continue;
                if (t.target is UnityEngine.Object o && !o) { t.Kill(); continue; }
                t.Goto(t.time + (t.independent ? unscaledDeltaTime : deltaTime) * t.timeScale * timeScale);
            }
        }

        static bool Match(Tween t, object x) => x != null && (Equals(t.target, x) || Equals(t.id, x));
        static int Each(object targetOrId, Action<Tween> act)
        {
            int n = 0;
            foreach (var t in tweens.ToArray())
                if (t.active && !t.sequenced && (targetOrId == null || Match(t, targetOrId))) { act(t); n++; }
            return n;
        }

        public static Sequence Sequence() => new Sequence();
        public static bool IsTweening(object targetOrId, bool alsoCheckIfIsPlaying = false)
            => tweens.Exists(t => t.active && Match(t, targetOrId) && (!alsoCheckIfIsPlaying || t.IsPlaying()));
        public static int Kill(object targetOrId, bool complete = false) => targetOrId == null ? 0 : Each(targetOrId, t => t.Kill(complete));
        public static int KillAll(bool complete = false) => Each(null, t => t.Kill(complete));
        public static int Complete(object targetOrId) => targetOrId == null ? 0 : Each(targetOrId, t => t.Complete());
        public static int Pause(object targetOrId) => Each(targetOrId, t => t.playing = false);
        public static int Play(object targetOrId) => Each(targetOrId, t => t.playing = true);
        public static int TotalPlayingTweens() => tweens.FindAll(t => t.IsPlaying()).Count;

        internal static float Lf(float a, float b, float f) => a + (b - a) * f;
        internal static Vector2 L2(Vector2 a, Vector2 b, float f) => a + (b - a) * f;
        internal static Vector3 L3(Vector3 a, Vector3 b, float f) => a + (b - a) * f;
        internal static Color Lc(Color a, Color b, float f) => new Color(Lf(a.r, b.r, f), Lf(a.g, b.g, f), Lf(a.b, b.b, f), Lf(a.a, b.a, f));

        /// <summary>A virtual tween: calls <paramref name="setter"/> with a value going from start to end.</summary>
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
            => new TweenerCore<float>(null, null, setter, endValue, duration, Lf).From(startValue);
        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => new TweenerCore<float>(null, getter, setter, endValue, duration, Lf);
        public static TweenerCore<Vector2> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
            => new TweenerCore<Vector2>(null, getter, setter, endValue, duration, L2);
        public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => new TweenerCore<Vector3>(null, getter, setter, endValue, duration, L3);
        public static TweenerCore<Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
            => new TweenerCore<Color>(null, getter, setter, endValue, duration, Lc);
    }
}
