/*
 * Title screen that waits for any of the four players to press select or pause, makes that player
 * the controlling one and starts loading the saved options from the storage device. A state field
 * drives both input and drawing. PressStart shows the prompt. The loading state shows a loading
 * line and lets pause skip the wait. Both the loaded and the skipped states fade the screen out
 * toward the main menu screen stored as _nextScreen in Initialize. The load callback moves to the
 * loaded state without looking at its result, so a failed load takes the same path as a successful
 * one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// This is presented if the user doesn't have a save game on their storage device.
    /// </summary>
    public sealed class AttractScreen : FadeScreen
    {
        #region Constructor
        public AttractScreen()
        {
            DoesHandleInput = true;
        }
        #endregion

        /// <summary>
        /// DrawView shows the prompt only in PressStart and the loading line in every other state,
        /// so a new state needs handling in both HandleInput and DrawView.
        /// </summary>
        private AttractScreenState _attractScreenState;

        #region Component
        public override void Initialize()
        {
            _nextScreen = new MainMenu2Screen();
            base.Initialize();
        }

        public override void HandleInput()
        {
            switch (_attractScreenState)
            {
                case AttractScreenState.PressStart:
                    HandleInput_PressStart();
                    break;
                case AttractScreenState.LoadingPersistentGameInfo:
                    // Pause is read from the combined InputConfigs here, not from the config of
                    // the player chosen in PressStart.
                    if (Services.InputService.InputConfigs.PauseGame)
                    {
                        _attractScreenState = AttractScreenState.ContinuingWithoutPersistentGameInfo;
                    }
                    break;
                case AttractScreenState.PersistentGameInfoLoaded:
                    // Runs on every input pass while the state stays loaded, ahead of the fade
                    // check.
                    OptionsScreen.ApplyVolumes();
                    HandleInput_PersistentGameInfoLoaded();
                    break;
                case AttractScreenState.ContinuingWithoutPersistentGameInfo:
                    HandleInput_ContinuingWithoutPersistentGameInfo();
                    break;
            }
            base.HandleInput();
        }

        public override void DrawView()
        {
            float center = Services.ScreenService.VerticalCenter;
            DrawStringCentered("ROGUELIKE", center - 80, CommonContentService.Colors.MenuSelected);
            if (_attractScreenState == AttractScreenState.PressStart)
            {
                DrawStringCentered("Press Start (Enter)", center + 40, CommonContentService.Colors.MenuNotSelected);
            }
            else
            {
                DrawStringCentered("Loading saved game... (Escape to continue without it)", center + 40, CommonContentService.Colors.MenuNotSelected);
            }
            base.DrawView();
        }
        #endregion

        /// <summary>
        /// The player who presses start becomes the controlling player, whose persistent game info is then loaded.
        /// </summary>
        private void HandleInput_PressStart()
        {
            for (PlayerIndex playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; playerIndex++)
            {
                InputConfig input = Services.InputService.InputConfigs[playerIndex];
                // Presses are ignored until the fade-in ends. The first player in order One to
                // Four with select or pause set is the one taken.
                if (!_isFadingIn && (input.UISelect || input.PauseGame))
                {
                    // Slot 0 of PlayerIndexes holds the controlling player.
                    Services.InputService.PlayerIndexes[0] = playerIndex;
                    _attractScreenState = AttractScreenState.LoadingPersistentGameInfo;
                    Services.StorageDeviceService.LoadPersistentGameInfo(LoadPersistentGameInfoCompleted);
                    // Returning at once starts only one load, even if several players press in the
                    // same pass.
                    return;
                }
            }
        }

        #region Callbacks
        private void HandleInput_PersistentGameInfoLoaded()
        {
            // Both guards keep FadeOut from being started during the fade-in or again on later
            // passes.
            if (!_isFadingIn && !_isFadingOut)
                FadeOut();
        }

        private void HandleInput_ContinuingWithoutPersistentGameInfo()
        {
            if (!_isFadingIn && !_isFadingOut)
                FadeOut();
        }

        private void LoadPersistentGameInfoCompleted(bool result)
        {
            _attractScreenState = AttractScreenState.PersistentGameInfoLoaded;
        }
        #endregion
    }
}
