using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// All monsters are sectioned into 5 for the aggro list.
    /// 
    /// Attention: We currently use the AI playername to distribute aggro.
    /// 
    /// Also, we may limit the sphere of influence like Diablo 3. All monsters are considered to be in the same sector.
    /// </summary>
    public sealed class BuffSentient : Monster2
    {
        #region Fields

        private bool _hasCollidedWithBoss;
        public bool _hasCollidedWithAvatar;
        private static Tag[] _tags;
        public Microsoft.Xna.Framework.Audio.SoundEffectInstance _meleeSound;
        public int AvatarIndex;
        public bool IsAvatarBuff;
        private bool _shouldPlaySound;

        #endregion

        #region Inheritance

        public override void Uninitialize()
        {
            base.Uninitialize();
        }

        protected override void OnUpdateModel_IsAlive()
        {
            base.OnUpdateModel_IsAlive();
        }

        /// <summary>
        /// This clears the collision and avatar fields before the base reset. A reused instance
        /// then starts with no collisions, as a non-avatar buff with avatar index 0.
        /// </summary>
        public override void Reset()
        {
            _hasCollidedWithBoss = false;
            _hasCollidedWithAvatar = false;
            IsAvatarBuff = false;
            AvatarIndex = 0;
            base.Reset();
        }

        /// <summary>
        /// The body is left empty, so taking damage plays no sound for this sentient.
        /// </summary>
        protected override void PlayDamageSound()
        {
        }

        #endregion
    }
}
