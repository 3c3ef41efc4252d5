/*
 * XNA Vector3 value kept through ComplexStructValue, bound to the owner given.
 */
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public class ComplexVector3 : ComplexStructValue<Vector3>
	{
        public ComplexVector3(ITempOwner owner) : base(owner)
        {
        }
    }
}
