/*
 * A shock ring component placed at a given translation with its model data; the two-argument
 * constructor makes a normal ring, and the three-argument one can mark it as fast.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed partial class ShockRing : Component
    {
        public ModelData ModelData;

        public float Scale;
        public float Alpha;

        public bool IsAdditive;
        public bool ShouldRotate;

        private bool _isFastRing;

        /// <summary>
        /// Chains to the full constructor with isFastRing false.
        /// </summary>
        public ShockRing(ModelData modelData, Vector3 translation)
            : this(modelData, translation, false)
        {

        }

        public ShockRing(ModelData modelData, Vector3 translation, bool isFastRing)
        {
            ModelData = modelData;
            Translation = translation;
            _isFastRing = isFastRing;
        }
    }
}
