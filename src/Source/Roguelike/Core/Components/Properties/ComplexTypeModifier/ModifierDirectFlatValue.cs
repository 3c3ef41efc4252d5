using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public class ModifierDirectFlatValue : ComplexTypeModifier<float>, ITempOwner
	{
		public ComplexSingle Value {
			get {return _value;}
		}
	}
}
