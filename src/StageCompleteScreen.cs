/*
 * Shows a full-screen stage result, success in green or failure in red, with a 500 ms fade in and
 * a 350 ms fade out. Select or pause, once the fade in is over, fades out to StageSelectScreen. On
 * removal the screen stops and disposes its sound, then runs the input state's HandleInput.
 */
namespace GARTAREN.Roguelike
{
    public sealed partial class StageCompleteScreen : FadeScreen
    {
        #region Fields

        private readonly bool _isSuccess;

        /// <summary>
        /// Gets whether we have started fading out.
        /// </summary>
        private bool _fadeOut;

        private Microsoft.Xna.Framework.Audio.SoundEffectInstance _sound;
        
        #endregion

        #region Constructors
        
        public StageCompleteScreen(bool isSuccess)
        {
            IsFullScreen = true;
            DoesHandleInput = true;

            _fadeInMilliseconds = 500.0f;
            _fadeOutMilliseconds = 350.0f;

            _isSuccess = isSuccess;
        }

        #endregion

        #region Inheritance

        public override void Initialize()
        {
            // The instance is created here, not in the constructor, and freed in
            // OnComponentRemoved.
            _sound = CommonContentService.Audio.Silence.CreateInstance();
            _sound.Play();
            base.Initialize();
        }

        /// <summary>
        /// UISelect or PauseGame leaves for StageSelectScreen.
        /// </summary>
        public override void HandleInput()
        {
            InputConfigs input = Services.InputService.InputConfigs;
            if (!_isFadingIn && !_isFadingOut && !_fadeOut && (input.UISelect || input.PauseGame))
            {
                _fadeOut = true;
                FadeOutTo(new StageSelectScreen());
            }
            base.HandleInput();
        }

        public override void OnComponentRemoved()
        {
            // Checks IsDisposed so a sound that is already disposed is not stopped or disposed
            // again.
            if (_sound != null && !_sound.IsDisposed)
            {
                _sound.Stop();
                _sound.Dispose();
            }

            // Runs after the sound is freed and before the base removal.
            Services.InputService.InputState.HandleInput();

            base.OnComponentRemoved();
        }

        public override void DrawView()
        {
            if (_isSuccess)
            {
                DrawView_IsSuccess();
            }
            else
            {
                DrawView_IsFailed();
            }

            base.DrawView();
        }
        
        #endregion

        private void DrawView_IsSuccess()
        {
            DrawStringCentered("Stage Complete!", 300, CommonContentService.Colors.Green);
            DrawStringCentered("Press Enter (A) to continue", 400, CommonContentService.Colors.MenuNotSelected);
        }

        private void DrawView_IsFailed()
        {
            DrawStringCentered("Stage Failed", 300, CommonContentService.Colors.Red);
            DrawStringCentered("Press Enter (A) to continue", 400, CommonContentService.Colors.MenuNotSelected);
        }
    }
}
