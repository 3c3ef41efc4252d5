/*
 * Lets the player pick one of seven stages on row 0 or the sandbox on row 1. It then fades out to
 * a GameTypeScreen for that stage, or to the main menu on pause. HandleInput only records _fadeOut
 * and the next screen; UpdateModel starts the actual fade once no fade is running. The column
 * index is static, so the last chosen column carries over to new instances of this screen.
 */
using System;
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
		/// <summary>
		/// Static, so it is shared by all instances and kept after the screen closes, while the row
		/// starts at 0 each time.
		/// </summary>
		private static int _stageColumnIndex;
		private int[] _stageColumnIndexMax = new int[2];

		#endregion

		#region Constructors

		public StageSelectScreen()
		{
			#region Initialize Members

			DoesHandleInput = true;

			// Row 0 has 7 stage columns and row 1 has one, the sandbox.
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

		/// <summary>
		/// UILeft/UIRight move along the row, UIUp/UIDown between the rows, UISelect chooses the stage
		/// (in trial mode only the first one: the others show TrialModeScreen), PauseGame goes back to the main menu.
		/// </summary>
		public override void HandleInput()
		{
			InputConfigs input = Services.InputService.InputConfigs;
			// Checking _fadeOut blocks further input between a choice and the fade that
			// UpdateModel starts.
			if (!_isFadingIn && !_isFadingOut && !_fadeOut)
			{
				if (input.UILeft)
				{
					_stageColumnIndex = Math.Max(_stageColumnIndex - 1, 0);
				}
				else if (input.UIRight)
				{
					_stageColumnIndex = Math.Min(_stageColumnIndex + 1, _stageColumnIndexMax[_stageRowIndex] - 1);
				}
				else if (input.UIUp || input.UIDown)
				{
					_stageRowIndex = input.UIUp ? 0 : 1;
					// Clamps the kept column into the new row: moving down from column 5 gives
					// min(5, 0) = 0.
					_stageColumnIndex = Math.Min(_stageColumnIndex, _stageColumnIndexMax[_stageRowIndex] - 1);
				}
				else if (input.UISelect)
				{
					// In trial mode only stage 0 goes on. Any other stage opens TrialModeScreen on
					// top and leaves this screen as it is.
					if (BuyGameService.Instance.IsTrialMode && Stage != 0)
					{
						ComponentManagerService.Instance.AddComponent(new TrialModeScreen());
					}
					else
					{
						_success = true;
						_fadeOut = true;
						_nextScreen = new GameTypeScreen(Stage);
					}
				}
				else if (input.PauseGame)
				{
					_success = false;
					_fadeOut = true;
					_nextScreen = new MainMenu2Screen();
				}
			}
			base.HandleInput();
		}

		public override void DrawView()
		{
			DrawStringCentered("Select Stage", 150, CommonContentService.Colors.MenuSelected);
			for (int column = 0; column < _stageColumnIndexMax[0]; column++)
			{
				// Columns are 150 px apart around the centre: column 0 is drawn at (0 - 3.5) * 150
				// + 20 = -505 px from it.
				DrawString("Stage " + (column + 1), new Vector2(Services.ScreenService.HorizontalCenter + (column - 3.5f) * 150 + 20, 320), GetColor(0, column));
			}
			DrawStringCentered("Sandbox", 420, GetColor(1, 0));
			base.DrawView();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the chosen stage: 0 to 6 for the stages of row 0, 7 for the sandbox of row 1.
		/// </summary>
		private int Stage
		{
			get
			{
				// Row 0 gives the column itself, 0 to 6; row 1 gives 7 + column, so 7 for the
				// sandbox.
				return _stageRowIndex == 0 ? _stageColumnIndex : _stageColumnIndexMax[0] + _stageColumnIndex;
			}
		}

		private Color GetColor(int row, int column)
		{
			return row == _stageRowIndex && column == _stageColumnIndex ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected;
		}
		#endregion
	}
}
