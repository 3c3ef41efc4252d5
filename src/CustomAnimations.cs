namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Animation indices that spells pass as int: the casting loop and the strike that ends a cast
    /// (the same indices as SetCasterAnimation(7) and SetCasterAnimation(9) elsewhere).
    /// </summary>
    public enum CustomAnimations
    {
        IdleCasting = 7,
        StrikeCasting = 9
    }
}
