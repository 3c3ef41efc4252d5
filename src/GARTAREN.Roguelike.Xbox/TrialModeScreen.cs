using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
	public sealed class TrialModeScreen : FadeScreen
	{
		#region Constructors

		public TrialModeScreen()
		{
			IsFullScreen = true;
			DoesHandleInput = true;
		}

		#endregion
	}
}
