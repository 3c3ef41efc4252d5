namespace GARTAREN.Roguelike
{
    /// <summary>
    /// The sentients a spell can be cast against.
    /// </summary>
    public enum CanCastAgainst
    {
        /// <summary>
        /// NA marks spells that take no target, such as the auto-targeted spells here.
        /// </summary>
        NA,
        Self,
        Friendly,
        Hostile
    }
}
