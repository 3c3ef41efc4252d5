using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public partial class Boss2Beam : Component
    {
        public int Radius;
        public Tile Tile;
        private Beam[] _beams;
        private BeamCorner[] _corners;
        public bool IsHexagon;

        public override void UpdateModel()
        {
            if (this.IsHexagon)
            {
                this.UpdateModel_Hexagon();
            }
            else
            {
                this.UpdateModel_Ring();
            }
            base.UpdateModel();
        }
    }
}
