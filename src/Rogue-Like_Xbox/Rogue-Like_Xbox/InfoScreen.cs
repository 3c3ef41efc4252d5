using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public sealed class InfoScreen : FadeScreen
    {
        #region Constructor
        public InfoScreen()
        {
            IsFullScreen = true;
            DoesHandleInput = true;

            _fadeInMilliseconds = 1000;
            _fadeOutMilliseconds = 350;
        }
        #endregion

        private float _top;

        private float _lineHeight = 28;
    }
}
