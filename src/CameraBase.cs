using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// A camera: looks along its Rotation (X pitch, Y yaw) from its Translation, or, while it is attached
    /// to a TileItem, from behind and above that item at the zoom distance.
    /// </summary>
    public class CameraBase : Component
    {
        public const float ZOOMEDINDISTANCE = 6.0f;
        public const float ZOOMEDOUTDISTANCE = 14.0f;
        public const float MINPITCH = -1.45f;
        public const float MAXPITCH = -0.25f;
        public const float PITCHSTEP = 0.1f;

        public TileItem TileItem;

        public bool IsZoomedIn;

        public Matrix View;

        public Matrix Projection;

        public CameraBase()
        {
            // The starting pitch is -0.9 radians, inside the MINPITCH to MAXPITCH range.
            Rotation = new Vector3(-0.9f, 0.0f, 0.0f);
            // The aspect ratio is read once from the screen size at construction. The near plane
            // is 0.1 and the far plane 500.
            Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, (float)Services.ScreenService.Width / Services.ScreenService.Height, 0.1f, 500.0f);
        }

        /// <summary>
        /// Rotates the camera up, to look down more steeply (positive), or down toward the ground (negative), within its limits.
        /// </summary>
        public void Pitch(float amount)
        {
            // Subtracting means a positive amount moves X toward MINPITCH. For example, -0.9 with
            // an amount of 0.1 becomes -1.0. The clamp keeps the camera always looking downward.
            Rotation.X = MathHelper.Clamp(Rotation.X - amount, MINPITCH, MAXPITCH);
        }

        public override void UpdateModel()
        {
            Vector3 forward = Vector3.Transform(Vector3.Forward, Matrix.CreateFromYawPitchRoll(Rotation.Y, Rotation.X, 0.0f));
            if (TileItem != null)
            {
                // forward is a unit vector, so the camera sits 6 (zoomed in) or 14 units behind
                // the item along the view line and always faces it.
                Translation = TileItem.Translation - forward * (IsZoomedIn ? ZOOMEDINDISTANCE : ZOOMEDOUTDISTANCE);
            }
            // The look target is one unit ahead along forward.
            View = Matrix.CreateLookAt(Translation, Translation + forward, Vector3.Up);
            base.UpdateModel();
        }
    }
}
