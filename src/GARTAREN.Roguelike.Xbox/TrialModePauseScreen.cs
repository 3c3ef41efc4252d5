using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using GARTAREN.X.MenuSystem;

namespace GARTAREN.Roguelike
{
	public sealed class TrialModePauseScreen : Component
	{
		#region Constructors

		public TrialModePauseScreen()
		{
			DoesHandleInput = true;
			IsFullScreen = false;
			IgnorePause = true;
		}
		#endregion
	}
}
