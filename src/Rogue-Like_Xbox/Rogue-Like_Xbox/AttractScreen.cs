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

        private AttractScreenState _attractScreenState;

        #region Callbacks
        private void HandleInput_PersistentGameInfoLoaded()
        {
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
