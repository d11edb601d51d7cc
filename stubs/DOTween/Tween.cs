// Stand-in for DOTween (DG.Tweening): tweens with a delay, loops, speed-based timing, pause and a
// completion callback, advanced by the engine stand-in each frame. Every ease interpolates linearly.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        OutSine,
        InElastic,
        OutElastic,
        OutBounce
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    public enum RotateMode
    {
        /// <summary>The short way to the angle.</summary>
        Fast,
        /// <summary>To the exact angle, past 360 if need be.</summary>
        FastBeyond360,
        /// <summary>By the angle, from where it starts.</summary>
        LocalAxisAdd
    }

    public abstract class Tween
    {
        internal object target;
        internal float delay, duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool speedBased, paused, started;
        internal TweenCallback onComplete;

        protected Tween()
        {
            TweenManager.Add(this);
        }

        /// <summary>Reads the start value; returns the distance it has to go.</summary>
        protected abstract float Startup();

        /// <summary>Sets the value at a progress through the loops: 0 at the start, 1 at the end of the first.</summary>
        protected abstract void Apply(float progress);

        /// <summary>Moves on by dt; false once the tween is over, or its target is gone.</summary>
        internal bool Advance(float dt)
        {
            if (target is UnityEngine.Object o && !o)
            {
                return false;
            }
            if (paused)
            {
                return true;
            }
            elapsed += dt;
            if (elapsed < delay)
            {
                return true;
            }
            if (!started)
            {
                started = true;
                float distance = Startup();
                if (speedBased)
                {
                    duration = duration > 0 ? distance / duration : 0;
                }
            }
            float run = elapsed - delay;
            if (loops >= 0 && run >= duration * loops - 1e-5f)
            {
                Apply(Progress(loops - 1, 1));
                onComplete?.Invoke();
                return false;
            }
            int loop = (int)(run / duration);
            Apply(Progress(loop, run / duration - loop));
            return true;
        }

        float Progress(int loop, float t)
        {
            switch (loopType)
            {
                case LoopType.Yoyo:
                    return loop % 2 == 1 ? 1 - t : t;
                case LoopType.Incremental:
                    return loop + t;
                default:
                    return t;
            }
        }
    }

    public abstract class Tweener : Tween
    {
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        /// <summary>Every ease interpolates linearly here.</summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween
        {
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            return t.SetLoops(loops, LoopType.Restart);
        }

        /// <summary>-1 loops for ever.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        /// <summary>The duration given becomes a speed: the time is the distance over it.</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween
        {
            t.speedBased = isSpeedBased;
            return t;
        }

        /// <summary>Called once, after the last loop.</summary>
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
