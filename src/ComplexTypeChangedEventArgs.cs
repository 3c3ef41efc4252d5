/*
 * A generic holder that pairs a new and a previous value of type T with a spell and tags.
 */
namespace GARTAREN.Roguelike
{
    public sealed class ComplexTypeChangedEventArgs<T>
    {
        #region Copies

        Tag[] _tags;
        public Spell Spell;
        public T Value;
        public T Previous;

		#endregion

        #region Constructors
        
		public ComplexTypeChangedEventArgs()
		{
		}

		#endregion
	}
}
