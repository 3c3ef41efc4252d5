/*
 * Component holding scale, alpha, rotation and texture offset values. Reset deactivates it and
 * sets the V offset to -1, and Randomize is empty.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public class Twist : Component
    {
        public float Scale;
        public float Alpha;

        private float _rotY;
        private float _rotX;

        private float _uOffset;
        private float _vOffset;

        private bool IsActive;

        private void Randomize()
        {
        }

        public void Reset()
        {
            IsActive = false;

            _vOffset = -1f;
        }
    }
}
