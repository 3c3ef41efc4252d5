/*
 * Describes an area spell that freezes enemies around the caster: read-only overrides report its
 * name, text, 12-tile radius, 8000 ms duration, 25 s cooldown and 40 mana cost, and CreateSpell
 * builds the private nested spell object that is actually cast. Each property returns a fixed
 * value, so every instance of this info reports the same settings.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	#region FROSTNOVA2SPELLINFO
	public sealed class FrostNova2SpellInfo : SpellInfo
	{
		#region MEMBERS

		private const string FRIENDLYNAME = "";
		private const string DESCRIPTION = "";        
        private const string BUFFDESCRIPTION = "";
		private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
		private const float CASTTIME = 0f;
		private const float COOLDOWN = 0f;
		private const float DURATION = 0f;
		private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        
        private string[] _description2;
        
        #endregion

        #region PROPERTIES

        public override string FriendlyName { get { return "Freezing Blast"; } }
        public override string Description { get { return "Blast enemies within 12 tiles for 10 damage and freeze them in place for 8 seconds. Damage caused to frozen enemies will not break the freeze effect."; } }
        public override string[] Description2 { get { return _description2; } set { } }
        public override string BuffDescription { get { return FrostNova2SpellInfo.BUFFDESCRIPTION; } }
		public override SpellTargetType TargetType { get { return FrostNova2SpellInfo.SPELLTARGETTYPE; } }
        public override float CastTimeInMilliseconds { get { return FrostNova2SpellInfo.CASTTIME; } }
		public override float CooldownInSeconds { get { return 25f; } }
	    public override float ManaCost { get { return 40f; } }
        public override CanCastAgainst CanCastAgainst { get { return FrostNova2SpellInfo.CANCASTAGAINST; } }
        public override int Radius { get { return 12; } }
        /// <summary>
        /// Duration is given in milliseconds while the cooldown above is in seconds, so 8000 here
        /// and 25 there describe 8 s and 25 s.
        /// </summary>
        public override float DurationInMilliseconds { get { return 8000f; } }
        public override bool CanCastWhileTranslating { get { return true; } }
        public override bool DoesTriggerGCD { get { return false; } }       

        #endregion

        /// <summary>
        /// Each call builds a new spell bound to this info object and passes the owner and value
        /// through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new FrostNova2Spell(owner, this, value);
        }

	    #region FROSTNOVA2SPELL
	    private sealed class FrostNova2Spell : Spell
	    {
		    #region MEMBERS
       
            /// <summary>
            /// The array is allocated with a fixed length of 469 when the spell is constructed, so
            /// each spell instance reserves it whether or not it is filled.
            /// </summary>
            private Tile[] _tiles = new Tile[469];

            private float _value;
		
		    #endregion

		    #region CONSTRUCTORS

            /// <summary>
            /// The owner and the info go to the base Spell, and only the value is kept on this
            /// class.
            /// </summary>
            public FrostNova2Spell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

		    #endregion

		    #region METHODS

            /// <summary>
            /// Adds no drawing of its own, so everything shown comes from the base Spell.
            /// </summary>
            public override void DrawView()
            {
                base.DrawView();
            }
		    #endregion
        }
	    #endregion //FrostNova2Spell
    }
	#endregion //FrostNova2SpellInfo

}
