using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    ///     Service that handles the display and identification of 
    ///     displayable components.
    /// </summary>
    public sealed class ScreenService : Component
    {
        #region Inheritance

        public override void Initialize()
        {
            base.Initialize();
        }

        #endregion

        /// <summary>
        /// Gets the width.
        /// </summary>
        public int Width
        {
            get
            {
                return 1280;
            }
        }

        /// <summary>
        /// Gets the height.
        /// </summary>
        public int Height
        {
            get
            {
                return 720;
            }
        }

        /// <summary>
        /// Gets the horizontal center.
        /// </summary>
        public int HorizontalCenter
        {
            get
            {
                return Width / 2;
            }
        }

        /// <summary>
        /// Gets the vertical center.
        /// </summary>
        public int VerticalCenter
        {
            get
            {
                return Height / 2;
            }
        }
    }
}
