/*
 * Defines an auto-targeted, turret-summoning boss spell with a 500 ms cast and no cooldown or mana
 * cost, which can be cast during the global cooldown without triggering it. This info keeps a
 * single spell instance. The first CreateSpell call builds it, and later calls reset it for the
 * new owner and overwrite its value, so every caller gets the same object. The spell repeats the
 * kobold summon's once-per-cast animation steps. Its summon helpers place active turrets on fixed
 * tile indexes and keep each turret in a list.
 */
using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    #region Boss1SummonTurretSpellInfo
    public sealed partial class Boss1SummonTurretSpellInfo : SpellInfo
    {
        #region Fields
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        private const float COOLDOWN = 0f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

        /// <summary>
        /// The cached instance that CreateSpell reuses. A spell handed out earlier changes whenever
        /// CreateSpell is called again.
        /// </summary>
        private Spell _spell;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "Summon Turret"; } }
        public override string Description { get { return "Summons a turret."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override SpellTargetType TargetType { get { return SPELLTARGETTYPE; } }
        /// <summary>
        /// Returns 500, not the CASTTIME constant. With the 350 ms threshold, the power-down
        /// animation starts 150 ms into the cast.
        /// </summary>
        public override float CastTimeInMilliseconds { get { return 500f; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }

        public override bool CanCastWhileGCD { get { return true; } }
        public override bool DoesTriggerGCD { get { return false; } }
        #endregion

        #region Overridden methods
        public sealed override Spell CreateSpell(Sentient owner, float value)
        {
            if (_spell == null)
            {
                _spell = new Boss1SummonTurretSpell(owner, this, value);
            }
            else
            {
                // Reset rebinds the instance to the new owner and the next line replaces its
                // value, so the instance carries only the latest call's arguments.
                _spell.Reset(owner);
                ((Boss1SummonTurretSpell)_spell)._value = value;
            }

            return _spell;
        }
        #endregion

        private sealed partial class Boss1SummonTurretSpell : Spell
        {
            #region Fields
            public float _value;

            private bool _queuedCasting;
            private bool _queuedCasted;

            /// <summary>
            /// Holds every turret that Summon_Turret makes for this spell instance.
            /// </summary>
            private readonly List<Projectile_Turret> _turrets = new List<Projectile_Turret>();
            #endregion

            #region Constructors
            public Boss1SummonTurretSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }
            #endregion

            #region Methods
            #region Overridden methods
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

                    SetCasterAnimation(Animations.Monster_1_Double_CastPowerDown);
                    QueueCasterAnimation(Animations.Standing1);
                }

                base.OnUpdate_IsCasting();
            }

            protected override void OnReset()
            {
                _queuedCasting = false;
                _queuedCasted = false;

                base.OnReset();
            }
            #endregion

            /// <summary>
            /// Places turrets on six tiles: the three used by Summon_Tri_1 and the three used by
            /// Summon_Tri_2.
            /// </summary>
            private void Summon_Hex()
            {
                Summon_Turret(916);

                Summon_Turret(874);

                Summon_Turret(2357);
                Summon_Turret(3883);
                Summon_Turret(3795);
                Summon_Turret(2314);
            }

            /// <summary>
            /// Uses the first, third and fifth tiles of the Summon_Hex set.
            /// </summary>
            private void Summon_Tri_1()
            {
                Summon_Turret(916);
                Summon_Turret(2357);
                Summon_Turret(3795);
            }

            /// <summary>
            /// Uses the second, fourth and sixth tiles of the Summon_Hex set.
            /// </summary>
            private void Summon_Tri_2()
            {
                Summon_Turret(874);
                Summon_Turret(3883);
                Summon_Turret(2314);
            }

            /// <summary>
            /// Puts a new turret on the tile with the index, active.
            /// </summary>
            private void Summon_Turret(int tileIndex)
            {
                Projectile_Turret turret = new Projectile_Turret();
                // Reset_Translation lifts the turret 16 units above the tile and sets its
                // original, destination and current translation to that point, so it has no
                // pending move. GetTile must return a tile for this index.
                turret.Reset_Translation(GameplayScreen.CurrentMap.GetTile(tileIndex).Translation);
                // Index records the tile the turret stands on.
                turret.Index = tileIndex;
                turret.IsActive = true;
                _turrets.Add(turret);
            }
            #endregion
        }
    }
    #endregion
}
