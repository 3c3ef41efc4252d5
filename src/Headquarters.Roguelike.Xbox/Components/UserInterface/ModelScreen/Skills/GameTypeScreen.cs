using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class GameTypeScreen : FadeScreen
    {

        #region Fields

        /// <summary>
        /// Gets whether we have started fading out.
        /// </summary>
        private bool _fadeOut;
        private int _gametype;
        private bool _success;

        #endregion

        #region Inheritance

        public override void UpdateModel()
        {
            if (_isFadingIn == false && _isFadingOut == false && _fadeOut)
            {
                FadeOut();
            }

            base.UpdateModel();
        }

        #endregion
    }
}
