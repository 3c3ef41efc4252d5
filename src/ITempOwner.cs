namespace GARTAREN.Roguelike
{
    /// <summary>
    /// An object that owns ComplexType values (a spell, a sentient, a modifier).
    /// </summary>
    public interface ITempOwner
    {
    }
}
