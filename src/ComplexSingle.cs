/*
 * A float-valued ComplexStructValue; each constructor only forwards its arguments to the base
 * constructor of the same shape.
 */
namespace GARTAREN.Roguelike
{
	public class ComplexSingle : ComplexStructValue<float>
	{
        public ComplexSingle(ITempOwner owner) : base(owner)
        {
        }

        public ComplexSingle(ITempOwner owner, float value) : base(owner, value)
        {
        }

        /// <summary>
        /// Each bound passes as a nullable value paired with a ComplexType, forwarded unchanged.
        /// </summary>
        public ComplexSingle(ITempOwner owner, float value, float? minValue, ComplexType<float> minComplexType, float? maxValue, ComplexType<float> maxComplexType)
            : base(owner, value, minValue, minComplexType, maxValue, maxComplexType)
        {
        }
    }
}
