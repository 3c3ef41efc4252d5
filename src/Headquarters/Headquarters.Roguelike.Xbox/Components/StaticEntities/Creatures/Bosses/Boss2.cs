using GARTAREN.Framework;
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

        #region Inheritance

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
            if (_footsteps != null)
            {
                _footsteps.Stop();
            }
            base.Dying();
        }
    }
}
