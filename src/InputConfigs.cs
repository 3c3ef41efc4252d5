namespace GARTAREN.Roguelike
{
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Input;

	/// <summary>
	/// The one-press flags (true only on the frame a key or button goes down) of each player, set each frame from InputState.
	/// The keyboard belongs to player one, together with pad one. Bindings:
	///   UIUp       Up arrow, W           D-pad up, left stick up
	///   UIDown     Down arrow, S         D-pad down, left stick down
	///   UILeft     Left arrow, A         D-pad left, left stick left
	///   UIRight    Right arrow, D        D-pad right, left stick right
	///   UISelect   Enter, Space          A
	///   PauseGame  Escape                Start, Back, B      (pauses the game; backs out of a menu)
	/// The flags named here (UIUp, ...) are the controlling player's, or any player's while none is chosen.
	/// </summary>
	public sealed class InputConfigs
	{
		#region Private Fields

		/// <summary>
		/// One config per input slot, indexed by PlayerIndex and sized by InputState.MAXINPUTS. It
		/// stays null until Initialize runs, so indexing or Update before then throws.
		/// </summary>
		private InputConfig[] _players;

		/// <summary>
		/// OR of every player's flags for the frame. Screens read it before a controlling player
		/// exists.
		/// </summary>
		private InputConfig _anyPlayer;
		#endregion

		#region Public Properties

		public InputConfig this[PlayerIndex playerIndex] { get { return _players[(int)playerIndex]; } }

		public InputConfig AnyPlayer { get { return _anyPlayer; } }

		public InputConfig ControllingPlayer
		{
			get
			{
				// Null until a controlling player is chosen. After that, only that player's input
				// drives the UI flags below, and the other pads are ignored here.
				PlayerIndex? playerIndex = Services.InputService.PlayerIndexes[0];
				return playerIndex.HasValue ? this[playerIndex.Value] : _anyPlayer;
			}
		}

		public bool UILeft { get { return ControllingPlayer.UILeft; } }

		public bool UIRight { get { return ControllingPlayer.UIRight; } }

		public bool UIUp { get { return ControllingPlayer.UIUp; } }

		public bool UIDown { get { return ControllingPlayer.UIDown; } }

		public bool UISelect { get { return ControllingPlayer.UISelect; } }

		public bool PauseGame { get { return ControllingPlayer.PauseGame; } }
		#endregion

		#region Public Methods

		public void Initialize()
		{
			_players = new InputConfig[InputState.MAXINPUTS];
			for (int i = 0; i < _players.Length; i++)
			{
				_players[i] = new InputConfig();
			}
			_anyPlayer = new InputConfig();
		}

		public void Update(InputState inputState)
		{
			// Per-frame accumulators for _anyPlayer. Each starts false, so a frame with no press
			// leaves every AnyPlayer flag false.
			bool left = false, right = false, up = false, down = false, select = false, pause = false;
			for (int i = 0; i < _players.Length; i++)
			{
				PlayerIndex playerIndex = (PlayerIndex)i;
				InputConfig config = _players[i];
				config.Set(
					IsNewPress(inputState, playerIndex, new[] { Keys.Left, Keys.A }, Buttons.DPadLeft, Buttons.LeftThumbstickLeft),
					IsNewPress(inputState, playerIndex, new[] { Keys.Right, Keys.D }, Buttons.DPadRight, Buttons.LeftThumbstickRight),
					IsNewPress(inputState, playerIndex, new[] { Keys.Up, Keys.W }, Buttons.DPadUp, Buttons.LeftThumbstickUp),
					IsNewPress(inputState, playerIndex, new[] { Keys.Down, Keys.S }, Buttons.DPadDown, Buttons.LeftThumbstickDown),
					IsNewPress(inputState, playerIndex, new[] { Keys.Enter, Keys.Space }, Buttons.A),
					IsNewPress(inputState, playerIndex, new[] { Keys.Escape }, Buttons.Start, Buttons.Back, Buttons.B));
				left |= config.UILeft;
				right |= config.UIRight;
				up |= config.UIUp;
				down |= config.UIDown;
				select |= config.UISelect;
				pause |= config.PauseGame;
			}
			// Set only after every player has been set this frame, so AnyPlayer never mixes this
			// frame with the last.
			_anyPlayer.Set(left, right, up, down, select, pause);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// True when any listed pad button of this player went down this frame. For player one, a
		/// listed key also counts. Buttons are checked first, but that only short-circuits and
		/// never changes the result.
		/// </summary>
		private static bool IsNewPress(InputState inputState, PlayerIndex playerIndex, Keys[] keys, params Buttons[] buttons)
		{
			foreach (Buttons button in buttons)
			{
				if (inputState.IsNewButtonPress(button, playerIndex))
				{
					return true;
				}
			}
			// The keyboard counts for player one only, so a key press never shows up as another
			// player's input.
			if (playerIndex == PlayerIndex.One)
			{
				foreach (Keys key in keys)
				{
					if (inputState.IsNewKeyPress(key))
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion
	}
}
