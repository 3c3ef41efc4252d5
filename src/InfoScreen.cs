/*
 * How-to-play screen that draws a fixed block of text under a title and lets the player scroll it
 * one line height per up or down input. It fades in over 1000 ms and out over 350 ms. Input is
 * ignored during either fade. Select or pause fades out to a new info menu screen.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public sealed class InfoScreen : FadeScreen
    {
        #region Constructor
        public InfoScreen()
        {
            IsFullScreen = true;
            DoesHandleInput = true;

            _fadeInMilliseconds = 1000;
            _fadeOutMilliseconds = 350;
        }
        #endregion

        /// <summary>
        /// Y position of the first text line. Initialize sets it to 140, so each initialization
        /// starts unscrolled.
        /// </summary>
        private float _top;

        /// <summary>
        /// Both the scroll step and the line spacing use this value, so one step moves the text
        /// exactly one line.
        /// </summary>
        private float _lineHeight = 28;

        /// <summary>
        /// The empty entry draws as a blank line between the rules and the controls.
        /// </summary>
        private readonly string[] _lines =
        {
            "Lead a party of five heroes - the Tank, the Healer, the Rogue, the Mage",
            "and the Hunter - through seven stages of monsters, towers and bosses.",
            "The party moves and fights together; one hero at a time has the focus",
            "and casts its spells: strikes, heals, stuns, meteors, ice and more.",
            "Spells cost mana and take time to cast; a hero who is stunned, silenced",
            "or incapacitated cannot cast. Keep the Tank holding the monsters' aggro",
            "and the Healer keeping everyone alive. Defeat the boss to win the stage.",
            "",
            "Menus: arrows or WASD (D-pad, left stick) move; Enter or Space (A)",
            "selects; Escape (Start, Back or B) goes back or pauses the game.",
            "Up and down scroll this text."
        };

        #region Component
        public override void Initialize()
        {
            // Set here rather than only in the field, so re-initializing the screen undoes any
            // earlier scrolling.
            _top = 140;
            base.Initialize();
        }

        /// <summary>
        /// UIUp/UIDown scroll the text, PauseGame goes back to the info menu.
        /// </summary>
        public override void HandleInput()
        {
            InputConfigs input = Services.InputService.InputConfigs;
            if (!_isFadingIn && !_isFadingOut)
            {
                if (input.UIUp)
                {
                    // Up moves the text down by 28. When up and down are both set, only up
                    // applies. _top is not clamped: two down steps from 140 give 84.
                    _top += _lineHeight;
                }
                else if (input.UIDown)
                {
                    _top -= _lineHeight;
                }
                else if (input.PauseGame || input.UISelect)
                {
                    // Select leaves the screen as well as pause.
                    FadeOutTo(new InfoMenuScreen());
                }
            }
            base.HandleInput();
        }

        public override void DrawView()
        {
            DrawStringCentered("How to Play", 60, CommonContentService.Colors.MenuSelected);
            DrawLines(_lines, _top, _lineHeight);
            base.DrawView();
        }
        #endregion
    }
}
