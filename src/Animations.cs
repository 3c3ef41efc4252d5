namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Animations that an AnimationPlayer plays.
    /// </summary>
    public enum Animations
    {
        /// <summary>
        /// First member, so it is the default value of any Animations field.
        /// </summary>
        Standing1,
        Monster_1_CastPowerUp,
        Monster_1_Double_CastPowerDown
    }
}
