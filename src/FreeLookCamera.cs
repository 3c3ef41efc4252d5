using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// A camera attached to nothing: it stays where it was put and looks where it is turned.
    /// </summary>
    public sealed class FreeLookCamera : CameraBase
    {
        /// <summary>
        /// position and rotation go straight into Translation and Rotation. Nothing else is set.
        /// </summary>
        public FreeLookCamera(Vector3 position, Vector3 rotation)
        {
            Translation = position;
            Rotation = rotation;
        }
    }
}
