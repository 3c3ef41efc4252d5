/*
 * Describes an auto-targeted, channeled healing spell with no cast time or mana cost, a 15-second
 * cooldown and a 10000 ms duration, usable during the global cooldown without starting it.
 * CreateSpell builds the private nested spell, which keeps the caller's value and draws an
 * optional ground cover before the base preview.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GARTAREN.Roguelike {
    public sealed class KoboldPriestHealthRainSpellInfo : SpellInfo {
        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0.0f;
        private const float COOLDOWN = 0.0f;
        /// <summary>
        /// 10000 ms is ten seconds, which DurationInMilliseconds reports unchanged.
        /// </summary>
        private const float DURATION = 10000;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

        private const bool ISCHANNELED = true;

        public override String FriendlyName {
            get { return "Kobold Priest Health Rain"; }
        }

        public override String Description {
            get { return "Heals monsters in range."; }
        }

        public override String BuffDescription {
            get { return BUFFDESCRIPTION; }
        }

        public override SpellTargetType TargetType {
            get { return SPELLTARGETTYPE; }
        }

        public override float CastTimeInMilliseconds {
            get { return CASTTIME; }
        }

        public override float CooldownInSeconds {
            get { return 15; }
        }

        public override float ManaCost {
            get { return MANACOST; }
        }

        public override CanCastAgainst CanCastAgainst {
            get { return CANCASTAGAINST; }
        }

        public override float DurationInMilliseconds {
            get { return DURATION; }
        }

        public override bool IsChanneled {
            get { return ISCHANNELED; }
        }

        /// <summary>
        /// Returning true here and false from DoesTriggerGCD lets this spell be cast alongside
        /// other abilities without waiting on or blocking the global cooldown.
        /// </summary>
        public sealed override bool CanCastWhileGCD {
            get { return true; }
        }

        public sealed override bool DoesTriggerGCD {
            get { return false; }
        }

        /// <summary>
        /// This info object is passed as the logical spell info, so every created spell shares the
        /// timing and targeting values above.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value) {
            return new KoboldPriestHealthRainSpell(owner, this, value);
        }

        /// <summary>
        /// Being private, instances exist only through CreateSpell.
        /// </summary>
        private sealed class KoboldPriestHealthRainSpell : Spell {
            private float _value;
            private GroundCover _groundCover;

            public KoboldPriestHealthRainSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo) {
                // The proc timestamp starts at zero for each new spell instance.
                _lastProc = TimeSpan.Zero;
                _value = value;
            }
            public override void DrawViewPreview() {
                // Nothing extra is drawn until a ground cover is set; the base preview still runs
                // afterwards.
                if (_groundCover != null)
                    _groundCover.DrawView();

                base.DrawViewPreview();
            }
        }
    }
}
