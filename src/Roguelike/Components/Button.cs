namespace GARTAREN.Roguelike
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Xbox.System;

    public class Button : Component
    {
        #region Private Fields
        //--------------------------------------
        private string _content;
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
		#region Constructors, Destructors, and Event Handlers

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

        #endregion
    }
}
