namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Animations of a character that spells set on their caster.
    /// </summary>
    public enum CharacterAnimations
    {
        /// <summary>
        /// Idle is the first member, so it is the default value (0) of this enum.
        /// </summary>
        Idle,
        Battle_Idle,
        Cast_Light_Loop,
        Cast_Light_Finish,
        Cast_Light_End
    }
}
