/*
 * Describes the Cloak of Vanish spell through fixed constants: self-cast, auto-targeted, instant,
 * free of mana, with a 120-second cooldown and a 4000-millisecond duration. One shared description
 * is made on the first read of Instance, and CreateSpell builds a new private spell for each cast
 * that keeps the owner, this description and the value passed in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    #region SpellInfo
    public sealed partial class CloakOfVanishSpellInfo : SpellInfo
    {
        private const string FRIENDLYNAME = ("Cloak of Vanish");
        private const string DESCRIPTION = ("Invisible to monsters.");
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        /// <summary>
        /// Zero cast time, so the cast completes at once.
        /// </summary>
        private const float CASTTIME = 0;
        /// <summary>
        /// Seconds, as CooldownInSeconds reports it: two minutes between casts.
        /// </summary>
        private const float COOLDOWN = 120;
        /// <summary>
        /// Milliseconds, so the effect lasts 4 seconds.
        /// </summary>
        private const float DURATION = 4000;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;

        /// <summary>
        /// Made on the first Instance read and reused for every later one.
        /// </summary>
        private static CloakOfVanishSpellInfo _instance;
        public static CloakOfVanishSpellInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CloakOfVanishSpellInfo();
                }
                return _instance;
            }
        }

        public override string FriendlyName
        {
            get
            {
                return FRIENDLYNAME;
            }
        }

        public override string Description
        {
            get
            {
                return DESCRIPTION;
            }
        }

        public override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
            }
        }

        public override SpellTargetType TargetType
        {
            get
            {
                return SPELLTARGETTYPE;
            }
        }

        public override float CastTimeInMilliseconds
        {
            get
            {
                return CASTTIME;
            }
        }

        public override float CooldownInSeconds
        {
            get
            {
                return COOLDOWN;
            }
        }

        public override float ManaCost
        {
            get
            {
                return MANACOST;
            }
        }

        public override CanCastAgainst CanCastAgainst
        {
            get
            {
                return CANCASTAGAINST;
            }
        }

        public override float DurationInMilliseconds
        {
            get
            {
                return DURATION;
            }
        }

        /// <summary>
        /// Each call returns a new spell, so casts by different owners share no spell state.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new CloakOfVanishSpell(owner, this, value);
        }

        #region Spell
        private sealed class CloakOfVanishSpell : Spell
        {
            private float _value;

            public CloakOfVanishSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                this._value = value;
            }
        }
        #endregion
    }
    #endregion
}
