/*
 * Describes Revenge, an auto-targeted spell against hostiles with no cast time or mana cost and a
 * cooldown of 10. Each CreateSpell call builds a new RevengeSpell holding the given value.
 */
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public sealed class RevengeSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0.0f;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new RevengeSpell(owner, this, value);
        }

        #region Classes

        /// <summary>
        /// Private, so other code reaches it only as the Spell that CreateSpell returns.
        /// </summary>
        private sealed class RevengeSpell : Spell
        {
            #region Fields

            private float _value;

            #endregion

            #region Constructors

            public RevengeSpell(Sentient owner, SpellInfo logicalSpellInfo, float value) : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion
        }

        #endregion

        #region Inheritance

        public override string FriendlyName
        {
            get
            {
                // Name and description are literals here; FRIENDLYNAME, which is empty, is not
                // what FriendlyName returns.
                return "Revenge";
            }
        }

        public override string Description
        {
            get
            {
                return "Attacks monster in front plus other two close monster. Adds aggro.";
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
                // Returns Auto directly, the same value as SPELLTARGETTYPE.
                return SpellTargetType.Auto;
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
                // CooldownInSeconds returns 10.0f, the only cooldown in this class; there is no
                // COOLDOWN constant.
                return 10.0f;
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
                // Hostile, matching the description's attack on monsters.
                return CANCASTAGAINST;
            }
        }

        #endregion
    }
}
