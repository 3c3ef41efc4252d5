namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Animations of a hero that spells set on their caster.
    /// </summary>
    public enum HeroAnimations
    {
        /// <summary>
        /// Idle comes first, so it is the default value.
        /// </summary>
        Idle,
        FistAttack1,
        BlizDuration,
        BlizEnd
    }
}
