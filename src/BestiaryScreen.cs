/*
 * Shows the bestiary as a fading full screen. Until the player confirms a spoiler warning it draws
 * only the warning text, then it pages through sixteen entries, one per name in NAMES, each with a
 * wrapped description. Every description is wrapped into lines once, in the constructor, so
 * drawing only picks the line array at _menuIndex. HandleInput ignores input while the screen
 * fades, and PauseGame fades out to InfoMenuScreen from either view.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    public sealed partial class BestiaryScreen : FadeScreen
    {
        /// <summary>
        /// The page shown, kept from 0 to NAMES.Length - 1 (0 to 15) by the clamps in HandleInput.
        /// </summary>
        private int _menuIndex;

        /// <summary>
        /// False until UISelect is read while the warning shows; it picks which view DrawView
        /// draws.
        /// </summary>
        private bool _isSpoilerAllowed;

        /// <summary>
        /// Vertical distance in pixels between wrapped lines passed to DrawLines.
        /// </summary>
        private float _lineHeight;

        /// <summary>
        /// Y of the first wrapped line, below the title drawn at y 150.
        /// </summary>
        private float _top;

        private string _textSpoilerAlert_1;

        private string[] _linesSpoilerAlert_1;

        private string _textBeast_1;

        private string[] _linesBeast_1;

        private string _textBeast_2;

        private string[] _linesBeast_2;

        private string _textBeast_3;

        private string[] _linesBeast_3;

        private string _textBeast_4;

        private string[] _linesBeast_4;

        private string _textBeast_5;

        private string[] _linesBeast_5;

        private string _textBeast_6;

        private string[] _linesBeast_6;

        private string _textBeast_7;

        private string[] _linesBeast_7;

        private string _textBeast_8;

        private string[] _linesBeast_8;

        private string _textBeast_9;

        private string[] _linesBeast_9;

        private string _textBeast_10;

        private string[] _linesBeast_10;

        private string _textBeast_11;

        private string[] _linesBeast_11;

        private string _textBeast_12;

        private string[] _linesBeast_12;

        private string _textBeast_13;

        private string[] _linesBeast_13;

        private string _textBeast_14;

        private string[] _linesBeast_14;

        private string _textBeast_15;

        private string[] _linesBeast_15;

        private string _textBeast_16;

        private string[] _linesBeast_16;

        /// <summary>
        /// Titles of the pages; their order must match the line arrays listed in DrawView_Spoilers,
        /// since both are indexed by _menuIndex.
        /// </summary>
        private static readonly string[] NAMES =
        {
            "Melee Monster 1",
            "Melee Monster 2",
            "Melee Monster 3",
            "Melee Monster 4",
            "Melee Monster 5",
            "Caster Monster 1",
            "Caster Monster 2",
            "Caster Monster 3",
            "Caster Monster 4",
            "Buff Sentient",
            "Wall Sentient",
            "Healing Tower",
            "Spawning Tower",
            "Boss 2",
            "Boss HT1",
            "Boss HT2"
        };

        public BestiaryScreen()
        {
            this.DoesHandleInput = true;
            this._lineHeight = 28;
            this._top = 260;

            this._textSpoilerAlert_1 = "Spoiler alert! The next pages tell how each monster, tower and boss fights. Press Enter (A) to read them or Escape (B) to go back.";
            this._textBeast_1 = "It strikes the hero next to it, and when it is ready it blows itself up, hurting every hero around it.";
            this._textBeast_2 = "It attacks in melee every few seconds. Slow but steady: keep the Tank in front of it.";
            this._textBeast_3 = "It keeps striking the hero next to it at a steady pace, pausing between attacks.";
            this._textBeast_4 = "It calls up more monsters once it joins a fight. Kill it quickly before the room fills up.";
            this._textBeast_5 = "It looks for the best tile to attack from and moves around the party to reach it.";
            this._textBeast_6 = "It keeps its distance and casts its spell at the heroes from afar.";
            this._textBeast_7 = "It stays back and casts at the heroes from range. Close in on it to stop its spells.";
            this._textBeast_8 = "Its spell hurts every hero in an area. Spread out when it starts casting.";
            this._textBeast_9 = "Its area spell lasts ten seconds. Leave the area before it wears you down.";
            this._textBeast_10 = "It runs to the boss and makes it stronger when it gets there. Some buff sentients buff a hero instead.";
            this._textBeast_11 = "A living wall raised by a boss. It blocks the way and is always in combat.";
            this._textBeast_12 = "A tower that never moves and rains health on the monsters in its range.";
            this._textBeast_13 = "A tower that never moves and sends out buff sentients at random intervals.";
            this._textBeast_14 = "A boss that fights in four phases: it strikes heroes next to it, jumps to random tiles and raises walls.";
            this._textBeast_15 = "A boss of great size that calls up ghost pools, which leech the life of any hero standing in them.";
            this._textBeast_16 = "Another form of the ghost pool boss. It fights like it, in four phases, with ghost pools of its own.";

            // WrapText measures with CommonContentService's font, so that font must be loaded
            // before this screen is constructed.
            this._linesSpoilerAlert_1 = WrapText(this._textSpoilerAlert_1);
            this._linesBeast_1 = WrapText(this._textBeast_1);
            this._linesBeast_2 = WrapText(this._textBeast_2);
            this._linesBeast_3 = WrapText(this._textBeast_3);
            this._linesBeast_4 = WrapText(this._textBeast_4);
            this._linesBeast_5 = WrapText(this._textBeast_5);
            this._linesBeast_6 = WrapText(this._textBeast_6);
            this._linesBeast_7 = WrapText(this._textBeast_7);
            this._linesBeast_8 = WrapText(this._textBeast_8);
            this._linesBeast_9 = WrapText(this._textBeast_9);
            this._linesBeast_10 = WrapText(this._textBeast_10);
            this._linesBeast_11 = WrapText(this._textBeast_11);
            this._linesBeast_12 = WrapText(this._textBeast_12);
            this._linesBeast_13 = WrapText(this._textBeast_13);
            this._linesBeast_14 = WrapText(this._textBeast_14);
            this._linesBeast_15 = WrapText(this._textBeast_15);
            this._linesBeast_16 = WrapText(this._textBeast_16);
        }


        public override void DrawView()
        {
            // The warning view is drawn until the spoilers are allowed, and the page view after
            // that.
            if (this._isSpoilerAllowed)
            {
                this.DrawView_Spoilers();
            }
            else
            {
                this.DrawView_SpoilerAlert();
            }
            base.DrawView();
        }

        /// <summary>
        /// UISelect allows the spoilers, UILeft/UIRight page through the beasts, PauseGame goes back to the info menu.
        /// </summary>
        public override void HandleInput()
        {
            InputConfigs input = Services.InputService.InputConfigs;
            // Input is ignored during either fade, so no page change or second screen change
            // happens mid-transition.
            if (!this._isFadingIn && !this._isFadingOut)
            {
                // The else-if chain acts on at most one input per call; PauseGame wins over
                // everything else.
                if (input.PauseGame)
                {
                    this.FadeOutTo(new InfoMenuScreen());
                }
                else if (!this._isSpoilerAllowed)
                {
                    // The flag takes the UISelect value, so it stays false until UISelect is
                    // pressed; nothing here sets it back once true, and the press that unlocks
                    // does not also turn a page.
                    this._isSpoilerAllowed = input.UISelect;
                }
                else if (input.UILeft)
                {
                    // Clamped at the first page: left on index 0 gives Max(-1, 0) = 0.
                    this._menuIndex = Math.Max(this._menuIndex - 1, 0);
                }
                else if (input.UIRight)
                {
                    // Clamped at the last page: with 16 names, right on index 15 gives Min(16, 15)
                    // = 15.
                    this._menuIndex = Math.Min(this._menuIndex + 1, NAMES.Length - 1);
                }
            }
            base.HandleInput();
        }

        private void DrawView_SpoilerAlert()
        {
            this.DrawStringCentered("Bestiary", 150, CommonContentService.Colors.MenuSelected);
            this.DrawLines(this._linesSpoilerAlert_1, this._top, this._lineHeight);
        }

        private void DrawView_Spoilers()
        {
            // Built on each draw from the wrapped arrays, in the same order as NAMES.
            string[][] lines =
            {
                this._linesBeast_1, this._linesBeast_2, this._linesBeast_3, this._linesBeast_4,
                this._linesBeast_5, this._linesBeast_6, this._linesBeast_7, this._linesBeast_8,
                this._linesBeast_9, this._linesBeast_10, this._linesBeast_11, this._linesBeast_12,
                this._linesBeast_13, this._linesBeast_14, this._linesBeast_15, this._linesBeast_16
            };
            this.DrawStringCentered(NAMES[this._menuIndex], 150, CommonContentService.Colors.MenuSelected);
            this.DrawLines(lines[this._menuIndex], this._top, this._lineHeight);
            // The page counter is 1-based: index 2 draws "3 / 16   (left / right)" at y 600.
            this.DrawStringCentered((this._menuIndex + 1) + " / " + NAMES.Length + "   (left / right)", 600, CommonContentService.Colors.MenuNotSelected);
        }
    }
}
