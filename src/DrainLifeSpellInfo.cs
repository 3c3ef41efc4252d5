/*
 * Describes the Leech Life spell through SpellInfo overrides: channelled, automatic target type,
 * CanCastAgainst.NA, range 20, a 6000 ms duration, a 20 mana cost, no cast time, a 0-second
 * cooldown, and no GCD trigger. CreateSpell wraps an owner and a value into a private
 * DrainLifeSpell, whose DrawView and Uninitialize hand straight to the base Spell.
 */
namespace GARTAREN.Roguelike {
	using System;
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class DrainLifeSpellInfo : SpellInfo {
        #region Constants

        private const string FRIENDLYNAME = "";
        private string[] _description2;

        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        private const float COOLDOWN = 0;
        private const float DURATION = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;

        #endregion

        private Spell _spellA1;
        private Spell _spellA2;

        #region Spell Info

        public override string FriendlyName {
            get {
                return "Leech Life";
            }
        }

        public override string Description {
            get {
                return "Shoot a life-leeching beam. Receive 60 health every second an enemy is hit by the beam. Enemies hit by the beam take 2 damage every second.";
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

        public override float CastTimeInMilliseconds {
            get {
                return CASTTIME;
            }
        }

        /// <summary>
        /// Dividing by 1000 reads COOLDOWN as milliseconds. Here 0 ms gives 0 seconds; a value of
        /// 2500 would give 2.5 seconds.
        /// </summary>
        public override float CooldownInSeconds {
            get {
                return COOLDOWN / 1000;
            }
        }

        public override float ManaCost {
            get {
                return 20;
            }
        }

        public override CanCastAgainst CanCastAgainst {
            get {
                return CANCASTAGAINST;
            }
        }

        public override int Range {
            get {
                return 20;
            }
        }

        /// <summary>
        /// 6000 ms, that is a 6-second duration.
        /// </summary>
        public override float DurationInMilliseconds {
            get {
                return 6000;
            }
        }

        /// <summary>
        /// True marks the spell as channelled for any code that reads IsChanneled.
        /// </summary>
        public override bool IsChanneled {
            get {
                return ISCHANNELED;
            }
        }
        public override bool DoesTriggerGCD {
            get {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Each call builds a new DrainLifeSpell for this info object and the given owner, and
        /// passes value through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value) {
            return new DrainLifeSpell(owner, this, value);
        }

        private sealed class DrainLifeSpell : Spell {
            private readonly float _value;

            private float _uOffset;
            private float _vOffset;
            private int _numTiles;

            private float _casterRotation;
            private bool _isMovingUp;
            private float _duration;

            private float _rotY;

            private Tag[] _tags;

            public DrainLifeSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo) {
                _value = value;
            }

            /// <summary>
            /// Draws only what the base Spell draws.
            /// </summary>
            public override void DrawView() {
                base.DrawView();
                return;

            }
            /// <summary>
            /// Teardown is left entirely to the base Spell.
            /// </summary>
            public override void Uninitialize() {
                base.Uninitialize();
                return;
            }
        }
    }
}
