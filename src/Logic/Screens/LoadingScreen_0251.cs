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

            _fadeInMilliseconds = 1;
            _fadeOutMilliseconds = 1;
        }
    }
}
