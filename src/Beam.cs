/*
 * A beam component whose every model update slides its U texture offset by -0.015, so the offset
 * keeps falling frame after frame.
 */
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public class Beam : Component
    {
        public float Rotation;
        public int Radius;
        private float _uOffset;
        private float _vOffset;

        public Beam()
        {

        }

        public override void UpdateModel()
        {
            _uOffset -= 0.015f;
            base.UpdateModel();
        }
    }
}
