namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Where AttractScreen is: waiting for a player to press start, loading that player's persistent game info,
    /// or done (loaded, or continuing without it) and leaving for the main menu.
    /// </summary>
    public enum AttractScreenState
    {
        PressStart,
        LoadingPersistentGameInfo,
        /// <summary>
        /// Set by the load callback, whatever the load's result.
        /// </summary>
        PersistentGameInfoLoaded,
        ContinuingWithoutPersistentGameInfo
    }
}
