/*
 * Describes Boss2 Fire Ring: auto-targeted and channeled, range 32, a 2000-millisecond cast, a
 * 3100-millisecond duration, no cooldown or mana cost, castable during the global cooldown without
 * triggering it. Unlike the other spell descriptions here it keeps one spell object and hands it
 * out again on each CreateSpell after resetting it for the new owner. While casting, the spell
 * starts a looping cast animation once, then near the end of the cast plays a finish animation and
 * queues an end animation.
 */
using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    #region SpellInfo
    public sealed class Monster_FireRingSpellInfo : SpellInfo
    {
        private const string FRIENDLYNAME = ("Boss2 Fire Ring");
        private const string DESCRIPTION = ("Damage");
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const int RANGE = 32;
        private const float CASTTIME = 2000;
        private const float COOLDOWN = 0;
        /// <summary>
        /// 3000 plus 100 milliseconds, 3100 in all.
        /// </summary>
        private const float DURATION = 3000 + 100;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;

        private static Monster_FireRingSpellInfo _instance;

        /// <summary>
        /// The one pooled spell, made on the first CreateSpell call.
        /// </summary>
        private Monster_FireRingSpell _spellInstance;

        public static Monster_FireRingSpellInfo Instance
        {
            get
            {
                if (_instance == null) _instance = new Monster_FireRingSpellInfo();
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

        /// <summary>
        /// Every caller gets the same object: a second call rebinds it to the new owner through
        /// Reset while any earlier holder still refers to it.
        /// </summary>
        public sealed override Spell CreateSpell(Sentient owner, float value)
        {
            if (_spellInstance == null)
            {
                // Built with the owner-less constructor; the owner is supplied by Reset just
                // below.
                _spellInstance = new Monster_FireRingSpell(this, value);
            }
            _spellInstance.Reset(owner);
            return _spellInstance;
        }

        #region Spell
        public sealed class Monster_FireRingSpell : Spell
        {
            private float _value;
            public GroundCover_RingOfFire _groundCover;

            /// <summary>
            /// Make each animation change happen once per cast; OnReset clears them for the next
            /// use.
            /// </summary>
            private bool _queuedCasting, _queuedCasted;

            private float _damage;

            public int _currentRadius, _ring;

            private Tile[] _tiles = new Tile[1261];

            private Tile[] _fireRingTiles = new Tile[192];

            private int _a1DamageRing = -1, _a2DamageRing = -1;

            private bool _shouldPlaySound;

            public Monster_FireRingSpell(SpellInfo logicalSpellInfo, float value)
                : base(logicalSpellInfo)
            {
                _lastProc = TimeSpan.Zero;
                // Damage starts at 50, and OnReset puts it back there.
                _damage = 50;
                this._value = value;
            }

            public Monster_FireRingSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _lastProc = TimeSpan.Zero;
                _damage = 50;
                this._value = value;
            }

            protected override void OnUpdate_IsCasting()
            {
                 // First casting update only: start the looping cast animation.
                 if (!_queuedCasting)
                 {
                    _queuedCasting = true;
                    SetCasterAnimation(CharacterAnimations.Cast_Light_Loop);
                 }

                 // Once 200 ms or less of the cast remain, play the finish animation and queue the
                 // end one; with an unmodified 2000 ms cast that happens from 1800 ms in.
                 if (!_queuedCasted && this.TimeLeftUntilCastIsCompleteInMilliseconds <= 200)
                 {
                    _queuedCasted = true;
                    SetCasterAnimation(CharacterAnimations.Cast_Light_Finish);
                    QueueCasterAnimation(CharacterAnimations.Cast_Light_End);
                 }

                 // The base casting update runs after the animation checks on every call.
                 base.OnUpdate_IsCasting();
            }

            protected override void OnCast()
            {
                base.OnCast();
            }

            public override void DrawViewPreview()
            {
                if (this._groundCover != null)
                {
                    this._groundCover.DrawView();
                }
                base.DrawViewPreview();
            }

            /// <summary>
            /// Returns the pooled spell to its starting values, so a reused cast begins like a new
            /// one.
            /// </summary>
            protected override void OnReset()
            {
                _lastProc = TimeSpan.Zero;
                _queuedCasting = _queuedCasted = false;
                _damage = 50;
                _currentRadius = 0;
                _ring = 0;
                _a1DamageRing = 0;
                _a2DamageRing = 0;
                base.OnReset();
            }
        }
        #endregion
    }
    #endregion
}
