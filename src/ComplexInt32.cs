/*
 * Int value kept through ComplexStructValue, bound to the owner given.
 */
namespace GARTAREN.Roguelike
{
	public class ComplexInt32 : ComplexStructValue<int>
	{
        public ComplexInt32(ITempOwner owner) : base(owner)
        {
        }
    }
}
