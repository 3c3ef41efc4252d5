using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
	public sealed class StageSelectScreen : FadeScreen
	{
		#region Fields

		private bool _fadeOut;
		private bool _success;
		private int _stageRowIndex;
		private static int _stageColumnIndex;
		private int[] _stageColumnIndexMax = new int[2];

		#endregion

		#region Constructors

		public StageSelectScreen()
		{
			#region Initialize Members

			DoesHandleInput = true;

			_stageColumnIndexMax[0] = 7;
			_stageColumnIndexMax[1] = 1;

			#endregion
		}
		#endregion

		#region Virtual Methods

		public override void UpdateModel()
		{
			if (!_isFadingIn &&
				!_isFadingOut &&
				_fadeOut)
			{
				FadeOut();
			}

			base.UpdateModel();
		}
		#endregion
	}
}
