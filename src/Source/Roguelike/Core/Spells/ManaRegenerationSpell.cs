using GARTAREN.Roguelike.Serialization;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed class ManaRegenerationSpellInfo : CoExistSpellInfo
	{
		private sealed class ManaRegenerationSpell : CoExistSpell
		{
			protected override void OnCast ()
			{
				Caster.CastSpellAgainst(this /* spell */);

				base.OnCast();
			}
        }
    }
}
