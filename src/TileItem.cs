/*
 * Base for items placed on map tiles: Index starts at OUTSIDEOFMAP (-1) with a south orientation,
 * and changing Index calls OnMapOrLocationChanged. The audio, presence, view-model, removal and
 * controller-feedback updates are sealed to throw InvalidOperationException, so a tile item must
 * never be driven through them. UpdateModel is left overridable, and Sentient overrides it.
 */
using System;

namespace GARTAREN.Roguelike
{
    public abstract class TileItem : Component
    {
        #region Static Fields

        /// <summary>
        /// A static field rather than a const; the constructor reads it, so each new item starts at
        /// whatever value it holds at that moment.
        /// </summary>
        public static int OUTSIDEOFMAP = -1;

        #endregion

        #region Fields

        private int _index;

        #endregion

        #region Constructors

        public TileItem()
        {
            _index = TileItem.OUTSIDEOFMAP;

            Orientation = (int)Orientations.South;
        }

        #endregion

        #region Propeties

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                // Setting the same index again does nothing, so OnMapOrLocationChanged runs only
                // on a real change.
                if (_index != value)
                {
                    _index = value;
                    OnMapOrLocationChanged();
                }
            }
        }

        #endregion

        #region Other Inheritance (Invalid)

        public sealed override void UpdateAudioModel()
        {
            throw new InvalidOperationException();
        }

        public sealed override void UpdatePresence()
        {
            throw new InvalidOperationException();
        }

        public sealed override void UpdateViewModel()
        {
            throw new InvalidOperationException();
        }

        public sealed override void OnComponentRemoved()
        {
            throw new InvalidOperationException();
        }

        public sealed override void PlayAudio()
        {
            throw new InvalidOperationException();
        }

        public sealed override void PlayControllerFeedback()
        {
            throw new InvalidOperationException();
        }

        public sealed override void UpdateControllerFeedbackModel()
        {
            throw new InvalidOperationException();
        }
        #endregion

        public virtual void InventorySelect()
        {
        }

        protected virtual void OnMapOrLocationChanged()
        {
        }

        public virtual void DrawViewPreview()
        {
        }

        /// <summary>
        /// An empty hook; MonsterBase overrides it to draw its meteor and ice lance particles.
        /// </summary>
        public virtual void DrawViewPost()
        {
        }
    }
}
