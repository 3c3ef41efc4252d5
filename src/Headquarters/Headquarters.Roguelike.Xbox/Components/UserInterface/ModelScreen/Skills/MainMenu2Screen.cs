using GARTAREN.Framework;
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

        #endregion

        #region Inheritance

        public override void UpdateViewModel()
        {
            UpdatePositions();
            base.UpdateViewModel();
        }

        private void Exit_Selected()
        {
            FadeOut();
        }
        
        #endregion
    }
}
