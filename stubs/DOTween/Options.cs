// Stand-in for DOTween's tween options (DG.Tweening.Plugins.Options): what a jump tween carries.
using System;

namespace DG.Tweening.Plugins.Options
{
    public struct JumpOptions
    {
        public float power;
        public int count;

        /// <summary>The height above the straight path at a progress from 0 to 1: count hops of the given power.</summary>
        public float Height(float progress)
        {
            return power * (float)Math.Abs(Math.Sin(Math.PI * count * progress));
        }
    }
}
