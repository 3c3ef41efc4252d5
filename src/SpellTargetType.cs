namespace GARTAREN.Roguelike
{
    /// <summary>
    /// How a spell finds what it acts on.
    /// </summary>
    public enum SpellTargetType
    {
        Auto,
        Single,
        Area,
        Projectile
    }
}
