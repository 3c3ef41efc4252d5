/*
 * Animation player whose set, set-if-new and queue calls are sealed empty overrides, so they
 * change neither the current animation nor the queue kept by the base class.
 */
namespace GARTAREN.Roguelike
{
    #region Class: M2AnimationPlayer
    public sealed class M2AnimationPlayer : AnimationPlayer
    {
        public sealed override void SetAnimation(Animations animation)
        {
        }

        public sealed override void SetAnimationIfNotAlready(Animations animation)
        {
        }

        public sealed override void QueueAnimation(Animations animation)
        {
        }
    }
    #endregion
}
