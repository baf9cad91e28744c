using System.Collections.Generic;
using GalsaNia.Unity.AnimationSystem.Config;

namespace GalsaNia.Unity.AnimationSystem
{
    /// <summary>
    /// Picks the next animation from the ones offered, or null for none.
    /// </summary>
    public interface IAutoAnimationFilter
    {
        AutoAnimationAnimConfig FilterAnimations(AutoAnimationController sender, IEnumerable<AutoAnimationAnimConfig> animations);
    }
}
