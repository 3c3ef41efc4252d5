using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public abstract partial class FadeScreen : ComponentContainer
    {
        protected bool _isFadingIn;

        protected float _fadeInMilliseconds;

        protected bool _isFadingOut;

        protected float _fadeOutMilliseconds;

        /// <summary>
        /// Gets if the screen should remove itself on the next cycle
        /// </summary>
        private bool _shouldRemove;

        /// <summary>
        /// The screen added once this one has faded out and been removed (none if null)
        /// </summary>
        protected Component _nextScreen;

        /// <summary>
        /// The width text is wrapped to
        /// </summary>
        protected const float TEXTWIDTH = 1000;

        /// <summary>
        /// Fading in takes 500 ms and fading out 350 ms. Subclasses can change these before the
        /// first update.
        /// </summary>
        protected FadeScreen()
        {
            _fadeInMilliseconds = 500;
            _fadeOutMilliseconds = 350;
        }

        /// <summary>
        /// Gets the alpha the screen draws with: rises from 0 to 1 while fading in, falls back to 0 while fading out
        /// </summary>
        public float Alpha
        {
            get
            {
                return _alpha;
            }
        }

        #region Component
        //
        // Summary:
        //     Starts fading in when the screen is added
        public override void Initialize()
        {
            // Fading starts as soon as the screen is added, with the alpha at 0.
            FadeIn();
            base.Initialize();
        }

        //
        // Summary:
        //     Gets the flag for if the screen is always a full screen
        public override bool IsFullScreen
        {
            get
            {
                return true;
            }
            set 
            { 
            }
        }

        //
        // Summary:
        //     Traverses the entries, updates the alpha for the fading percent, and tells child
        //     instances and if they have been faded out to remove themselves
        public override void UpdateViewModel()
        {
            // The alpha is updated before the removal check. This way the update in which the
            // fade-out reaches 100% also removes the screen.
            UpdatePercent();
            CheckRemoveScreen();
            base.UpdateViewModel();
        }
        #endregion

        /// <summary>
        /// Gets the alpha used to lighten or darken the screen when fading in or out
        /// </summary>
        private float _alpha;

        //
        // Summary:
        //     Calling this will signal to update to start fading in
        public void FadeIn()
        {
            if (!_isFadingIn)
            {
                _isFadingIn = true;

                // Zero marks the start time as unset, and UpdatePercent stamps it with the current
                // time. A fade-out in progress is cancelled.
                this._startTime = System.TimeSpan.Zero;
                this._isFadingOut = false;
                this._endTime = TimeSpan.Zero;
            }
        }

        //
        // Summary:
        //     Calling this will signal to update to start to fade out
        public void FadeOut()
        {
            // Repeated calls while already fading out leave the running timer alone.
            if (!_isFadingOut)
            {
                _isFadingOut = true;

                // Zero makes the fade-out timed from the next update, not from this call.
                this._endTime = TimeSpan.Zero;
            }
        }

        //
        // Summary:
        //     Fades out, and then adds the next screen in this one's place
        protected void FadeOutTo(Component nextScreen)
        {
            _nextScreen = nextScreen;
            FadeOut();
        }

        //
        // Summary:
        //     Updates the alpha from the time since fading in (_startTime) or out (_endTime) started
        private void UpdatePercent()
        {
            TimeSpan now = GameTimeService.Instance.GameTime.TotalGameTime;
            if (_isFadingOut)
            {
                if (_endTime == TimeSpan.Zero)
                {
                    _endTime = now;
                }
                // Example: 175 ms into the 350 ms fade-out, percent is 0.5 and the alpha is 0.5.
                float percent = GetPercent(now - _endTime, _fadeOutMilliseconds);
                _alpha = 1 - percent;
                // Fading out takes over from fading in.
                _isFadingIn = false;
                _shouldRemove = percent >= 1;
            }
            else if (_isFadingIn)
            {
                if (_startTime == TimeSpan.Zero)
                {
                    _startTime = now;
                }
                _alpha = GetPercent(now - _startTime, _fadeInMilliseconds);
                // The fade-in ends once the alpha reaches 1. The alpha then stays at 1, since
                // neither branch runs.
                _isFadingIn = _alpha < 1;
            }
        }

        private static float GetPercent(TimeSpan elapsed, float milliseconds)
        {
            // A duration of zero or less completes at once, with no division by zero. The result
            // is clamped to 0..1.
            return milliseconds <= 0 ? 1 : MathHelper.Clamp((float)elapsed.TotalMilliseconds / milliseconds, 0, 1);
        }

        //
        // Summary:
        //     Removes the faded out screen and adds the screen that follows it
        private void CheckRemoveScreen()
        {
            if (_shouldRemove)
            {
                // Cleared first so the removal runs only once.
                _shouldRemove = false;
                ComponentManagerService.Instance.RemoveComponent(this);
                // The next screen is added only after this one has been removed.
                if (_nextScreen != null)
                {
                    ComponentManagerService.Instance.AddComponent(_nextScreen);
                }
            }
        }

        #region Drawing
        //
        // Summary:
        //     Draws the text in the font at the position, faded by the alpha
        protected void DrawString(string text, Vector2 position, Color color)
        {
            SpriteBatch spriteBatch = ComponentManagerService.Instance.SpriteBatch;
            spriteBatch.Begin();
            // Multiplying the colour by the alpha scales all four channels, which suits
            // SpriteBatch's default premultiplied-alpha blending.
            spriteBatch.DrawString(CommonContentService.Fonts.Font, text, position, color * _alpha);
            spriteBatch.End();
        }

        protected void DrawStringCentered(string text, float y, Color color)
        {
            float width = CommonContentService.Fonts.Font.MeasureString(text).X;
            DrawString(text, new Vector2((Services.ScreenService.Width - width) / 2, y), color);
        }

        protected void DrawLines(string[] lines, float top, float lineHeight)
        {
            // Lines sit left-aligned in a TEXTWIDTH-wide column centred on screen. A 1920-wide
            // screen gives a left edge of 460.
            float left = (Services.ScreenService.Width - TEXTWIDTH) / 2;
            for (int i = 0; i < lines.Length; i++)
            {
                DrawString(lines[i], new Vector2(left, top + i * lineHeight), CommonContentService.Colors.MenuSelected);
            }
        }

        //
        // Summary:
        //     Splits the text into lines no wider than TEXTWIDTH
        protected static string[] WrapText(string text)
        {
            List<string> lines = new List<string>();
            string line = "";
            // Splits on single spaces, so runs of spaces produce empty words.
            foreach (string word in text.Split(' '))
            {
                // A word wider than TEXTWIDTH still gets a line of its own. A break only happens
                // once the line already holds text.
                string longer = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && CommonContentService.Fonts.Font.MeasureString(longer).X > TEXTWIDTH)
                {
                    lines.Add(line);
                    longer = word;
                }
                line = longer;
            }
            // The last line is always added, so empty text gives one empty line.
            lines.Add(line);
            return lines.ToArray();
        }
        #endregion
    }
}
