/*
 * Describes Cone of Cold as a channeled, auto-targeted spell with no cast time and no mana cost, a
 * 2-second cooldown and a 30000-millisecond duration, shared through a lazily made Instance. Each
 * CreateSpell call builds a new private spell holding the owner and the value. The spell's ground
 * cover, when set, is drawn in its preview, and is uninitialized and dropped when the spell is
 * uninitialized.
 */
using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    #region SpellInfo
    public sealed partial class ConeOfColdSpellInfo : SpellInfo
    {
        private const string FRIENDLYNAME = ("Cone of Cold");
        private const string DESCRIPTION = ("Damage to all opponents in cone. Slows their movement");
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        /// <summary>
        /// Seconds: two between casts.
        /// </summary>
        private const float COOLDOWN = 2f;
        /// <summary>
        /// Milliseconds, so 30 seconds.
        /// </summary>
        private const float DURATION = 30000f;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        /// <summary>
        /// Channeled, which SpellInfo describes as letting the caster move while the spell runs.
        /// </summary>
        private const bool ISCHANNELED = true;

        private static ConeOfColdSpellInfo _instance;
        public static ConeOfColdSpellInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConeOfColdSpellInfo();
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

        public override bool IsChanneled
        {
            get
            {
                return ISCHANNELED;
            }
        }

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new ConeOfColdSpell(owner, this, value);
        }

        #region Spell
        private sealed class ConeOfColdSpell : Spell
        {
            private float _value;

            #region GroundCovers
            private GroundCover _groundCover;
            #endregion

            public ConeOfColdSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                // _lastProc starts at zero for each new spell.
                this._lastProc = TimeSpan.Zero; 
                this._value = value;
            }

            #region Override - ISpell

            public override void DrawViewPreview()
            {
                // Null until something assigns a cover, in which case the preview draws only the
                // base preview.
                if (this._groundCover != null)
                {
                    this._groundCover.DrawView();
                }

                base.DrawViewPreview();
            }

            #endregion

            public override void Uninitialize()
            {
                if (this._groundCover != null)
                {
                    // Nulled after uninitializing, so a second Uninitialize call or a later
                    // preview draw skips the released cover.
                    this._groundCover.Uninitialize();
                    this._groundCover = null;
                }

                // The spell's own cover is released before the base cleanup.
                base.Uninitialize();
            }
        }
        #endregion
    }
    #endregion
}
