// Stand-in for DOTween (DG.Tweening): the tweens, eases and shortcuts the scripts call. Engine.Run
// advances the tweens every frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InQuad,
        OutQuad,
        InOutSine,
        InBounce,
        OutBounce
    }

    public class Tween
    {
        internal static readonly List<Tween> all = new List<Tween>();
        internal float delay, duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal Func<Vector3> getter;
        internal Action<Vector3> setter;
        internal Vector3 start, end;
        bool begun;

        internal static void Step(float deltaTime)
        {
            foreach (var tween in all.ToList())
            {
                tween.elapsed += deltaTime;
                if (tween.elapsed < tween.delay)
                {
                    continue;
                }
                if (!tween.begun)
                {
                    tween.start = tween.getter();
                    tween.begun = true;
                }
                float t = tween.duration <= 0 ? 1 : Math.Min((tween.elapsed - tween.delay) / tween.duration, 1);
                tween.setter(t == 1 ? tween.end : tween.start + (tween.end - tween.start) * Evaluate(tween.ease, t));
                if (t == 1 && all.Remove(tween))
                {
                    tween.onComplete?.Invoke();
                }
            }
        }

        static float Evaluate(Ease ease, float t) => ease switch
        {
            Ease.Linear => t,
            Ease.InQuad => t * t,
            Ease.InOutSine => (1 - MathF.Cos(MathF.PI * t)) / 2,
            Ease.InBounce => 1 - Bounce(1 - t),
            Ease.OutBounce => Bounce(t),
            _ => t * (2 - t)
        };

        static float Bounce(float t)
        {
            if (t < 1 / 2.75f)
            {
                return 7.5625f * t * t;
            }
            if (t < 2 / 2.75f)
            {
                return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
            }
            if (t < 2.5f / 2.75f)
            {
                return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
            }
            return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
        }
    }

    public class Tweener : Tween
    {
    }

    public static class TweenExtensions
    {
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        public static T SetDelay<T>(this T tween, float delay) where T : Tween
        {
            tween.delay = delay;
            return tween;
        }

        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(() => target.localPosition, v => target.localPosition = snapping ? new Vector3(MathF.Round(v.x), MathF.Round(v.y), MathF.Round(v.z)) : v, endValue, duration);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            return To(() => new Vector3(target.anchoredPosition.x, 0, 0), v => target.anchoredPosition.x = v.x, new Vector3(endValue, 0, 0), duration);
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return To(() => new Vector3(target.color.a, 0, 0), v => target.color.a = v.x, new Vector3(endValue, 0, 0), duration);
        }

        static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            var tween = new Tweener { getter = getter, setter = setter, end = endValue, duration = duration };
            Tween.all.Add(tween);
            return tween;
        }
    }
}
