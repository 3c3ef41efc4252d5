/*
 * Component that spins about Y by _rotY on each update and wraps the angle so it stays within two
 * pi of zero. Its Reset is empty.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public class Twist_Pentagram : Component
    {
        private float _transY;
        private float _rotY;

        public float Scale;
        public float Alpha;
        private float _startTimeOffset;


        public void Reset()
        {
        }

        public override void UpdateModel() //<--always overriden method!
        {
            //transform object
            Rotation.Y += _rotY;
            // Only one correction is made per update: an angle of 6.4 becomes about 0.117. The
            // range therefore holds only while each step is smaller than two pi.
            if (Rotation.Y > MathHelper.TwoPi)
                Rotation.Y -= MathHelper.TwoPi;
            if (Rotation.Y < -MathHelper.TwoPi)
                Rotation.Y += MathHelper.TwoPi;

            base.UpdateModel();
        }
    }
}
