/*
 * Carries the playing item and its normalized time for an update event; only code in the same
 * assembly sets them.
 */
using System;

namespace GalsaNia.Unity.AnimationSystem
{
    public class AnimationUpdatedEventArgs:EventArgs
    {
        public AutoAnimationPlaybackItem Animation { get; internal set; }
        public float NormalizedTime { get; internal set; }

        public AnimationUpdatedEventArgs()
        {

        }
    }
}
