/*
 * A menu screen that shows stage info behind a spoiler gate. It first shows a warning page, and
 * after the player confirms, it pages through three entries: the boss, the healing tower and the
 * spawning tower. The constructor wraps every text block once, and DrawView only draws those
 * cached lines. HandleInput updates _isSpoilerAllowed and _menuIndex, which decide what DrawView
 * shows. Input is ignored while the screen is fading.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    public sealed partial class StageInfoScreen : FadeScreen
    {
        #region Variables

        /// <summary>
        /// The current spoiler page, kept in 0..TITLES.Length-1 by the clamps in HandleInput. It
        /// indexes both TITLES and the choice of line arrays.
        /// </summary>
        private int _menuIndex;

        /// <summary>
        /// Starts false. HandleInput sets it once, and nothing shown here resets it, so the warning
        /// page does not come back on this screen instance.
        /// </summary>
        private bool _isSpoilerAllowed;

        private float _lineHeight;

        private float _top;

        private string _textSpoilerAlert_1;

        private string[] _linesSpoilerAlert_1;

        private string _textBoss_1;

        private string[] _linesBoss_1;

        private string _textHealing_1;

        private string[] _linesHealing_1;

        private string _textSpawning_1;

        private string[] _linesSpawning_1;

        /// <summary>
        /// The order must match the line arrays chosen in DrawView_Spoilers: 0 is boss, 1 is
        /// healing, 2 is spawning.
        /// </summary>
        private static readonly string[] TITLES = { "The Boss", "The Healing Tower", "The Spawning Tower" };
        #endregion

        #region Constructors
        public StageInfoScreen()
        {
            DoesHandleInput = true;
            _lineHeight = 28;
            _top = 260;

            _textSpoilerAlert_1 = "Spoiler alert! The next pages tell how the boss of the first stage and its towers fight. "
                + "Press Enter (A) to read them or Escape (B) to go back.";
            _textBoss_1 = "The boss fights in four phases. It strikes the heroes next to it, jumps to random tiles and raises walls of stone. "
                + "It calls up ghost pools that leech the life of any hero standing in them, and grows stronger with every buff sentient that reaches it.";
            _textHealing_1 = "The healing tower never moves and is always in combat. Every few seconds it rains health on the monsters in its range, "
                + "so destroy it before you take on the boss.";
            _textSpawning_1 = "The spawning tower never moves and is always in combat. At random intervals it sends out buff sentients, "
                + "which run to the boss and make it stronger unless the heroes stop them.";

            // The text is wrapped once here, so drawing does not rewrap it every frame.
            _linesSpoilerAlert_1 = WrapText(_textSpoilerAlert_1);
            _linesBoss_1 = WrapText(_textBoss_1);
            _linesHealing_1 = WrapText(_textHealing_1);
            _linesSpawning_1 = WrapText(_textSpawning_1);
        }
        #endregion

        #region Functions

        #region ViewFunctions
        public override void DrawView()
        {
            if (_isSpoilerAllowed)
            {
                DrawView_Spoilers();
            }
            else
            {
                DrawView_SpoilerAlert();
            }

            base.DrawView();
        }

        private void DrawView_SpoilerAlert()
        {
            DrawStringCentered("Stage Info", 150, CommonContentService.Colors.MenuSelected);
            DrawLines(_linesSpoilerAlert_1, _top, _lineHeight);
        }

        private void DrawView_Spoilers()
        {
            DrawStringCentered(TITLES[_menuIndex], 150, CommonContentService.Colors.MenuSelected);
            // Any index other than 0 or 1 falls through to the spawning lines.
            DrawLines(_menuIndex == 0 ? _linesBoss_1 : _menuIndex == 1 ? _linesHealing_1 : _linesSpawning_1, _top, _lineHeight);
            // For example, _menuIndex 1 shows "2 / 3   (left / right)" because the page number is
            // one-based.
            DrawStringCentered((_menuIndex + 1) + " / " + TITLES.Length + "   (left / right)", 600, CommonContentService.Colors.MenuNotSelected);
        }
        #endregion

        #region InputFunctions
        /// <summary>
        /// UISelect allows the spoilers, UILeft/UIRight page through them, PauseGame goes back to the info menu.
        /// </summary>
        public override void HandleInput()
        {
            InputConfigs input = Services.InputService.InputConfigs;
            // Fades block all menu actions, but base.HandleInput below still runs.
            if (!_isFadingIn && !_isFadingOut)
            {
                // Checked first, so going back works from both the warning and the spoiler pages.
                if (input.PauseGame)
                {
                    FadeOutTo(new InfoMenuScreen());
                }
                else if (!_isSpoilerAllowed)
                {
                    // This assigns the value rather than setting it to true. It stays false until
                    // a poll reports UISelect, and left and right do nothing before that.
                    _isSpoilerAllowed = input.UISelect;
                }
                else if (input.UILeft)
                {
                    // Clamped at 0, so pressing left on the first page stays there.
                    _menuIndex = Math.Max(_menuIndex - 1, 0);
                }
                else if (input.UIRight)
                {
                    // Clamped at TITLES.Length - 1, so pressing right on the last page stays
                    // there. Because of the else-if chain, each call moves at most one page.
                    _menuIndex = Math.Min(_menuIndex + 1, TITLES.Length - 1);
                }
            }
            base.HandleInput();
        }
        #endregion
        #endregion
    }
}
