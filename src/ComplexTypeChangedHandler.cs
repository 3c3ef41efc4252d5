/*
 * Signature for handlers of a ComplexType change, given its sender and event arguments.
 */
namespace GARTAREN.Roguelike
{
    public delegate void ComplexTypeChangedHandler<T>(ComplexType<T> sender, ComplexTypeChangedEventArgs<T> e);
}
