/*
 * A beam corner whose Y rotation grows by 0.05 on every model update, before the base update runs.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public class BeamCorner : Component
    {
        private float _yRot;

        public BeamCorner()
        {

        }

        public override void UpdateModel()
        {
            _yRot += 0.05f;
            base.UpdateModel();
        }
    }
}
