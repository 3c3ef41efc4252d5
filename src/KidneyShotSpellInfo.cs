/*
 * Describes the Kidney Shot spell through SpellInfo overrides: automatic target type, cast against
 * hostile targets, no cast time, no mana cost, a 20-second cooldown and a 4000 ms duration.
 * CreateSpell wraps an owner and a value into a private KidneyShotSpell that adds nothing to the
 * base Spell.
 */
namespace GARTAREN.Roguelike {
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;

    public sealed class KidneyShotSpellInfo : SpellInfo {
        #region Constants

        private const string DESCRIPTION = "Melee attack. Requires combo-point.";

        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;

        /// <summary>
        /// 4000 ms, that is a 4-second duration, returned by DurationInMilliseconds.
        /// </summary>
        private const float DURATION = 4000.0f;
        private const float MANACOST = 0;

        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        #region Spell Info

        public override string FriendlyName {
            get {
                return "Kidney Shot";
            }
        }

        public override string Description {
            get {
                return "Stuns a monster.";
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
        /// The literal is returned in seconds directly, with no division by 1000, so 20 means 20
        /// seconds.
        /// </summary>
        public override float CooldownInSeconds {
            get {
                return 20;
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

        public override float DurationInMilliseconds {
            get {
                return DURATION;
            }
        }

        #endregion

        /// <summary>
        /// Each call builds a new KidneyShotSpell for this info object and the given owner, and
        /// passes value through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value) {
            return new KidneyShotSpell(owner, this, value);
        }

        private sealed class KidneyShotSpell : Spell {
            private readonly float _value;

            public KidneyShotSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo) {
                // Kept readonly, so the value is fixed for the life of this spell instance.
                _value = value;
            }
        }
    }
}
