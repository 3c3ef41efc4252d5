/*
 * Describes an area spell around the caster. It targets automatically, has radius 12, costs 40
 * mana, has a 25-second cooldown and an instant cast, and lasts 8000 ms. It can be cast while
 * moving and does not trigger the global cooldown. CreateSpell returns a private SuperNovaSpell
 * that holds the input value and a 469-slot tile buffer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed class SuperNovaSpellInfo : SpellInfo
	{
		#region Fields

		private const string FRIENDLYNAME = "";
		private const string BUFFDESCRIPTION = "";
		private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
		private const float CASTTIME = 0.0f;
		private const float COOLDOWN = 0.0f;
		private const float DURATION = 0.0f;
		private const float MANACOST = 0.0f;
		private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

		private string[] _description2;

		#endregion

		#region Properties

		public override string FriendlyName
		{
			get { return "Super Nova"; }
		}

		public override string Description
		{
			get { return "Blast enemies within 12 tiles for 10 damage and silence them for 8 seconds. Silenced enemies can not cast spells. Also, affected enemies' incur heat exhaustion, increasing their cast time and slowing their attack speed for 8 seconds."; }
		}

		public override string[] Description2
		{
            get { return _description2; }
			// The setter ignores the value it is given, so reads always return _description2.
			set { }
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
            // 25 seconds between casts.
            get { return 25.0f; }
		}

		public override float ManaCost
		{
			get { return 40.0f; }
		}

		public override CanCastAgainst CanCastAgainst
		{
			get { return CANCASTAGAINST; }
		}

        public override int Radius
        {
            get { return 12; }
        }

        public override float DurationInMilliseconds
        {
            // 8000 ms matches the 8 seconds of silence in the description.
            get { return 8000.0f; }
        }

        public override bool CanCastWhileTranslating
        {
            get { return true; }
        }

        public override bool DoesTriggerGCD
        {
            get { return false; }
        }

		#endregion

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new SuperNovaSpell(owner, this, value);
        }

        private sealed class SuperNovaSpell : Spell
        {
            #region Fields

            private float _value;
            /// <summary>
            /// Allocated with 469 entries once for each spell instance.
            /// </summary>
            private Tile[] _tiles = new Tile[469];

            #endregion

            #region Constructors

            public SuperNovaSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion
        }
	}
}
