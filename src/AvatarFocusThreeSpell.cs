/*
 * Defines a spell info whose spell can always target, accepts any sentient and can always be cast;
 * casting calls Avatar.Focus with 2 before the base cast.
 */
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed partial class AvatarFocusThreeSpellInfo : CoExistSpellInfo
	{
		/// <summary>
		/// The value argument is ignored; the spell is built from the owner and this info only.
		/// </summary>
		public override Spell CreateSpell(Sentient owner, float value)
		{
			return new AvatarFocusThreeSpell(owner, this);
		}

		private sealed class AvatarFocusThreeSpell : CoExistSpell
		{
			public AvatarFocusThreeSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
				: base(owner, logicalSpellInfo)
			{
			}

			protected override bool CanTarget_get ()
			{
				return true;
			}

			protected override bool CanTargetSentient(Sentient sentient)
			{
				return true;
			}

			protected override bool CanCast_get()
			{
				return true;
			}

			protected override void OnCast()
			{
				Avatar.Focus(2);
				base.OnCast();
			}
        }
    }
}
