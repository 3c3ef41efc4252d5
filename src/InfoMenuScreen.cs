/*
 * A full-screen fading menu with three info entries. Up and down move a clamped selection index,
 * select fades out to the chosen screen, and pause fades back to the main menu. All menu input is
 * ignored while the screen fades in or out.
 */
using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
	public sealed class InfoMenuScreen : FadeScreen
	{
		#region Fields

		private int _menuIndex;

		private static readonly string[] ENTRIES = { "How to Play", "Stages", "Bestiary" };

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

		#region Component

		/// <summary>
		/// UIUp/UIDown choose the entry, UISelect opens it, PauseGame goes back to the main menu.
		/// </summary>
		public override void HandleInput()
		{
			InputConfigs input = Services.InputService.InputConfigs;
			if (!_isFadingIn && !_isFadingOut)
			{
				if (input.UIUp)
				{
					// Clamped at 0, so pressing up on the first entry leaves the selection there.
					_menuIndex = Math.Max(_menuIndex - 1, 0);
				}
				else if (input.UIDown)
				{
					_menuIndex = Math.Min(_menuIndex + 1, ENTRIES.Length - 1);
				}
				else if (input.UISelect)
				{
					// Index 0 opens InfoScreen, 1 opens StageInfoScreen and 2 opens
					// BestiaryScreen. The cast to Component gives the nested conditional a common
					// type.
					FadeOutTo(_menuIndex == 0 ? new InfoScreen() : _menuIndex == 1 ? (Component)new StageInfoScreen() : new BestiaryScreen());
				}
				else if (input.PauseGame)
				{
					FadeOutTo(new MainMenu2Screen());
				}
			}
			base.HandleInput();
		}

		public override void DrawView()
		{
			DrawStringCentered("Info", 150, CommonContentService.Colors.MenuSelected);
			for (int i = 0; i < ENTRIES.Length; i++)
			{
				// Entries are drawn 44 pixels apart starting at y = 300.
				DrawStringCentered(ENTRIES[i], 300 + i * 44, i == _menuIndex ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected);
			}
			base.DrawView();
		}

		#endregion
	}
}
