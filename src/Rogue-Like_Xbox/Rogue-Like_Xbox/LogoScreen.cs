using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// This is the introduction and logo screen component for the game.
    /// </summary>
    public sealed class LogoScreen : FadeScreen
    {
        #region Constructor
        public LogoScreen()
        {
            DoesHandleInput = true;
        }
        #endregion


        private bool _fadeOut;
    }
}
