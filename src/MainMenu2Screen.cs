using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace GARTAREN.Roguelike
{
    /// <summary>
    ///     Class for the main menu.
    /// </summary>
    public sealed partial class MainMenu2Screen : FadeScreen
    {
        #region Constants

        private const int NOTSELECTED = -1;

        #endregion

        #region Fields

        private Microsoft.Xna.Framework.Audio.SoundEffectInstance _sound;

        private int _buttonIndex;
		
		private float _soundVolume;

        /// <summary>
        /// Set when Exit was chosen: the program ends once the menu has faded out.
        /// </summary>
        private bool _isExiting;

        /// <summary>
        /// The first visible button is at y = 300 and each next one 44 lower, so the third visible
        /// button is at 388.
        /// </summary>
        private const float TOP = 300;

        private const float BUTTONHEIGHT = 44;

        #endregion

        #region Constructors

        /// <summary>
        /// The menu's buttons are its child components, top to bottom.
        /// </summary>
        public MainMenu2Screen()
        {
            DoesHandleInput = true;

            Button playButton = new PlayGameButton(0);
            Button optionsButton = new Button("Options");
            Button infoButton = new Button("Info");
            Button exitButton = new Button("Exit");
            playButton.Selected += () => FadeOutTo(new StageSelectScreen());
            optionsButton.Selected += () => FadeOutTo(new OptionsScreen());
            infoButton.Selected += () => FadeOutTo(new InfoMenuScreen());
            // _isExiting is set before the fade starts, so OnComponentRemoved knows to end the
            // program.
            exitButton.Selected += () => { _isExiting = true; Exit_Selected(); };

            // Add order is both the on-screen order and the focus order. Invisible buttons are
            // skipped in layout and focus.
            Components.Add(playButton);
            Components.Add(new BuyGameButton());
            Components.Add(optionsButton);
            Components.Add(infoButton);
            Components.Add(new SelectStorageDeviceButton());
            Components.Add(exitButton);
        }

        #endregion

        #region Inheritance

        public override void UpdateViewModel()
        {
            // Positions are rebuilt every frame, so a button that turns visible or invisible opens
            // or closes its gap at once.
            UpdatePositions();
            base.UpdateViewModel();
        }

        private void Exit_Selected()
        {
            FadeOut();
        }

        /// <summary>
        /// UIUp/UIDown move the focus over the visible buttons; the focused button handles UISelect.
        /// </summary>
        public override void HandleInput()
        {
            // Input is ignored during fades, including the base handling, so a button cannot be
            // chosen again mid-fade.
            if (!_isFadingIn && !_isFadingOut)
            {
                InputConfigs input = Services.InputService.InputConfigs;
                // If both are pressed in the same frame, up wins.
                if (input.UIUp)
                {
                    MoveFocus(-1);
                }
                else if (input.UIDown)
                {
                    MoveFocus(1);
                }
                base.HandleInput();
            }
        }

        public override void OnComponentRemoved()
        {
            // Exit waits until this screen is removed, not the moment Exit is chosen.
            if (_isExiting)
            {
                ComponentManagerService.Instance.Game.Exit();
            }
            base.OnComponentRemoved();
        }

        public override void DrawView()
        {
            DrawStringCentered("ROGUELIKE", 150, CommonContentService.Colors.MenuSelected);
            // Every component must be a Button, or this foreach cast throws.
            foreach (Button button in Components)
            {
                if (button.IsVisible)
                {
                    DrawString(button.Content, button.Position, button.IsFocused ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected);
                }
            }
            base.DrawView();
        }
        
        #endregion

        /// <summary>
        /// Lays the visible buttons out centred, one under the other, and marks the one at _buttonIndex focused.
        /// </summary>
        private void UpdatePositions()
        {
            float y = TOP;
            for (int i = 0; i < Components.Count; i++)
            {
                Button button = (Button)Components[i];
                // Focus is set on every button, visible or not, by index alone.
                button._isFocused = i == _buttonIndex;
                if (button.IsVisible)
                {
                    // Centred: a width of 100 with a centre of 640 gives x = 590.
                    float width = CommonContentService.Fonts.Font.MeasureString(button.Content).X;
                    button.Position = new Vector2(Services.ScreenService.HorizontalCenter - width / 2, y);
                    y += BUTTONHEIGHT;
                }
            }
        }

        /// <summary>
        /// Moves _buttonIndex by step to the next visible button (wrapping around) and plays the menu move sound.
        /// </summary>
        private void MoveFocus(int step)
        {
            do
            {
                // Adding Count keeps the result non-negative: with 6 buttons, (0 - 1 + 6) % 6 = 5.
                // If no button is visible, this never ends.
                _buttonIndex = (_buttonIndex + step + Components.Count) % Components.Count;
            }
            while (!((Button)Components[_buttonIndex]).IsVisible);

            // Stopped first, so moves made in quick succession restart the sound.
            Button._menuMove.Stop();
            Button._menuMove.Play();
        }
    }
}
