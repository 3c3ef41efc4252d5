using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    #region Class: AnimationPlayer
    /// <summary>
    /// Base for animated components: one current animation plus a queue of those to follow. Until
    /// one is set, the current animation is Standing1, the enum's default.
    /// </summary>
    public abstract class AnimationPlayer : Component
    {
        #region Fields

        public float Scale;

        public float Alpha;

        public bool IsAdditive;

        private Animations _currentAnimation;

        private readonly Queue<Animations> _queuedAnimations = new Queue<Animations>();

        #endregion

        /// <summary>
        /// Gets the animation being played.
        /// </summary>
        public Animations CurrentAnimation
        {
            get
            {
                return _currentAnimation;
            }
        }

        /// <summary>
        /// Gets the animations to play, in order, after the current one.
        /// </summary>
        public Queue<Animations> QueuedAnimations
        {
            // This is the live queue, not a copy, so changes made by callers affect what plays
            // next.
            get
            {
                return _queuedAnimations;
            }
        }

        public virtual void DrawView(bool shouldRotate)
        {
        }

        /// <summary>
        /// Plays the animation now, dropping the queued ones.
        /// </summary>
        public virtual void SetAnimation(Animations animation)
        {
            _currentAnimation = animation;
            _queuedAnimations.Clear();
        }

        /// <summary>
        /// Leaves the queue intact when the animation is already playing, because calling
        /// SetAnimation would clear it.
        /// </summary>
        public virtual void SetAnimationIfNotAlready(Animations animation)
        {
            if (_currentAnimation != animation)
            {
                SetAnimation(animation);
            }
        }

        /// <summary>
        /// Plays the animation after the current and queued ones.
        /// </summary>
        public virtual void QueueAnimation(Animations animation)
        {
            _queuedAnimations.Enqueue(animation);
        }

    }
    #endregion
}
