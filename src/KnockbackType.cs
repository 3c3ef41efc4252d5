namespace GARTAREN.Roguelike
{
    /// <summary>
    /// The knockback a spell applies.
    /// </summary>
    public enum KnockbackType
    {
        /// <summary>
        /// The only member. Any other value can come only from an integer cast.
        /// </summary>
        None
    }
}
