/*
 * Lets the player pick Normal or Hard after choosing a stage. HandleInput records the choice, or
 * on select or pause sets _fadeOut and the next screen: LoadingScreen for the chosen stage, or
 * MainMenu2Screen. UpdateModel then starts the fade once no fade is running.
 */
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
        /// <summary>
        /// Index into GAMETYPES; starts at 0, Normal.
        /// </summary>
        private int _gametype;
        private bool _success;

        /// <summary>
        /// The stage chosen on StageSelectScreen.
        /// </summary>
        private readonly int _stage;

        private static readonly string[] GAMETYPES = { "Normal", "Hard" };

        #endregion

        #region Constructors

        public GameTypeScreen(int stage)
        {
            DoesHandleInput = true;
            _stage = stage;
        }

        #endregion

        #region Inheritance

        public override void UpdateModel()
        {
            // The fade starts here, not in HandleInput, and only when _fadeOut is set and no other
            // fade is running.
            if (_isFadingIn == false && _isFadingOut == false && _fadeOut)
            {
                FadeOut();
            }

            base.UpdateModel();
        }

        /// <summary>
        /// UIUp/UIDown choose the game type, UISelect goes on to load the stage, PauseGame goes back to the main menu.
        /// </summary>
        public override void HandleInput()
        {
            InputConfigs input = Services.InputService.InputConfigs;
            // Input is ignored while fading and once a choice is made, so a second press cannot
            // replace _nextScreen.
            if (_isFadingIn == false && _isFadingOut == false && _fadeOut == false)
            {
                if (input.UIUp || input.UIDown)
                {
                    // Up always picks index 0 and down the last index (1, Hard), whatever was
                    // chosen before.
                    _gametype = input.UIUp ? 0 : GAMETYPES.Length - 1;
                }
                else if (input.UISelect)
                {
                    _success = true;
                    _fadeOut = true;
                    _nextScreen = new LoadingScreen(_stage);
                }
                else if (input.PauseGame)
                {
                    _success = false;
                    _fadeOut = true;
                    _nextScreen = new MainMenu2Screen();
                }
            }
            base.HandleInput();
        }

        public override void DrawView()
        {
            DrawStringCentered("Select Game Type", 150, CommonContentService.Colors.MenuSelected);
            for (int i = 0; i < GAMETYPES.Length; i++)
            {
                // Rows are 44 px apart from y 300, so Normal is at 300 and Hard at 344; the chosen
                // row is drawn in MenuSelected.
                DrawStringCentered(GAMETYPES[i], 300 + i * 44, i == _gametype ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected);
            }
            base.DrawView();
        }

        #endregion
    }
}
