using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	/// <summary>
	/// The pause menu over the paused stage: Resume, Quit and, in trial mode only, Buy Game.
	/// </summary>
	public sealed class TrialModePauseScreen : Component
	{
		#region Fields

		private readonly Button[] _buttons;

		private int _buttonIndex;

		#endregion

		#region Constructors

		public TrialModePauseScreen()
		{
			DoesHandleInput = true;
			// Not full screen, so the paused stage stays visible under the dimming.
			IsFullScreen = false;
			// It has to keep working while IsPaused is set, since only Resume clears it.
			IgnorePause = true;

			Button resumeButton = new Button("Resume");
			Button quitButton = new Button("Quit");
			resumeButton.Selected += Resume;
			quitButton.Selected += Quit;
			// Buy Game comes last; whether it shows depends on the BuyGameButton's IsVisible.
			_buttons = new Button[] { resumeButton, quitButton, new BuyGameButton() };
			// Resume starts focused, matching _buttonIndex 0.
			_buttons[0]._isFocused = true;
		}
		#endregion

		#region Component

		/// <summary>
		/// UIUp/UIDown move over the visible buttons, UISelect selects the focused one, PauseGame resumes.
		/// </summary>
		public override void HandleInput()
		{
			InputConfigs input = Services.InputService.InputConfigs;
			if (input.PauseGame)
			{
				Resume();
				// Return at once, so the buttons of the removed screen get no input this frame.
				return;
			}
			if (input.UIUp || input.UIDown)
			{
				int step = input.UIUp ? -1 : 1;
				do
				{
					// Adding Length keeps the operand non-negative: Up from 0 goes to 2. Hidden
					// buttons are skipped, so at least one must be visible or this never ends.
					_buttonIndex = (_buttonIndex + step + _buttons.Length) % _buttons.Length;
				}
				while (!_buttons[_buttonIndex].IsVisible);
				for (int i = 0; i < _buttons.Length; i++)
				{
					_buttons[i]._isFocused = i == _buttonIndex;
				}
			}
			foreach (Button button in _buttons)
			{
				button.HandleInput();
			}
			base.HandleInput();
		}

		/// <summary>
		/// Dims the stage and draws the visible buttons in the middle of the screen.
		/// </summary>
		public override void DrawView()
		{
			SpriteBatch spriteBatch = ComponentManagerService.Instance.SpriteBatch;
			SpriteFont font = CommonContentService.Fonts.Font;
			ScreenService screen = Services.ScreenService;
			spriteBatch.Begin();
			// Black at 60% over the whole screen dims the stage beneath.
			spriteBatch.Draw(CommonContentService.Textures.White, new Rectangle(0, 0, screen.Width, screen.Height), Color.Black * 0.6f);
			spriteBatch.DrawString(font, "Paused", new Vector2(screen.HorizontalCenter - font.MeasureString("Paused").X / 2, 220), CommonContentService.Colors.MenuSelected);
			float y = 320;
			foreach (Button button in _buttons)
			{
				if (button.IsVisible)
				{
					spriteBatch.DrawString(font, button.Content, new Vector2(screen.HorizontalCenter - font.MeasureString(button.Content).X / 2, y), button.IsFocused ? CommonContentService.Colors.MenuSelected : CommonContentService.Colors.MenuNotSelected);
					// 44 px per visible button; hidden buttons take no space.
					y += 44;
				}
			}
			spriteBatch.End();
			base.DrawView();
		}
		#endregion

		#region Callbacks

		private void Resume()
		{
			ComponentManagerService.Instance.IsPaused = false;
			ComponentManagerService.Instance.RemoveComponent(this);
		}

		/// <summary>
		/// Resumes and quits the stage (GameplayScreen.Quit).
		/// </summary>
		private void Quit()
		{
			// Unpause and close this screen first, then quit every GameplayScreen in Components.
			Resume();
			foreach (Component component in ComponentManagerService.Instance.Components)
			{
				if (component is GameplayScreen)
				{
					((GameplayScreen)component).Quit();
				}
			}
		}
		#endregion
	}
}
