namespace GalsaNia.Unity.AnimationSystem
{
    /// <summary>
    /// The controller that asks a filter for its next animation.
    /// </summary>
    public class AutoAnimationController
    {
    }
}
