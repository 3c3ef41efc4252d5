using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GARTAREN.X.FadeContent;
using GARTAREN.X.SkinnedModelTypes;

namespace GARTAREN.Roguelike
{
	public sealed class GameplayScreen : FadeScreen, IGameplayScreen
	{
		#region Properties

        public Avatar Tank { get; }

        public Avatar Healer { get; }

        public Avatar Rogue { get; }

        public Avatar Mage { get; }

        public Avatar Hunter { get; }
        #endregion

		#region Fields

		private bool _hasShownSandbox;

		#endregion

        #region Methods

        public void Quit()
		{
			if (!_isFadingIn && !_isFadingOut)
			{
				FadeOut();
			}
		}
		#endregion
	}
}
