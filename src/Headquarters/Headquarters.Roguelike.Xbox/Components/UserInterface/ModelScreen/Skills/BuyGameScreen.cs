using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public class BuyGameScreen : FadeScreen
    {
        #region Constructors

        public BuyGameScreen()
        {
            DoesHandleInput = true;
        }

        #endregion

        private void ShowingMarketplace()
        {
            if (_isFadingIn == false && _isFadingOut == false)
            {
                FadeOut();
            }
        }

        /// <summary>
        /// The game was purchased but the user did not sign in.
        /// </summary>
        private void CompleteNoSignIn()
        {
            if (_isFadingIn == false && _isFadingOut == false)
            {
                FadeOut();
            }
        }
    }
}
