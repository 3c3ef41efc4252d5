/*
 * Describes the Teleport spell through fixed SpellInfo overrides: automatic target type, cast
 * against self, range 10, no cast time, a 15-second cooldown, a 40 mana cost, castable while
 * translating, and no GCD trigger. CreateSpell is the only step that builds something: it wraps an
 * owner and a value into a private BlinkSpell, which keeps the value and otherwise relies on the
 * base Spell.
 */
namespace GARTAREN.Roguelike {
	using System;
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class BlinkSpellInfo : SpellInfo {
        #region Constants

        private const string DESCRIPTION = "Teleport";

        private string[] _description2;

        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const int RANGE = 10;
        private const float CASTTIME = 0;
        private const float COOLDOWN = 0;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
        private const bool CANCASTWHILETRANSLATING = true;

        #endregion

        #region Spell Info

        public override string FriendlyName {
            get {
                return "Teleport";
            }
        }

        public override string Description {
            get {
                return "Teleport in the direction of the left thumbstick or forward if no direction is held.";
            }
        }

        public override string[] Description2 {
            get {
                return _description2;
            }

            // Assigned values are discarded, so the getter keeps returning _description2 as it is.
            set {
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

        public override int Range {
            get {
                return RANGE;
            }
        }

        public override float CastTimeInMilliseconds {
            get {
                return CASTTIME;
            }
        }

        /// <summary>
        /// The literal is already in seconds, so 15 means a 15-second wait between casts.
        /// </summary>
        public override float CooldownInSeconds {
            get {
                return 15;
            }
        }

        public override float ManaCost {
            get {
                return 40;
            }
        }

        public override CanCastAgainst CanCastAgainst {
            get {
                return CANCASTAGAINST;
            }
        }

        /// <summary>
        /// True lets the spell be cast while the owner is translating.
        /// </summary>
        public override bool CanCastWhileTranslating {
            get {
                return CANCASTWHILETRANSLATING;
            }
        }

        public override bool DoesTriggerGCD {
            get {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Each call builds a new BlinkSpell bound to this info object and the given owner, and
        /// passes value through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value) {
            return new BlinkSpell(owner, this, value);
        }

        /// <summary>
        /// It adds no behaviour of its own, so updating and drawing are whatever the base Spell
        /// does.
        /// </summary>
        private sealed class BlinkSpell : Spell {
            private readonly float _value;

            public BlinkSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo) {
                // Kept readonly, so the value is fixed for the life of this spell instance.
                _value = value;
            }

        }
    }
}
