// Stand-in for DOTween's core (DG.Tweening.Core): the tweener over a value, and the list of live
// tweens that the engine stand-in advances each frame.
using System;
using System.Collections.Generic;

namespace DG.Tweening.Core
{
    public class TweenerCore<T> : Tweener
    {
        readonly Func<T> getter;
        readonly Action<T> setter;
        readonly Func<T, T> endFromStart;
        readonly Func<T, T, float, T> interpolate;
        readonly Func<T, T, float> distance;
        T start, end;

        /// <summary>endFromStart gives the end value once the start is read; interpolate runs past 1 for incremental loops.</summary>
        internal TweenerCore(object target, Func<T> getter, Action<T> setter, Func<T, T> endFromStart,
            Func<T, T, float, T> interpolate, Func<T, T, float> distance, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endFromStart = endFromStart;
            this.interpolate = interpolate;
            this.distance = distance;
            this.duration = duration;
        }

        protected override float Startup()
        {
            start = getter();
            end = endFromStart(start);
            return distance(start, end);
        }

        protected override void Apply(float progress)
        {
            setter(interpolate(start, end, progress));
        }
    }

    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            tweens.Add(tween);
        }

        /// <summary>Tweens made while this runs start moving in the next frame.</summary>
        internal static void Update(float dt)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (!tween.Advance(dt))
                {
                    tweens.Remove(tween);
                }
            }
        }

        internal static int Pause(object target)
        {
            int count = 0;
            foreach (Tween tween in tweens)
            {
                if (ReferenceEquals(tween.target, target) && !tween.paused)
                {
                    tween.paused = true;
                    count++;
                }
            }
            return count;
        }

        internal static int Kill(object target)
        {
            return tweens.RemoveAll(tween => ReferenceEquals(tween.target, target));
        }

        internal static void Clear()
        {
            tweens.Clear();
        }
    }
}
