/*
 * Intro screen that shows two centered lines, fades in over 1500 ms, holds for 2000 ms, then fades
 * out to a new AttractScreen. Input from any player and the timer only set a request flag.
 * UpdateModel acts on that flag only when no fade is running, so a press during the fade-in is
 * kept and honored when the fade-in ends.
 */
using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// This is the introduction and logo screen component for the game.
    /// </summary>
    public sealed class LogoScreen : FadeScreen
    {
        #region Constructor
        public LogoScreen()
        {
            DoesHandleInput = true;
        }
        #endregion


        /// <summary>
        /// Once set, it stays set; the fade guards in UpdateModel decide when it takes effect.
        /// </summary>
        private bool _fadeOut;

        /// <summary>
        /// How long the logo stays once it has faded in.
        /// </summary>
        private const float LOGOMILLISECONDS = 2000;

        #region Component
        public override void Initialize()
        {
            _fadeInMilliseconds = 1500;
            base.Initialize();
        }

        public override void HandleInput()
        {
            InputConfig input = Services.InputService.InputConfigs.AnyPlayer;
            if (input.UISelect || input.PauseGame)
            {
                _fadeOut = true;
            }
            base.HandleInput();
        }

        public override void UpdateModel()
        {
            // Elapsed time is measured from _startTime against 1500 + 2000 = 3500 ms, so without
            // input the fade-out is requested after 3.5 s.
            if (!_isFadingIn &&
                GameTimeService.Instance.GameTime.TotalGameTime - _startTime > TimeSpan.FromMilliseconds(_fadeInMilliseconds + LOGOMILLISECONDS))
            {
                _fadeOut = true;
            }

            if (!_isFadingIn && !_isFadingOut && _fadeOut)
            {
                // The next screen is created only here, inside the fade guards.
                _nextScreen = new AttractScreen();
                FadeOut();
            }

            base.UpdateModel();
        }

        public override void DrawView()
        {
            float center = Services.ScreenService.VerticalCenter;
            DrawStringCentered("GARTAREN", center - 40, CommonContentService.Colors.MenuSelected);
            DrawStringCentered("presents", center, CommonContentService.Colors.MenuNotSelected);
            base.DrawView();
        }
        #endregion
    }
}
