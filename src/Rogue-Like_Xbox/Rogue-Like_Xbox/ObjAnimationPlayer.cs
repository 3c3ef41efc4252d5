using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    #region Class: ObjAnimationPlayer
    public sealed partial class ObjAnimationPlayer : AnimationPlayer
    {
        #region Fields

        private ModelData _modelData;

        #endregion

        public override void DrawView()
        {
            if (_texture != null)
                DrawView_Texture();
            else if (_blendState != null)
                DrawView_BlendState();

            base.DrawView();
        }
    }
    #endregion
}
