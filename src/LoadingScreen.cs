/*
 * Full-screen fading screen shown while the game content loads. Initialize asks
 * CommonContentService to start loading if the content is not loaded yet. Each UpdateModel waits
 * until loading is done and no fade is running, then fades out to a GameplayScreen for the stored
 * stage. DrawView shows a centred "Loading..." text.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    public sealed class LoadingScreen : FadeScreen {

        public LoadingScreen()
            : base() {
            IsFullScreen = true;
            DoesHandleInput = true;

            // Fades of 1 ms make the screen appear and leave almost at once.
            _fadeInMilliseconds = 1;
            _fadeOutMilliseconds = 1;
        }

        /// <summary>
        /// The stage GameplayScreen plays once the game content is loaded.
        /// </summary>
        private readonly int _stage;

        /// <summary>
        /// Chaining to the parameterless constructor sets the full-screen and fade settings before
        /// the stage is stored.
        /// </summary>
        public LoadingScreen(int stage)
            : this() {
            _stage = stage;
        }

        public override void Initialize() {
            // If the content is already loaded, no request is raised, and UpdateModel moves on as
            // soon as the fade-in ends.
            if (!Services.CommonContentService.IsGameContentLoaded) {
                Services.CommonContentService.ShouldLoadStage = true;
            }
            base.Initialize();
        }

        public override void UpdateModel() {
            // The fade checks keep the switch to gameplay from starting during the fade-in or
            // during a fade-out that is already running.
            if (!_isFadingIn && !_isFadingOut && Services.CommonContentService.IsGameContentLoaded) {
                FadeOutTo(new GameplayScreen(_stage));
            }
            base.UpdateModel();
        }

        public override void DrawView() {
            DrawStringCentered("Loading...", Services.ScreenService.VerticalCenter, CommonContentService.Colors.MenuSelected);
            base.DrawView();
        }
    }
}
