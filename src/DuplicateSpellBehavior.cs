namespace GARTAREN.Roguelike
{
    /// <summary>
    /// What happens when a spell is cast while its caster still has a spell of the same info.
    /// </summary>
    public enum DuplicateSpellBehavior
    {
        AllowDuplicates,
        /// <summary>
        /// The new cast is dropped and the running spell stays.
        /// </summary>
        IgnoreNewSpell,
        /// <summary>
        /// The running spell is removed for the new one.
        /// </summary>
        RemovePreviousSpell
    }
}
