// Stand-in for DOTween (Demigiant): the shortcut extensions (DOFade, DOMove, DOScale, DOPath ...) and the
// chained settings (SetDelay, SetEase, OnComplete ...) and Sequence building that the game uses.
using System;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static TweenerCore<float> F(object t, DOGetter<float> g, DOSetter<float> s, float e, float d) => new TweenerCore<float>(t, g, s, e, d, DOTween.Lf);
        static TweenerCore<Vector2> V2(object t, DOGetter<Vector2> g, DOSetter<Vector2> s, Vector2 e, float d) => new TweenerCore<Vector2>(t, g, s, e, d, DOTween.L2);
        static TweenerCore<Vector3> V3(object t, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 e, float d, Func<Vector3, Vector3, float, Vector3> l = null)
            => new TweenerCore<Vector3>(t, g, s, e, d, l ?? DOTween.L3);
        static TweenerCore<Color> C(object t, DOGetter<Color> g, DOSetter<Color> s, Color e, float d) => new TweenerCore<Color>(t, g, s, e, d, DOTween.Lc);
        static Color A(Color c, float a) { c.a = a; return c; }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) => F(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        public static Tweener DOFade(this Graphic target, float endValue, float duration) => F(target, () => target.color.a, v => target.color = A(target.color, v), endValue, duration);
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) => F(target, () => target.color.a, v => target.color = A(target.color, v), endValue, duration);
        public static Tweener DOColor(this Graphic target, Color endValue, float duration) => C(target, () => target.color, v => target.color = v, endValue, duration);
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) => C(target, () => target.color, v => target.color = v, endValue, duration);
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true)
        {
            endValue = endValue ?? "";
            // The text shown before the tween and richTextEnabled are both ignored. With no getter
            // the count starts at 0, so the text grows from empty through prefixes of endValue,
            // while DOTween's DOText starts from the current text.
            return F(target, null, v => target.text = endValue.Substring(0, Mathf.Clamp((int)Math.Round(v), 0, endValue.Length)), endValue.Length, duration);
        }
        /// <summary>
        /// snapping is ignored here and in DOMove and DOLocalMove, so values are never rounded to
        /// whole numbers as DOTween rounds them when it is true.
        /// </summary>
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
            => V2(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => V3(target, () => target.position, v => target.position = v, endValue, duration);
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => V3(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => V3(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        /// <summary>Scale swings around its start by <paramref name="punch"/>, fading out, and ends where it began.</summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
            => V3(target, () => target.localScale, v => target.localScale = v, default, duration,
                  (a, b, f) => a + punch * ((float)Math.Sin(f * Math.PI * Math.Max(1, vibrato)) * (1f - f)));
        /// <summary>Local position jitters by up to <paramref name="strength"/> and ends where it began.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
            => V3(target, () => target.localPosition, v => target.localPosition = v, default, duration,
                  (a, b, f) => f >= 1f ? a : a + new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0f) * (strength * (fadeOut ? 1f - f : 1f)));

        /// <summary>
        /// pathMode, resolution and gizmoColor are ignored, and CubicBezier is drawn as straight
        /// lines. Each segment gets an equal share of the time whatever its length, unlike
        /// DOTween's constant speed along the path.
        /// </summary>
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
            => V3(target, () => target.position, v => target.position = v, default, duration, (a, b, f) => PathPoint(a, path, f, pathType));
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
            => V3(target, () => target.localPosition, v => target.localPosition = v, default, duration, (a, b, f) => PathPoint(a, path, f, pathType));

        /// <summary>The point at <paramref name="f"/> (0..1) along start + waypoints, each segment an equal share.</summary>
        static Vector3 PathPoint(Vector3 start, Vector3[] way, float f, PathType type)
        {
            int n = way == null ? 0 : way.Length;
            if (n == 0) return start;
            Func<int, Vector3> P = i => i <= 0 ? start : way[Math.Min(i, n) - 1];
            float s = Mathf.Clamp01(f) * n;
            int k = Math.Min((int)s, n - 1);
            float u = s - k;
            Vector3 p1 = P(k), p2 = P(k + 1);
            if (type != PathType.CatmullRom) return p1 + (p2 - p1) * u;
            Vector3 p0 = P(k - 1), p3 = P(k + 2);
            return (p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * (u * u) + (p1 * 3f - p0 - p2 * 3f + p3) * (u * u * u)) * 0.5f;
        }

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
        public static int DOComplete(this Component target) => DOTween.Complete(target);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { if (!t.started) t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loopType = loopType; return t.SetLoops(loops); }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.independent = isIndependentUpdate; return t; }
        /// <summary>
        /// updateType is ignored and every tween advances in the driver's Update, whereas DOTween
        /// runs Late, Fixed and Manual tweens elsewhere.
        /// </summary>
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween { t.independent = isIndependentUpdate; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) => s.Append(t);
        public static Sequence Join(this Sequence s, Tween t) => s.Join(t);
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) => s.Add(atPosition, t);
        public static Sequence AppendInterval(this Sequence s, float interval) => s.Interval(interval);
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) => s.Add(s.duration, new CallbackTween(callback));
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) => s.Add(atPosition, new CallbackTween(callback));
    }

    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }
        /// <summary>
        /// Here onPlay fires only when a paused tween is resumed, while DOTween also fires it when
        /// a tween first starts playing, after its delay.
        /// </summary>
        public static T Play<T>(this T t) where T : Tween { if (!t.playing) { t.playing = true; t.onPlay?.Invoke(); } return t; }
        public static void Restart(this Tween t) { t.Rewind(); t.started = false; t.playing = true; }
    }
}
