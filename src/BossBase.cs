namespace GARTAREN.Roguelike
{
    /// <summary>
    /// A monster that is a stage's boss.
    /// </summary>
    public abstract class BossBase : Monster2
    {
        /// <summary>
        /// The flag is set here so every subclass is marked as a boss before its own constructor
        /// runs.
        /// </summary>
        public BossBase()
        {
            IsBoss = true;
        }
    }
}
