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

        /// <summary>
        /// Six beams on the sides of a hexagon Radius tiles around the tile.
        /// </summary>
        private void UpdateModel_Hexagon()
        {
            this.UpdateModel_Beams(6);
        }

        /// <summary>
        /// A ring of beams Radius tiles around the tile, one beam per tile of the ring.
        /// </summary>
        private void UpdateModel_Ring()
        {
            // The beam count grows with Radius. Radius 2 gives 12 beams, and Radius 0 gives none
            // because both loops then run zero times.
            this.UpdateModel_Beams(6 * this.Radius);
        }

        /// <summary>
        /// Puts a corner on each corner of a polygon with the number of sides around the tile and a beam along each side.
        /// </summary>
        private void UpdateModel_Beams(int sides)
        {
            // The arrays are rebuilt only when the side count changes. A steady Radius reuses the
            // same beams and corners on every update, but in ring mode any change of Radius
            // replaces them all.
            if (this._beams == null || this._beams.Length != sides)
            {
                this._beams = new Beam[sides];
                this._corners = new BeamCorner[sides];
                for (int i = 0; i < sides; i++)
                {
                    this._beams[i] = new Beam();
                    this._corners[i] = new BeamCorner();
                }
            }
            // All corners are placed first because each beam below reads the translation of the
            // next corner.
            for (int i = 0; i < sides; i++)
            {
                // With 6 sides the corners are TwoPi / 6 apart (60 degrees), starting on the +X
                // axis.
                float angle = i * MathHelper.TwoPi / sides;
                this._corners[i].Translation = this.Tile.Translation + new Vector3((float)System.Math.Cos(angle), 0.0f, (float)System.Math.Sin(angle)) * (this.Radius * Map.TILESIZE);
            }
            for (int i = 0; i < sides; i++)
            {
                Vector3 from = this._corners[i].Translation;
                // The modulo takes the last side back to corner 0, which closes the polygon.
                Vector3 to = this._corners[(i + 1) % sides].Translation;
                this._beams[i].Translation = (from + to) / 2.0f;
                // Atan2(dx, dz) gives the side's angle measured from the Z axis toward X.
                this._beams[i].Rotation = (float)System.Math.Atan2(to.X - from.X, to.Z - from.Z);
                this._beams[i].Radius = this.Radius;
                this._beams[i].UpdateModel();
                this._corners[i].UpdateModel();
            }
        }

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
