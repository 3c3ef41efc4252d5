namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;


    public sealed class OptionsScreen : FadeScreen {
        private int _rowIndex;

        public OptionsScreen() {
            IsFullScreen = true;
            DoesHandleInput = true;

            _fadeInMilliseconds = 500;
            _fadeOutMilliseconds = 350;
        }
    }
}
