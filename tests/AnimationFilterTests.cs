/*
 * Checks that the filter does not return a zero-chance config, whether it comes first or last in
 * the list, and that it returns null when every chance is zero.
 */
using GalsaNia.Unity.AnimationSystem;
using GalsaNia.Unity.AnimationSystem.Config;
using Xunit;

public class AnimationFilterTests
{
    static readonly IAutoAnimationFilter filter = new AnimationFilter();

    [Fact]
    public void ZeroChanceIsNeverPickedFirstOrLast()
    {
        var zero = new AutoAnimationAnimConfig { Chance = 0 };
        var one = new AutoAnimationAnimConfig { Chance = 1 };
        // The draw is repeated so that a random pick has many tries to return the zero config.
        for (int i = 0; i < 100; i++)
        {
            Assert.Same(one, filter.FilterAnimations(new AutoAnimationController(), new[] { zero, one }));
            Assert.Same(one, filter.FilterAnimations(new AutoAnimationController(), new[] { one, zero }));
        }
    }

    [Fact]
    public void AllZeroChancesPickNothing()
    {
        var configs = new[] { new AutoAnimationAnimConfig { Chance = 0 }, new AutoAnimationAnimConfig { Chance = 0 } };
        Assert.Null(filter.FilterAnimations(new AutoAnimationController(), configs));
    }
}
