/*
 * Describes an area crowd-control spell. It is aimed as a projectile, has range 17 and radius 10,
 * costs 100 mana, has a 120-second cooldown and an instant cast, and lasts 45 000 ms, which
 * matches the 45 seconds in its description text. It cannot be cast while the caster is
 * translating and does not trigger the global cooldown. CreateSpell returns a private
 * ConfusionSpell that stores the input value, holds a 469-slot tile buffer, and sets the caster's
 * spell-start animation on each targeting update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed class ConfusionSpellInfo : SpellInfo
	{
		#region Fields

		private const string FRIENDLYNAME = "";
		private const string DESCRIPTION = "甀猀栀琀Basic melee attack. Requires stealth. Adds 2 ";
		private const string BUFFDESCRIPTION = "";
		private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Projectile;
        private const int RADIUS = 10;
        private const float CASTTIME = 0.0f;
        /// <summary>
        /// In seconds, so there are two minutes between casts.
        /// </summary>
        private const float COOLDOWN = 120.0f;
        private const float DURATION = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

		#endregion

		#region Properties

		public override string FriendlyName
		{
			get { return "Confusion"; }
		}

		public override string Description
		{
			get { return "Confuse enemies within the target area for 45 seconds. Confused enemies will wander aimlessly and not attack. Any damage caused to a confused enemy will end the effect."; }
		}

		public override string BuffDescription
		{
			get { return BUFFDESCRIPTION; }
		}

		public override SpellTargetType TargetType
		{
			get { return SPELLTARGETTYPE; }
		}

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
            get { return 100.0f; }
		}

		public override CanCastAgainst CanCastAgainst
		{
			get { return CANCASTAGAINST; }
		}

        public override int Radius
        {
            get { return RADIUS; }
        }

        public override int Range
        {
            get { return 17; }
        }

        public override float DurationInMilliseconds
        {
            // 45 000 ms is 45 seconds.
            get { return 45000.0f; }
        }

		public override bool CanCastWhileTranslating
		{
			get { return false; }
		}

		public override bool DoesTriggerGCD
		{
			get { return false; }
		}
		#endregion

		public override Spell CreateSpell(Sentient owner, float value)
		{
			return new ConfusionSpell(owner, this, value);
		}

		private sealed class ConfusionSpell : Spell
        {
			#region Fields

			private float _value;
			/// <summary>
			/// A fixed 469-entry array, allocated once for each spell instance.
			/// </summary>
			private Tile[] _tiles = new Tile[469];

			#endregion
			
			#region Constructors

			public ConfusionSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
				: base(owner, logicalSpellInfo)
			{
				_value = value;
			}

			#endregion

			#region Virtual Methods

			protected override void OnUpdate_IsTargeting()
			{
				// This runs on each targeting update, so the animation is set again for as long as
				// targeting lasts.
				SetCasterAnimation(Sentient.ANIMATION_SPELLSTART);
				base.OnUpdate_IsTargeting();
			}

			#endregion
		}
	}
}
