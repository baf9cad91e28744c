/*
 * Picks one animation config at random, weighted by each config's Chance, by summing all chances
 * and walking the list until the draw is used up.
 */
using System.Collections.Generic;
using UnityEngine;
using GalsaNia.Unity.AnimationSystem.Config;

namespace GalsaNia.Unity.AnimationSystem
{
    public class AnimationFilter : IAutoAnimationFilter
    {
        public AutoAnimationAnimConfig FilterAnimations(AutoAnimationController sender, IEnumerable<AutoAnimationAnimConfig> animations)
        {
            float total = 0f;
            foreach (var a in animations)
                total += a.Chance;
            float pick = UnityEngine.Random.Range(0f, total);
            // A zero draw returns null; this includes an empty list or all chances zero.
            if (pick == 0)
                return null;

            foreach (AutoAnimationAnimConfig anim in animations)
            {
                // Chances 1 and 3 with draw 2.5: the first leaves 1.5, the second goes to -1.5 and
                // is returned.
                pick -= anim.Chance;
                if (pick <= 0)
                {
                    return anim;
                }
            }

            return null;
        }
    }
}
