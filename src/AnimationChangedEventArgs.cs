/*
 * Carries the playback item active before an animation change and the one active after it; both
 * are fixed by the constructor.
 */
using System;

namespace GalsaNia.Unity.AnimationSystem
{
    public class AnimationChangedEventArgs : EventArgs
    {
        public AutoAnimationPlaybackItem Old { get; private set; }
        public AutoAnimationPlaybackItem New { get; private set; }

        public AnimationChangedEventArgs(AutoAnimationPlaybackItem old, AutoAnimationPlaybackItem @new)
        {
            Old = old;
            New = @new;
        }
    }
}
