using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed partial class CameraUpDownSpellInfo : CoExistSpellInfo
	{
		public override Spell CreateSpell(Sentient owner, float value)
		{
			// The value argument is not used; the pitch amount comes from InputValue when the
			// spell is cast.
			return new CameraUpDownSpell(owner, this);
		}

		// allow targeting for moveup ... camera control
		private sealed class CameraUpDownSpell : CoExistSpell
		{
			public CameraUpDownSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
				: base(owner, logicalSpellInfo)
			{
			}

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

			// the input value tilts the camera up (positive) or down (negative), a step per unit
			protected override void OnCast()
			{
				// With PITCHSTEP 0.1, an input of 2 pitches the camera by 0.2 radians, within the
				// limits of CameraBase.Pitch. A current camera must exist.
				Services.CameraService.CurrentCamera.Pitch(InputValue * CameraBase.PITCHSTEP);
				base.OnCast();
			}
        }
    }
}
