/*
 * Describes a camera control spell for tilting the camera up or down. It is instant, has no
 * cooldown, costs no mana, has no target kind and returns AllowDuplicates for duplicate casts. It
 * derives from CoExistSpellInfo and declares no spell instance of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed partial class CameraUpDownSpellInfo : CoExistSpellInfo
	{
		#region Fields

		private const string DESCRIPTION = "";
		private const string BUFFDESCRIPTION = "";
		private const int CASTTIME = 0;
		private const int COOLDOWN = 0;
		private const float MANACOST = 0.0f;
		private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

		#endregion

		#region Properties

		public override string FriendlyName
		{
			get { return "Camera up/down zoom"; }
		}

		public override string Description
		{
			get { return "Zotates the camera up and down."; }
		}

		public override string BuffDescription
		{
			get { return BUFFDESCRIPTION; }
		}

		/// <summary>
		/// CASTTIME is an int constant of 0, widened to float here.
		/// </summary>
		public override float CastTimeInMilliseconds
		{
			get { return CASTTIME; }
		}

		public override float CooldownInSeconds
		{
			get { return COOLDOWN; }
		}

		public override float ManaCost
		{
			get { return MANACOST; }
		}

		public override CanCastAgainst CanCastAgainst
		{
			get { return CANCASTAGAINST; }
		}

		public override DuplicateSpellBehavior DuplicateSpellBehavior
		{
			get { return DuplicateSpellBehavior.AllowDuplicates; }
		}

		#endregion
	}
}
