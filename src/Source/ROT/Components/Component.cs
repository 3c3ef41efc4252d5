using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public abstract partial class Component
    {
        private bool _hasInitialized;

        private bool _hasUpdatedModel;

        public System.Type ComponentType
        {
            get
            {
                if (this._componentType == null)
                {
                    this._componentType = this.GetType();
                }
                return this._componentType;
            }
        }

        public bool HasInitialized
        {
            get
            {
                return _hasInitialized;
            }
            private set
            {
                this._hasInitialized = value;
            }
        }

        public bool HasUpdatedModel
        {
            get
            {
                return _hasUpdatedModel;
            }
            private set
            {
                this._hasUpdatedModel = value;
            }
        }

        //
        // Summary:
        //     Determine if the screen is a popup or overlay (else the screens below should still
        //     be drawn)
        public virtual bool IsFullScreen { get; set; }

        //
        // Summary:
        //     Determine if the screen is covered by another screen and thus transitioning or
        //     is otherwise hidden
        public bool IsFullyCoveredByOtherScreen { get; set; }

        //
        // Summary:
        //     Determine if the instance will use user input.  If false, input will pass down
        //     to another instance
        public bool DoesHandleInput { get; set; }

        //
        // Summary:
        //     Gets or sets the flag that specifies whether or not a component should run during
        //     a pause
        public bool IgnorePause { get; protected set; }

        public Component()
        {
            IgnorePause = false;
        }

        public virtual void Initialize()
        {
            HasInitialized = true;
        }

        public virtual void HandleInput()
        {
        }

        public virtual void UpdateModel()
        {
            HasUpdatedModel = true;
        }

        public virtual void UpdateViewModel()
        {
        }

        public virtual void UpdatePresence()
        {
        }

        //
        // Summary:
        //     This is called when the screen should draw itself.
        public virtual void DrawView()
        {
        }

        public virtual void UpdateAudioModel()
        {
        }

        public virtual void PlayAudio()
        {
        }

        public virtual void UpdateControllerFeedbackModel()
        {
        }

        public virtual void PlayControllerFeedback()
        {
        }

        public virtual void Uninitialize()
        {
            HasInitialized = false;
        }

        /// <summary>
        /// Called just after the component has been removed from a component container.
        /// </summary>
        public virtual void OnComponentRemoved()
        {

        }
    }
}
