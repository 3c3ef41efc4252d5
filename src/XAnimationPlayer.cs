using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Controls playback of an Animation.
    /// </summary>
    public partial class XAnimationPlayer : AnimationPlayer
    {
        #region Fields

        private int _currentKeyframe;

        // Per second playback speed of the current animation.
        private float _timeScale;

        private TimeSpan _currentTimeValue;

        #endregion

        #region Properties

        /// <summary>
        /// Read-only outside the class; it reports _currentTimeValue.
        /// </summary>
        public TimeSpan CurrentTime
        {
            get { return _currentTimeValue; }
        }

        #endregion

        public override void DrawView()
        {
            // Draws through the DrawView(bool) overload, always with true.
            DrawView(true);
        }
    }
}
