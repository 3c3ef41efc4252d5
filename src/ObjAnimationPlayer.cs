/*
 * Animation player that draws a model with a world matrix built from its scale, rotation and
 * translation. It uses either a textured draw or a blend-state draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    #region Class: ObjAnimationPlayer
    public sealed partial class ObjAnimationPlayer : AnimationPlayer
    {
        #region Fields

        private ModelData _modelData;

        private Texture2D _texture;

        private BlendState _blendState;

        #endregion

        private Matrix World
        {
            // Scale applies first, then yaw from Rotation.Y, pitch from Rotation.X and roll from
            // Rotation.Z, then translation, because XNA multiplies row vectors left to right.
            get { return Matrix.CreateScale(Scale) * Matrix.CreateFromYawPitchRoll(Rotation.Y, Rotation.X, Rotation.Z) * Matrix.CreateTranslation(Translation); }
        }

        private void DrawView_Texture()
        {
            _modelData.Draw(World, _texture, IsAdditive ? BlendState.Additive : BlendState.AlphaBlend, Vector3.One, Alpha);
        }

        private void DrawView_BlendState()
        {
            _modelData.Draw(World, null, _blendState, Vector3.One, Alpha);
        }

        public override void DrawView()
        {
            // A texture takes priority, and its blend mode comes from IsAdditive. _blendState is
            // used only when there is no texture; with neither set, nothing is drawn.
            if (_texture != null)
                DrawView_Texture();
            else if (_blendState != null)
                DrawView_BlendState();

            base.DrawView();
        }
    }
    #endregion
}
