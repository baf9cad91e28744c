namespace GalsaNia.Unity.AnimationSystem
{
    /// <summary>
    /// An animation being played, as carried by the animation events.
    /// </summary>
    public class AutoAnimationPlaybackItem
    {
    }
}
