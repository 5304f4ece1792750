// Replacement of DOTween: tweens that move a value from where it is to the end over the duration, after the delay, with the ease.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { Linear, InExpo, OutQuart, OutBack, InCirc, OutQuad }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal Func<Action<float>> begin;
        internal Action<float> apply;
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.OutQuad;

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InExpo: return t == 0 ? 0 : Mathf.Pow(2, 10 * (t - 1));
                case Ease.OutQuart: return 1 - Mathf.Pow(1 - t, 4);
                case Ease.OutBack: return 1 + 2.70158f * Mathf.Pow(t - 1, 3) + 1.70158f * Mathf.Pow(t - 1, 2);
                case Ease.InCirc: return 1 - Mathf.Sqrt(1 - t * t);
                default: return 1 - (1 - t) * (1 - t);
            }
        }

        /// <summary>Advances by dt; false once the tween has ended or its target is gone.</summary>
        internal bool Advance(float dt)
        {
            if (!target) return false;
            elapsed += dt;
            if (elapsed < delay) return true;
            apply ??= begin();
            float t = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
            apply(Evaluate(ease, t));
            return t < 1;
        }
    }

    public class Tweener : Tween { }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }
    }

    /// <summary>The hidden object whose Update advances every tween, kept across scene loads.</summary>
    internal class TweenDriver : MonoBehaviour
    {
        static TweenDriver instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Start(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenDriver>();
            }
            Tweener t = new Tweener { target = target, duration = duration, begin = begin };
            instance.tweens.Add(t);
            return t;
        }

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
                if (!t.Advance(Time.deltaTime)) tweens.Remove(t);
        }
    }

    public static class ShortcutExtensions
    {
        static Action<float> Lerp(float from, float to, Action<float> set) => k => set(from + (to - from) * k);
        static Action<float> Lerp(Vector3 from, Vector3 to, Action<Vector3> set) => k => set(from + (to - from) * k);

        public static Tweener DOMove(this Transform t, Vector3 end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.position, end, v => t.position = v));
        public static Tweener DOMoveX(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.position.x, end, x => t.position = new Vector3(x, t.position.y, t.position.z)));
        public static Tweener DOMoveY(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.position.y, end, y => t.position = new Vector3(t.position.x, y, t.position.z)));
        public static Tweener DOMoveZ(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.position.z, end, z => t.position = new Vector3(t.position.x, t.position.y, z)));
        public static Tweener DOLocalMoveX(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.localPosition.x, end, x => t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z)));
        public static Tweener DOLocalMoveY(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.localPosition.y, end, y => t.localPosition = new Vector3(t.localPosition.x, y, t.localPosition.z)));
        public static Tweener DORotate(this Transform t, Vector3 end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.eulerAngles, end, v => t.eulerAngles = v));
        public static Tweener DOScale(this Transform t, Vector3 end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.localScale, end, v => t.localScale = v));
        public static Tweener DOScale(this Transform t, float end, float duration) => t.DOScale(new Vector3(end, end, end), duration);
        public static Tweener DOScaleX(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.localScale.x, end, x => t.localScale = new Vector3(x, t.localScale.y, t.localScale.z)));
        public static Tweener DOScaleY(this Transform t, float end, float duration) =>
            TweenDriver.Start(t, duration, () => Lerp(t.localScale.y, end, y => t.localScale = new Vector3(t.localScale.x, y, t.localScale.z)));

        public static Tweener DOFade(this Graphic g, float end, float duration) =>
            TweenDriver.Start(g, duration, () => Lerp(g.color.a, end, a => g.color = new Color(g.color.r, g.color.g, g.color.b, a)));
        public static Tweener DOFade(this SpriteRenderer r, float end, float duration) =>
            TweenDriver.Start(r, duration, () => Lerp(r.color.a, end, a => r.color = new Color(r.color.r, r.color.g, r.color.b, a)));
        public static Tweener DOFade(this Material m, float end, float duration) =>
            TweenDriver.Start(m, duration, () => Lerp(m.color.a, end, a => m.color = new Color(m.color.r, m.color.g, m.color.b, a)));
        public static Tweener DOColor(this Graphic g, Color end, float duration)
        {
            return TweenDriver.Start(g, duration, () =>
            {
                Color from = g.color;
                return k => g.color = Color.Lerp(from, end, k);
            });
        }
    }
}
