namespace GARTAREN.Roguelike
{
    /// <summary>
    /// The direction a tile item faces, clockwise from north (a turn adds or subtracts one, modulo four).
    /// </summary>
    public enum Orientations
    {
        /// <summary>
        /// Turning relies on these staying 0 to 3 in clockwise order, with North at zero.
        /// </summary>
        North,
        East,
        South,
        West
    }
}
