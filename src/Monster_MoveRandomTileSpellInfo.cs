/*
 * Describes a movement spell for monsters. It targets automatically, has range 0, an instant cast,
 * no cooldown, no mana cost and no target kind. ShouldUseDuration is false, and it may be cast
 * while the caster is translating. CreateSpell wraps the owner and input value in a private
 * Monster_MoveRandomTileSpell, which stores the value and otherwise relies on the base Spell.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed class Monster_MoveRandomTileSpellInfo : SpellInfo
	{
		#region Fields

		private const string DESCRIPTION = "";
		private const string BUFFDESCRIPTION = "";
		private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
		private const int RANGE = 0;
		private const float CASTTIME = 0.0f;
		private const float COOLDOWN = 0.0f;
		private const float MANACOST = 0.0f;
		private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

		#endregion

		#region Properties

		public override string FriendlyName
		{
			get { return "Monster_MoveRandomTileSpellInfo"; }
		}

		public override string Description
		{
			get { return DESCRIPTION; }
		}

		public override string BuffDescription
		{
			get { return BUFFDESCRIPTION; }
		}

		public override SpellTargetType TargetType
		{
			get { return SPELLTARGETTYPE; }
		}

		public override int Range
		{
			get { return RANGE; }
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
			get { return MANACOST; }
		}

		public override CanCastAgainst CanCastAgainst
		{
			get { return CANCASTAGAINST; }
		}

		/// <summary>
		/// Overridden to false, and no DurationInMilliseconds is given here either.
		/// </summary>
		public override bool ShouldUseDuration
		{
			get { return false; }
		}

		/// <summary>
		/// True, whereas ConfusionSpellInfo returns false for the same property.
		/// </summary>
		public override bool CanCastWhileTranslating
		{
			get { return true; }
		}

		#endregion

		#region Methods

        /// <summary>
        /// Each call builds a new spell instance, so casts share no state.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new Monster_MoveRandomTileSpell(owner, this, value);
        }

        private sealed class Monster_MoveRandomTileSpell : Spell
        {
			#region Fields

			private float _value;

			#endregion

			#region Constructors

			public Monster_MoveRandomTileSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
				: base(owner, logicalSpellInfo)
			{
				_value = value;
			}

			#endregion
		}
		#endregion
	}
}
