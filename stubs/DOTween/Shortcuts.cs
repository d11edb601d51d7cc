// Stand-in for DOTween's shortcuts on Transform and SpriteRenderer (DOMove, DOLocalMove, DOScale,
// DOLocalRotate, DOLocalJump, DOShakePosition, DOPause, DOColor).
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static readonly System.Random shake = new System.Random();

        static Tweener Move(object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3>(target, getter, setter, start => endValue, (a, b, p) => a + (b - a) * p, (a, b) => (b - a).magnitude, duration);
        }

        /// <summary>
        /// Snapping is ignored here; in DOTween, true rounds the moved values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
        {
            return Move(t, () => t.position, v => t.position = v, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
        {
            return Move(t, () => t.localPosition, v => t.localPosition = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        {
            return Move(t, () => t.localScale, v => t.localScale = v, endValue, duration);
        }

        /// <summary>Turns about z, the only axis this 2D game turns on.</summary>
        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Func<float, float> end = start =>
            {
                switch (mode)
                {
                    case RotateMode.LocalAxisAdd:
                        return start + endValue.z;
                    case RotateMode.FastBeyond360:
                        return endValue.z;
                    default:
                        float d = (endValue.z - start) % 360;
                        return start + (d > 180 ? d - 360 : d <= -180 ? d + 360 : d);
                }
            };
            return new TweenerCore<float>(t, () => t.localRotation.eulerAngles.z,
                z => t.localRotation = Quaternion.Euler(t.localRotation.eulerAngles.x, t.localRotation.eulerAngles.y, z),
                end, (a, b, p) => a + (b - a) * p, (a, b) => Math.Abs(b - a), duration);
        }

        /// <summary>Hops numJumps times on the way and ends at the end value.</summary>
        public static Tweener DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            JumpOptions jump = new JumpOptions { power = jumpPower, count = numJumps };
            // DOTween's DOLocalJump returns a Sequence; here it is a single tweener whose hops
            // follow a sine arch.
            return new TweenerCore<Vector3>(t, () => t.localPosition, v => t.localPosition = v, start => endValue,
                (a, b, p) => a + (b - a) * p + new Vector3(0, jump.Height(p)), (a, b) => (b - a).magnitude, duration);
        }

        /// <summary>Shakes around where it starts, within strength, and ends there.</summary>
        public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            // Vibrato and randomness are ignored here, and each frame takes a fresh random offset.
            // In DOTween, vibrato sets how many shakes there are and randomness sets how far their
            // direction varies.
            return new TweenerCore<Vector3>(t, () => t.localPosition, v => t.localPosition = v, start => start,
                (a, b, p) => p >= 1 ? b : a + Vector3.Scale(strength, new Vector3(Jitter(), Jitter(), Jitter())) * (fadeOut ? 1 - p : 1),
                (a, b) => 0, duration);
        }

        static float Jitter()
        {
            return (float)(shake.NextDouble() * 2 - 1);
        }

        /// <summary>Pauses every tween on this transform; returns how many.</summary>
        public static int DOPause(this Transform t)
        {
            return TweenManager.Pause(t);
        }

        /// <summary>Removes every tween on this transform, where it stands, with no completion; returns how many.</summary>
        public static int DOKill(this Transform t)
        {
            return TweenManager.Kill(t);
        }

        public static Tweener DOColor(this SpriteRenderer r, Color endValue, float duration)
        {
            return new TweenerCore<Color>(r, () => r.color, c => r.color = c, start => endValue,
                (a, b, p) => new Color(a.r + (b.r - a.r) * p, a.g + (b.g - a.g) * p, a.b + (b.b - a.b) * p, a.a + (b.a - a.a) * p),
                (a, b) => Math.Abs(b.a - a.a), duration);
        }
    }
}
