using GARTAREN.Roguelike.Serialization;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed class CameraUpDownSpellInfo : CoExistSpellInfo
	{
		// allow targeting for moveup ... camera control
		private sealed class CameraUpDownSpell : CoExistSpell
		{
			protected override bool CanTarget_get()
			{
				return true;
			}

			protected override bool CanCast_get()
			{
				return true;
			}

			protected override bool CanTargetSentient(Sentient sentient)
			{
				return true;
			}
        }
    }
}
