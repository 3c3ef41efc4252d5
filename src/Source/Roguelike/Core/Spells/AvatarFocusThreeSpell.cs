using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed class AvatarFocusThreeSpellInfo : CoExistSpellInfo
	{
		private sealed class AvatarFocusThreeSpell : CoExistSpell
		{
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
        }
    }
}
