using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
	/// <summary>
	/// Shown over the stage select when a stage the trial locks is chosen: offers to buy the full game
	/// (BuyGameScreen) or to go back to the stage select.
	/// </summary>
	public sealed class TrialModeScreen : FadeScreen
	{
		#region Fields

		private int _menuIndex;

		/// <summary>
		/// Order matters: HandleInput treats index 0 as the buy entry.
		/// </summary>
		private static readonly string[] ENTRIES = { "Buy Full Game", "Back" };

		#endregion

		#region Constructors

		public TrialModeScreen()
		{
			IsFullScreen = true;
			DoesHandleInput = true;
		}

		#endregion

		#region Component

		/// <summary>
		/// UIUp/UIDown choose the entry, UISelect takes it, PauseGame goes back.
		/// </summary>
		public override void HandleInput()
		{
			InputConfigs input = Services.InputService.InputConfigs;
			// Input is ignored while a fade runs.
			if (!_isFadingIn && !_isFadingOut)
			{
				if (input.UIUp)
				{
					// Clamped, not wrapped: Up on the first entry stays there.
					_menuIndex = Math.Max(_menuIndex - 1, 0);
				}
				else if (input.UIDown)
				{
					_menuIndex = Math.Min(_menuIndex + 1, ENTRIES.Length - 1);
				}
				else if (input.UISelect)
				{
					// Only entry 0 leads to BuyGameScreen; Back passes null.
					FadeOutTo(_menuIndex == 0 ? new BuyGameScreen() : null);
				}
				else if (input.PauseGame)
				{
					FadeOut();
				}
			}
			base.HandleInput();
		}

		public override void DrawView()
		{
			DrawStringCentered("Trial Version", 150, CommonContentService.Colors.MenuSelected);
			DrawStringCentered("Only the first stage can be played in the trial.", 230, CommonContentService.Colors.MenuNotSelected);
			for (int i = 0; i < ENTRIES.Length; i++)
			{
				// Entries are 44 px apart from y 340, so Back is drawn at 384.
				DrawStringCentered(ENTRIES[i], 340 + i * 44, i == _menuIndex ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected);
			}
			base.DrawView();
		}

		#endregion
	}
}
