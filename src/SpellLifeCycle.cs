namespace GARTAREN.Roguelike
{
    /// <summary>
    /// The steps of a spell's life, from its creation until it is removed (see Spell.Update).
    /// </summary>
    public enum SpellLifeCycle
    {
        /// <summary>
        /// Starting state. Update_NA moves it to IsTargeting or to IsComplete_CannotTarget.
        /// </summary>
        NA,
        IsTargeting,
        HasFoundTargets,
        IsCasting,
        HasCast,
        IsComplete_CannotTarget,
        IsComplete_NoTargetAvailable,
        IsComplete_CannotCast,
        IsComplete_WasCanceled,
        IsComplete_Dead,
        IsComplete_DurationReached,
        IsComplete_Duplicate_IgnoreNewSpell,
        IsComplete_Duplicate_RemovePreviousSpell,
        /// <summary>
        /// Final state. Every IsComplete_ handler sets it before releasing the sounds.
        /// </summary>
        Removed
    }
}
