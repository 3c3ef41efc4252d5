/*
 * Bool modifier forcing false: Get ignores its input; Apply and Remove update the property's
 * Modifiers.
 */
namespace GARTAREN.Roguelike
{
	public class ComplexTypeModifier_False : ComplexTypeModifier<bool>
	{
		public sealed override void Apply ()
		{
			_property.Modifiers.Add(this);
		}

		public override void Remove ()
		{
			_property.Modifiers.Remove(this);
		}

		public override bool Get (bool term1)
		{
			return false;
		}
	}
}
