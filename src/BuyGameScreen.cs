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
            // The screen takes input so nothing underneath reacts while it is shown.
            DoesHandleInput = true;
            // it may be opened from the pause screen, over a paused game
            IgnorePause = true;
        }

        #endregion

        private bool _hasAskedForMarketplace;

        #region Component

        /// <summary>
        /// Once faded in, asks for the marketplace for the controlling player and fades out; with no
        /// controlling player (nobody signed in) it only fades out.
        /// </summary>
        public override void UpdateModel()
        {
            // This waits until the fade-in has finished. The flag makes the request happen once
            // per screen, even though UpdateModel runs every frame.
            if (!_isFadingIn && !_hasAskedForMarketplace)
            {
                _hasAskedForMarketplace = true;
                // Only the first entry of PlayerIndexes is used, and no value there means nobody
                // is signed in.
                PlayerIndex? playerIndex = Services.InputService.PlayerIndexes[0];
                if (playerIndex.HasValue)
                {
                    BuyGameService.Instance.ShowMarketplace(playerIndex.Value);
                    ShowingMarketplace();
                }
                else
                {
                    CompleteNoSignIn();
                }
            }
            base.UpdateModel();
        }

        public override void DrawView()
        {
            DrawStringCentered("Marketplace", 150, CommonContentService.Colors.MenuSelected);
            DrawStringCentered("The full game cannot be bought in this version.", 300, CommonContentService.Colors.MenuNotSelected);
            base.DrawView();
        }

        #endregion

        private void ShowingMarketplace()
        {
            // A fade-out starts only when no fade is running, so a fade already under way is never
            // restarted.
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
            // This uses the same guard as ShowingMarketplace, so the screen fades out once either
            // way.
            if (_isFadingIn == false && _isFadingOut == false)
            {
                FadeOut();
            }
        }
    }
}
