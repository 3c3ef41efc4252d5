namespace GARTAREN.Roguelike
{
    #region Class: AnimationPlayer
    public abstract class AnimationPlayer : Component
    {
        #region Fields

        public float Scale;

        public float Alpha;

        public bool IsAdditive;

        #endregion

        public virtual void DrawView2(bool shouldRotate)
        {
        }

    }
    #endregion
}
