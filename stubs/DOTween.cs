// Stand-in for the DOTween plug-in (namespace DG.Tweening): the local moves, delay, ease and
// completion that ShowImage calls, drawn linearly over scaled time. Not DOTween's code.
using Stubs;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { OutBack }

    public delegate void TweenCallback();

    public sealed class Tweener
    {
        internal Tween tween;

        public Tweener SetDelay(float delay)
        {
            tween.delay = delay;
            return this;
        }

        /// <summary>
        /// The ease is ignored and every move stays linear here, unlike DOTween, which shapes the
        /// motion by the ease given.
        /// </summary>
        public Tweener SetEase(Ease ease) => this;

        public Tweener OnComplete(TweenCallback action)
        {
            tween.done = () => action();
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform transform, float endValue, float duration, bool snapping = false)
        {
            Vector3 from = default;
            return Start(transform, duration, () => from = transform.localPosition,
                f => transform.localPosition = Tween.Lerp(from, new Vector3(endValue, from.y, from.z), f));
        }

        public static Tweener DOLocalMove(this Transform transform, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = default;
            return Start(transform, duration, () => from = transform.localPosition,
                f => transform.localPosition = Tween.Lerp(from, endValue, f));
        }

        static Tweener Start(Transform transform, float duration, System.Action begin, System.Action<float> apply)
        {
            var tween = new Tween { target = transform.gameObject, duration = duration, begin = begin, apply = apply };
            Engine.AddTween(tween);
            return new Tweener { tween = tween };
        }
    }
}
