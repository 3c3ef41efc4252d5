/*
 * Defines a spell info whose spell, on cast, hands itself to its caster's CastSpellAgainst and
 * then runs the base cast.
 */
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed partial class ManaRegenerationSpellInfo : CoExistSpellInfo
	{
		/// <summary>
		/// The value argument is not used when creating the spell.
		/// </summary>
		public override Spell CreateSpell(Sentient owner, float value)
		{
			return new ManaRegenerationSpell(owner, this);
		}

		private sealed class ManaRegenerationSpell : CoExistSpell
		{
			public ManaRegenerationSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
				: base(owner, logicalSpellInfo)
			{
			}

			protected override void OnCast ()
			{
				Caster.CastSpellAgainst(this /* spell */);

				base.OnCast();
			}
        }
    }
}
