/*
 * Describes the same auto-targeted, channeled boss spell as Boss4_GhostPoolSpell2Info (1000 ms
 * cast, 10000 ms duration, range 32, no cost or cooldown), but keeps a single spell object per
 * info. CreateSpell builds that Boss4_GhostPoolSpell on the first call, then resets it for the
 * given owner and returns it on every call, so callers of one info share one spell. OnReset clears
 * the two animation flags, so after a reset each cast again shows the idle casting animation and
 * then, near the end of the cast, the strike animation.
 */
using System;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public sealed class Boss4_GhostPoolSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "Boss4 Ghost Pools";

        private const string DESCRIPTION = "Damage";

        private const string BUFFDESCRIPTION = "";

        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;

        private const int RANGE = 32;

        private const float CASTTIME = 1000.0f;

        private const float COOLDOWN = 0.0f;

        private const float DURATION = 10000.0f;

        private const float MANACOST = 0.0f;

        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

        private const bool ISCHANNELED = true;

        #endregion

        #region Classes

        /// <summary>
        /// Public so Boss_HT1 and Boss_ST1 can hold it as a field type; unlike the sibling spell,
        /// its constructor takes no owner.
        /// </summary>
        public sealed class Boss4_GhostPoolSpell : Spell
        {

            #region Constants

            /// <summary>
            /// The animation queued after the strike; the sibling spell passes the same 10 as a
            /// literal.
            /// </summary>
            private const int ANIMATION_AFTERSTRIKE = 10;

            #endregion

            #region Fields

            /// <summary>
            /// Set once by the constructor, so it keeps the value from the first CreateSpell call;
            /// values passed in later calls are not applied.
            /// </summary>
            private float _value;

            private GhostPool[] _ghostPools;

            private bool _queuedCasting;

            private bool _queuedCasted;

            private float _damage;

            private Tile[] _tiles;

            private bool _shouldPlaySound;

            #endregion

            #region Constructors

            /// <summary>
            /// Called only from CreateSpell, which passes the owner in afterwards through
            /// Reset(owner).
            /// </summary>
            public Boss4_GhostPoolSpell(SpellInfo logicalSpellInfo, float value)
                : base(logicalSpellInfo)
            {
                _value = value;
            }

            #endregion

            #region Inheritance

            protected override void OnUpdate_IsCasting()
            {
                if (_queuedCasting == false)
                {
                    _queuedCasting = true;
                    // Instead of always queueing the cast animation, we do this to instantly transistion
                    // into one casting animation. Some casting animations are highly weird and jerk 
                    // funny. Queueing takes longer and it looks weird.
                    SetCasterAnimation((int)CustomAnimations.IdleCasting);
                }

                // Fires on the first frame with 350 ms or less of the cast left; with the 1000 ms
                // cast, that is about 650 ms in if the remaining time counts down from it.
                if (_queuedCasted == false && TimeLeftUntilCastIsCompleteInMilliseconds <= 350.0f)
                {
                    _queuedCasted = true;
                    // Instead of always queueing the cast animation, we do this to instantly transistion
                    // into one casting animation. Some casting animations are highly weird and jerk 
                    // funny. Queueing takes longer and it looks weird.
                    SetCasterAnimation((int)CustomAnimations.StrikeCasting);
                    QueueCasterAnimation(ANIMATION_AFTERSTRIKE);
                }

                base.OnUpdate_IsCasting();
            }

            /// <summary>
            /// Clears both flags so the reused spell plays its cast animations again; without this,
            /// every cast after the first would skip them, since both conditions would stay false.
            /// </summary>
            protected override void OnReset()
            {
                _queuedCasting = false;
                _queuedCasted = false;
                base.OnReset();
            }

            #endregion
        }

        #endregion

        #region Inheritance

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

        public override int Range
        {
            get
            {
                return RANGE;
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

        public override bool CanCastWhileGCD
        {
            get
            {
                return true;
            }
        }

        public override bool DoesTriggerGCD
        {
            get
            {
                return false;
            }
        }

        public sealed override Spell CreateSpell(Sentient owner, float value)
        {
            // The first call creates the spell with its value; every later call reuses it,
            // whatever value it passes.
            if (_spellInstance == null)
            {
                _spellInstance = new Boss4_GhostPoolSpell(this, value);
            }
            // Reset(owner) runs on every call, the first too, so the shared spell is handed the
            // owner of the latest caller before it is returned.
            _spellInstance.Reset(owner);
            return _spellInstance;
        }

        #endregion

        public static Boss4_GhostPoolSpellInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Boss4_GhostPoolSpellInfo();
                }

                return _instance;
            }
        }

        /// <summary>
        /// One per info; with the static Instance, every CreateSpell through Instance hands back
        /// this same object.
        /// </summary>
        private Boss4_GhostPoolSpell _spellInstance;

        private static Boss4_GhostPoolSpellInfo _instance;
    }
}
