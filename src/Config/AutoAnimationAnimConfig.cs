namespace GalsaNia.Unity.AnimationSystem.Config
{
    public class AutoAnimationAnimConfig
    {
        /// <summary>
        /// Weight of this animation in a weighted pick.
        /// </summary>
        public float Chance { get; set; }
    }
}
