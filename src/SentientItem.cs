using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    #region Class: SentientItem
    /// <summary>
    /// Base for components tied to a sentient. DrawView is sealed and forwards only to OnDrawView,
    /// which subclasses override to draw. The Component base DrawView is not called from here.
    /// </summary>
    public abstract class SentientItem : Component
    {
        #region Fields

        public float Scale;

        private Sentient _sentient;
        #endregion

        #region Properties
        public Sentient Sentient { get { return _sentient; } }
        public bool IsTranslating;
        public bool IsRotating;
        #endregion


        public sealed override void DrawView()
        {
            OnDrawView();
        }

        protected virtual void OnDrawView()
        {
        }
    }
    #endregion
}
