/*
 * Describes the Eviscerate spell through SpellInfo overrides: automatic target type, cast against
 * hostile targets, and no cast time, cooldown or mana cost. Range, duration and the GCD setting
 * are not overridden, so they come from SpellInfo. CreateSpell wraps an owner and a value into a
 * private EviscerateSpell that adds nothing to the base Spell.
 */
namespace GARTAREN.Roguelike {
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;

    public sealed class EviscerateSpellInfo : SpellInfo {
        #region Constants

        private const string DESCRIPTION = "Melee attack. Requires combo-point.";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        private const float COOLDOWN = 0;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        #region Spell Info

        public override string FriendlyName {
            get {
                return "Eviscerate";
            }
        }

        public override string Description {
            get {
                return DESCRIPTION;
            }
        }

        public override string BuffDescription {
            get {
                return BUFFDESCRIPTION;
            }
        }

        public override SpellTargetType TargetType {
            get {
                return SPELLTARGETTYPE;
            }
        }

        public override float CastTimeInMilliseconds {
            get {
                return CASTTIME;
            }
        }

        /// <summary>
        /// COOLDOWN is divided by 1000, so it is read as milliseconds; 0 gives a cooldown of 0
        /// seconds.
        /// </summary>
        public override float CooldownInSeconds {
            get {
                return COOLDOWN / 1000;
            }
        }

        public override float ManaCost {
            get {
                return MANACOST;
            }
        }

        /// <summary>
        /// Hostile limits the spell to hostile targets, for code that checks CanCastAgainst.
        /// </summary>
        public override CanCastAgainst CanCastAgainst {
            get {
                return CANCASTAGAINST;
            }
        }

        #endregion

        /// <summary>
        /// Each call builds a new EviscerateSpell for this info object and the given owner, and
        /// passes value through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value) {
            return new EviscerateSpell(owner, this, value);
        }

        private sealed class EviscerateSpell : Spell {
            private readonly float _value;

            public EviscerateSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo) {
                // Kept readonly, so the value is fixed for the life of this spell instance.
                _value = value;
            }
        }
    }
}
