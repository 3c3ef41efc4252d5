using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public partial class Boss2 : BossBase
    {
        #region Fields

        protected int Phase
        {
            get
            {
                return _phase;
            }
        }
        private int _runHack;
        private int _phase;
        
        private int _rotationIndex;

        public Microsoft.Xna.Framework.Audio.SoundEffectInstance _meleeSound;
        public Microsoft.Xna.Framework.Audio.SoundEffectInstance _beamSound;

        private Spell _spellMelee;
        private Spell _spellRandomMove;
        private Spell _spellCreateWall;
        private Microsoft.Xna.Framework.Audio.SoundEffectInstance _footsteps;

        #endregion

        /// <summary>
        /// Starts in phase one. The melee and random-move spells are created once and reused for
        /// every cast.
        /// </summary>
        public Boss2()
        {
            _phase = 1;
            _spellMelee = new Monster_MoveSentientTileMeleeSpellInfo().CreateSpell(this, 0.0f);
            _spellRandomMove = new Monster_MoveRandomTileSpellInfo().CreateSpell(this, 0.0f);
        }

        #region Inheritance

        /// <summary>
        /// The boss's phase follows its health (phase one at full health, one phase more for each quarter lost, up to four)
        /// and the boss runs the phase it is in.
        /// </summary>
        protected override void OnUpdateAggrovated()
        {
            // Example: at 60% health, 1 + (int)(4 * 0.4) = 2. At zero health, 1 + 4 = 5, capped to
            // 4. Full health gives 1.
            _phase = System.Math.Min(4, 1 + (int)(4.0f * (1.0f - Health / MaxHealth)));
            switch (_phase)
            {
                case 1:
                    Update_PhaseOne();
                    break;
                case 2:
                    Update_PhaseTwo();
                    break;
                case 3:
                    Update_PhaseThree();
                    break;
                default:
                    Update_PhaseFour();
                    break;
            }
            // Base update runs after the phase logic each aggravated update.
            base.OnUpdateAggrovated();
        }

        /// <summary>
        /// Sound instances are disposed and nulled, so later calls skip them instead of disposing
        /// them again.
        /// </summary>
        public override void Uninitialize()
        {
            if (_meleeSound != null)
            {
                _meleeSound.Dispose();
                _meleeSound = null;
            }

            if (_beamSound != null)
            {
                _beamSound.Dispose();
                _beamSound = null;
            }

            if (_footsteps != null)
            {
                if (!_footsteps.IsDisposed)
                {
                    _footsteps.Dispose();
                    _footsteps = null;
                }
            }

            base.Uninitialize();
        }

        #endregion

        /// <summary>
        /// Once the boss has no spell in progress, casts the next spell of its rotation: melee, random move, create wall.
        /// Each phase rotates through as many of these as its number (phase one only melees); a spell the boss lacks is passed over.
        /// </summary>
        private void Update_PhaseRotation()
        {
            // The rotation advances only between spells, never while one is in progress.
            if (CurrentSpell != null)
            {
                return;
            }
            Spell[] rotation = { _spellMelee, _spellRandomMove, _spellCreateWall };
            int length = System.Math.Min(_phase, rotation.Length);
            // The modulo keeps the index inside the current phase's rotation. Example: in phase 3,
            // index 2 casts create wall and the next index is 0.
            Spell spell = rotation[_rotationIndex % length];
            _rotationIndex = (_rotationIndex + 1) % length;
            // A null slot still consumes its turn: the index has already advanced, so nothing is
            // cast this update.
            if (spell != null)
            {
                // Shared spell instances are reset to this boss before each cast.
                spell.Reset(this);
                CastSpell(spell);
            }
        }

        private void Update_PhaseOne()
        {
            Update_PhaseRotation();
        }

        private void Update_PhaseTwo()
        {
            Update_PhaseRotation();
        }

        private void Update_PhaseThree()
        {
            Update_PhaseRotation();
        }

        private void Update_PhaseFour()
        {
            Update_PhaseRotation();
        }

        protected override void Dying()
        {
            // Footsteps are stopped on death, before base dying logic runs.
            if (_footsteps != null)
            {
                _footsteps.Stop();
            }
            base.Dying();
        }
    }
}
