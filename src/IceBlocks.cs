/*
 * Component carrying only a public Scale and Alpha, both starting at 0.5.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class IceBlocks : Component {
        public float Scale = 0.5f;
        public float Alpha = 0.5f;

        public IceBlocks()
            : base() {
        }
    }
}
