/*
 * Holds a bool whose tag-, modifier- and spell-based ApplyValue overloads route into
 * ApplyModifiedValue, while UnmodifiedSet writes Value directly; the parameterless ApplyValue and
 * UnmodifiedApplyValue throw InvalidOperationException.
 */
using System;

namespace GARTAREN.Roguelike
{
	public sealed class ComplexBool : ComplexType<bool>
	{
        public ComplexBool(ITempOwner owner) : base(owner)
        {
        }

		public override void ApplyValue (bool value, params Tag[] tags)
		{
			ApplyModifiedValue(value, tags, null, null);
		}

		public override void ApplyValue (bool value, ComplexTypeModifier<bool> effect)
		{
			// Tags and spell both come from the modifier, which is also passed on itself.
			ApplyModifiedValue(value, effect.Tags, effect, effect.Spell);
		}

		public override void ApplyValue (bool value, Spell spell)
		{
			ApplyModifiedValue(value, spell.Info.Tags, null, spell);
		}

		public override void UnmodifiedSet (bool value)
		{
			Value = value;
		}

        public override void UnmodifiedApplyValue (bool value)
		{
			throw new InvalidOperationException("ComplexBool.UnmodifiedApplyValue");
		}

		public override MonsterFactoryService ApplyValue ()
		{
			throw new InvalidOperationException("ComplexBool.ApplyValue");
		}
	}
}
