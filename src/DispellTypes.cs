namespace GARTAREN.Roguelike
{
    /// <summary>
    /// The school of spells a dispel removes.
    /// </summary>
    public enum DispellTypes
    {
        /// <summary>
        /// The only value defined, and also the default of an unset field.
        /// </summary>
        None
    }
}
