using Microsoft.Xna.Framework;
using GARTAREN.X.MenuSystem;

namespace GARTAREN.Roguelike
{
	public sealed class InfoMenuScreen : FadeScreen
	{
		#region Fields

		private int _menuIndex;

		#endregion

		#region Constructors

		public InfoMenuScreen()
		{
			IsFullScreen = true;
			DoesHandleInput = true;
			_fadeInMilliseconds = 500.0f;
			_fadeOutMilliseconds = 350.0f;
		}

		#endregion
	}
}
