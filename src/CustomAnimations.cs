namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Animation indices that spells pass as int: the casting loop and the strike that ends a cast
    /// (the same indices as Sentient.ANIMATION_SPELLSTART and Sentient.ANIMATION_SPELLEND).
    /// </summary>
    public enum CustomAnimations
    {
        /// <summary>
        /// These values must stay equal to the Sentient constants they mirror.
        /// </summary>
        IdleCasting = 7,
        StrikeCasting = 9
    }
}
