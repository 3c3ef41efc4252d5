using System;

namespace GARTAREN.Roguelike
{
    public abstract partial class FadeScreen : ComponentContainer
    {
        protected bool _isFadingIn;

        protected float _fadeInMilliseconds;

        protected bool _isFadingOut;

        protected float _fadeOutMilliseconds;

        /// <summary>
        /// Gets if the screen should remove itself on the next cycle
        /// </summary>
        private bool _shouldRemove;

        #region Component
        //
        // Summary:
        //     Gets the flag for if the screen is always a full screen
        public override bool IsFullScreen
        {
            get
            {
                return true;
            }
            set 
            { 
            }
        }

        //
        // Summary:
        //     Traverses the entries, updates the alpha for the fading percent, and tells child
        //     instances and if they have been faded out to remove themselves
        public override void UpdateViewModel()
        {
            UpdatePercent();
            CheckRemoveScreen();
            base.UpdateViewModel();
        }
        #endregion

        /// <summary>
        /// Gets the alpha used to lighten or darken the screen when fading in or out
        /// </summary>
        private float _alpha;

        //
        // Summary:
        //     Calling this will signal to update to start fading in
        public void FadeIn()
        {
            if (!_isFadingIn)
            {
                _isFadingIn = true;

                this._startTime = System.TimeSpan.Zero;
                this._isFadingOut = false;
                this._endTime = TimeSpan.Zero;
            }
        }

        //
        // Summary:
        //     Calling this will signal to update to start to fade out
        public void FadeOut()
        {
            if (!_isFadingOut)
            {
                _isFadingOut = true;

                this._endTime = TimeSpan.Zero;
            }
        }
    }
}
