/*
 * Float modifier that owns a ComplexSingle amount and adds it to term2 in all three Set overloads,
 * ignoring term1 and the tags, modifier or spell.
 */
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public class ModifierDirectFlatValue : ComplexTypeModifier<float>, ITempOwner
	{
		private readonly ComplexSingle _value;

		public ModifierDirectFlatValue (Spell spell, Sentient owner, Sentient target, Tag[] requiredTags, params Tag[] tags)
			: base(spell, owner, target, requiredTags, tags)
		{
			_value = new ComplexSingle(this);
		}

		public ComplexSingle Value {
			get {return _value;}
		}

		/// <summary>
		/// With term2 of 5 and an amount of 2, the result is 7 whatever term1 is.
		/// </summary>
		public override float Set (float term1, float term2, params Tag[] tags)
		{
			return term2 + _value;
		}

		public override float Set (float term1, float term2, ComplexTypeModifier<float> effect)
		{
			return term2 + _value;
		}

		public override float Set (float term1, float term2, Spell spell)
		{
			return term2 + _value;
		}
	}
}
