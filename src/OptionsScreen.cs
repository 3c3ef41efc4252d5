/*
 * Options menu on a full-screen fading screen. HandleInput moves a row cursor and changes the
 * option values held in StorageDeviceService.SaveOptions, toggling the three on/off rows and
 * stepping the three volumes by 0.1. DrawView lists each row label beside its current value. Every
 * change applies the volumes again at once through ApplyVolumes, so sound and music follow the
 * menu before anything is saved.
 */
namespace GARTAREN.Roguelike {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Media;


    /// <summary>
    /// One row per SaveOptions field: UIUp/UIDown choose the row, UILeft/UIRight change its value,
    /// PauseGame saves the options and goes back to the main menu.
    /// </summary>
    public sealed class OptionsScreen : FadeScreen {
        /// <summary>
        /// Index into ROWS, from 0 to 5, kept in range by the clamps in HandleInput.
        /// </summary>
        private int _rowIndex;

        /// <summary>
        /// The order must match the case numbers in ChangeValue and GetValue; for example, row 3 is
        /// Master Volume in all three places.
        /// </summary>
        private static readonly string[] ROWS = { "Screen Safe Area", "Vertical Split", "Show Buttons", "Master Volume", "Music Volume", "Effects Volume" };

        public OptionsScreen() {
            IsFullScreen = true;
            DoesHandleInput = true;

            _fadeInMilliseconds = 500;
            _fadeOutMilliseconds = 350;
        }

        /// <summary>
        /// Applies the saved volumes to the game's sound effects and music.
        /// </summary>
        public static void ApplyVolumes() {
            SaveOptions options = Services.StorageDeviceService.SaveOptions;
            // The master volume scales both channels. For example, a master volume of 0.5 with an
            // effects volume of 0.8 gives SoundEffect.MasterVolume 0.4.
            SoundEffect.MasterVolume = options.MasterVolume * options.FXVolume;
            MediaPlayer.Volume = options.MasterVolume * options.MusicVolume;
        }

        public override void HandleInput() {
            InputConfigs input = Services.InputService.InputConfigs;
            // Input is ignored while a fade runs, so no row or value changes during a transition.
            if (!_isFadingIn && !_isFadingOut) {
                // Only one action is taken per call: up wins over down, and left with right held
                // together counts as right.
                if (input.UIUp) {
                    // Clamped at 0, so pressing up on the first row keeps the cursor there rather
                    // than wrapping.
                    _rowIndex = Math.Max(_rowIndex - 1, 0);
                }
                else if (input.UIDown) {
                    _rowIndex = Math.Min(_rowIndex + 1, ROWS.Length - 1);
                }
                else if (input.UILeft || input.UIRight) {
                    // On the three toggle rows the sign of the step does not matter, because left
                    // and right both flip the value.
                    ChangeValue(input.UIRight ? 1 : -1);
                }
                else if (input.PauseGame) {
                    // The options are persisted before the fade to the main menu starts.
                    Services.StorageDeviceService.SavePersistentGameInfo();
                    FadeOutTo(new MainMenu2Screen());
                }
            }
            base.HandleInput();
        }

        public override void DrawView() {
            // Layout uses fixed pixels: the title at y 150, rows from y 260 in steps of 44, labels
            // at x 400 and values at x 760. The last row, 5, sits at 260 + 5 * 44 = 480.
            DrawStringCentered("Options", 150, CommonContentService.Colors.MenuSelected);
            for (int i = 0; i < ROWS.Length; i++) {
                Color color = i == _rowIndex ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected;
                DrawString(ROWS[i], new Vector2(400, 260 + i * 44), color);
                DrawString(GetValue(i), new Vector2(760, 260 + i * 44), color);
            }
            base.DrawView();
        }

        private void ChangeValue(int step) {
            SaveOptions options = Services.StorageDeviceService.SaveOptions;
            switch (_rowIndex) {
                case 0: options.IsScreenSafe = !options.IsScreenSafe; break;
                case 1: options.IsVerticalSplit = !options.IsVerticalSplit; break;
                case 2: options.ShowButtons = !options.ShowButtons; break;
                case 3: options.MasterVolume = StepVolume(options.MasterVolume, step); break;
                case 4: options.MusicVolume = StepVolume(options.MusicVolume, step); break;
                case 5: options.FXVolume = StepVolume(options.FXVolume, step); break;
            }
            // Runs after every change, toggles included, so the live volumes always match the
            // stored options.
            ApplyVolumes();
        }

        private static float StepVolume(float volume, int step) {
            // Rounding to one decimal keeps repeated float steps on the 0.1 grid, and the clamp
            // bounds the result. For example, 0.9 + 0.1 gives 1.0; a further step up gives 1.1,
            // which clamps to 1; and 0 - 0.1 clamps to 0.
            return MathHelper.Clamp((float)Math.Round(volume + step * 0.1f, 1), 0, 1);
        }

        private string GetValue(int row) {
            SaveOptions options = Services.StorageDeviceService.SaveOptions;
            switch (row) {
                case 0: return options.IsScreenSafe ? "On" : "Off";
                case 1: return options.IsVerticalSplit ? "On" : "Off";
                case 2: return options.ShowButtons ? "On" : "Off";
                // Shown as a whole percentage, so 0.8 displays as 80%.
                case 3: return (int)Math.Round(options.MasterVolume * 100) + "%";
                case 4: return (int)Math.Round(options.MusicVolume * 100) + "%";
                // The default case covers row 5, Effects Volume, the only row left once the cursor
                // stays within 0 to 5.
                default: return (int)Math.Round(options.FXVolume * 100) + "%";
            }
        }
    }
}
