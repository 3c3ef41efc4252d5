/*
 * Holds one frame's menu-navigation and pause flags. Set overwrites all six together, and the
 * read-only properties return whatever the last Set stored.
 */
namespace GARTAREN.Roguelike
{
	using Microsoft.Xna.Framework;

	public sealed class InputConfig
	{
		#region Private Fields
		//--------------------------------------

		private bool _uiLeft;

		private bool _uiRight;

		private bool _uiUp;

		private bool _uiDown;

		private bool _uiSelect;

		private bool _pauseGame;
		#endregion

		#region Public Properties

		public bool UILeft { get { return _uiLeft; } }

		public bool UIRight { get { return _uiRight; } }

		public bool UIUp { get { return _uiUp; } }

		public bool UIDown { get { return _uiDown; } }

		public bool UISelect { get { return _uiSelect; } }

		public bool PauseGame { get { return _pauseGame; } }
		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the flags for this frame (InputConfigs.Update does, from InputState).
		/// </summary>
		public void Set(bool uiLeft, bool uiRight, bool uiUp, bool uiDown, bool uiSelect, bool pauseGame)
		{
			// All six flags are written on every call, so a flag passed as false is cleared rather
			// than kept from an earlier frame.
			_uiLeft = uiLeft;
			_uiRight = uiRight;
			_uiUp = uiUp;
			_uiDown = uiDown;
			_uiSelect = uiSelect;
			_pauseGame = pauseGame;
		}
		#endregion
	}
}
