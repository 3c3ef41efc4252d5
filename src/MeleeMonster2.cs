using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    /// <summary>
    ///     A monster that attacks melee every few seconds.
    /// </summary>
    public sealed class MeleeMonster2 : Monster2
    {
        #region Fields

        private Spell _spell;

        #endregion

        #region Inheritance

        public override void Uninitialize()
        {
            base.Uninitialize();
        }

        /// <summary>
        /// Runs only the Monster2 update, which acts on aggro while some avatar holds aggro on this
        /// monster.
        /// </summary>
        protected override void OnUpdateModel_IsAlive()
        {
            base.OnUpdateModel_IsAlive();
        }

        #endregion

        /// <summary>
        /// Gets whether or not the monster can quickly kill the player.
        /// </summary>
        private bool CanQuicklyKillAvatar()
        {
            // Answers false in every state.
            return false;
        }
    }
}
