/*
 * Menu buttons that react to the select input. Each frame, HandleInput reads the controlling
 * player's input config. When the button is focused, visible and the select flag is set, it calls
 * OnSelected, which raises Selected. Subclasses can override Content, IsVisible and OnSelected,
 * and PlayGameButton supplies a fixed label.
 */
namespace GARTAREN.Roguelike
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    public class Button : Component
    {
        #region Private Fields
        //--------------------------------------
        private string _content;
		/// <summary>
		/// Read by HandleInput. Nothing in this class writes it, so focus has to be set from
		/// outside.
		/// </summary>
		public bool _isFocused = false;
		private readonly bool _useControllingPlayer;
		private readonly bool _useAnyPlayer;
		public static SoundEffectInstance _menuMove;
		#endregion

		#region Public Properties

		public virtual string Content
		{
			get
			{
				return _content;
			}
		}
		public virtual bool IsVisible { get { return true; } }
		public bool IsFocused
		{
			get { return _isFocused; }
		}

		/// <summary>
		/// Where the button's text is drawn (set by the menu that lays it out).
		/// </summary>
		public Vector2 Position;

		/// <summary>
		/// Raised when the player selects the focused button.
		/// </summary>
		public event System.Action Selected;
		#region Constructors, Destructors, and Event Handlers

		public Button()
			: this(null)
		{
		}

		public Button(string content)
		{
			_content = content;
			_useControllingPlayer = true;
		}

		public override void HandleInput()
		{
			InputConfigs inputConfigs = Services.InputService.InputConfigs;
			// Both constructors end in the one that sets _useControllingPlayer to true, so the
			// controlling player's config is the one read here.
			InputConfig input = _useControllingPlayer ? inputConfigs.ControllingPlayer : inputConfigs.AnyPlayer;
			if (_isFocused && IsVisible && input.UISelect)
			{
				// Selection is handled before base.HandleInput runs.
				OnSelected();
			}
			base.HandleInput();
		}

		/// <summary>
		/// What selecting the button does: raises Selected.
		/// </summary>
		protected virtual void OnSelected()
		{
			// With no handlers attached, selecting does nothing.
			if (Selected != null)
			{
				Selected();
			}
		}
		#endregion
		#endregion
	}

	public sealed class PlayGameButton : Button
    {
        #region Private Fields
        //--------------------------------------

        private readonly int _gameIndex;
        #endregion

        #region Public Properties

        public sealed override string Content { get; }

        #endregion

        #region Constructors, Destructors, and Event Handlers

        public PlayGameButton(int gameIndex)
        {
            _gameIndex = gameIndex;
            // Content is get-only, so it can only be set here in the constructor. The base field
            // _content stays null, because Button() passes null.
            Content = "Play Game";
        }
        #endregion
    }
}
