/*
 * Describes a melee attack spell. It targets automatically, allows only hostile targets, casts
 * instantly, costs no mana and has a 2-second cooldown. CreateSpell returns a private
 * SinisterStrikeSpell that stores the input value and otherwise acts as the base Spell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed class SinisterStrikeSpellInfo : SpellInfo
	{
		#region Fields

		private const string FRIENDLYNAME = "";
		private const string DESCRIPTION = "";
		private const string BUFFDESCRIPTION = "";
		private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
		private const float CASTTIME = 0.0f;
		/// <summary>
		/// In seconds, as CooldownInSeconds reports it.
		/// </summary>
		private const float COOLDOWN = 2.0f;
		private const float MANACOST = 0.0f; 
		/// <summary>
		/// Hostile only, where the area and camera spells here use NA.
		/// </summary>
		private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

		#endregion

		#region Properties

		public override string FriendlyName
		{
			get { return "Sinister Strike"; }
		}

		public override string Description
		{
			get { return "Basic melee attack. Adds a combo-point."; }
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
			get { return MANACOST; }
		}

		public override CanCastAgainst CanCastAgainst
		{
			get { return CANCASTAGAINST; }
		}
		#endregion

        /// <summary>
        /// A new instance for each cast, carrying the owner, this info object and the value.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new SinisterStrikeSpell(owner, this, value);
        }

        private sealed class SinisterStrikeSpell : Spell
        {
			#region Fields

			private float _value;

			#endregion

			#region Constructors

			public SinisterStrikeSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
				: base(owner, logicalSpellInfo)
			{
				_value = value;
			}
        	#endregion
		}
    }
}
