/*
 * Defines an auto-targeted boss spell with a 5000 ms cast and no cooldown or mana cost, which can
 * be cast during the global cooldown without triggering it. Each CreateSpell call builds a new
 * Boss1SummonSpell. On its first casting update the spell plays the power-up animation. When 350
 * ms or less remain, it switches to the power-down animation and queues Standing1 after it. Two
 * flags make each step happen once per cast, and OnReset clears them so the next cast replays
 * both.
 */
namespace GARTAREN.Roguelike
{
    #region Boss1SummonSpellInfo
    public sealed class Boss1SummonSpellInfo : SpellInfo
    {
        #region Fields
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float COOLDOWN = 0f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "Summon Kobold"; } }
        public override string Description { get { return "Summons a kobold."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override SpellTargetType TargetType { get { return SPELLTARGETTYPE; } }
        /// <summary>
        /// With this cast time, the power-down step starts once 4650 of the 5000 ms have passed.
        /// </summary>
        public override float CastTimeInMilliseconds { get { return 5000f; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
        public override bool CanCastWhileGCD { get { return true; } }
        public override bool DoesTriggerGCD { get { return false; } }
        #endregion

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new Boss1SummonSpell(owner, this, value);
        }

        public sealed class Boss1SummonSpell : Spell
        {
            #region Fields
            public float _value;

            private bool _queuedCasting;
            private bool _queuedCasted;
            #endregion

            #region Constructors
            public Boss1SummonSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }
            #endregion

            #region Methods
            protected override void OnUpdate_IsCasting()
            {
                // channeling animation
                if (!_queuedCasting)
                {
                    _queuedCasting = true;
                    SetCasterAnimation(Animations.Monster_1_CastPowerUp);
                }

                // attack animation
                // shortly before cast completion
                if (!_queuedCasted && TimeLeftUntilCastIsCompleteInMilliseconds <= 350f)
                {
                    _queuedCasted = true;

                    // The set call comes before the queue call, so Standing1 plays after the
                    // power-down animation.
                    SetCasterAnimation(Animations.Monster_1_Double_CastPowerDown);
                    QueueCasterAnimation(Animations.Standing1);
                }

                base.OnUpdate_IsCasting();
            }

            protected override void OnReset()
            {
                // Without clearing both flags, a reset spell would skip both animation changes on
                // its next cast.
                _queuedCasting = false;
                _queuedCasted = false;

                base.OnReset();
            }
            #endregion
        }
    }
    #endregion
}
