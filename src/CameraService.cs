/*
 * Holds one shared camera service, made on the first read of Instance, that owns the current
 * camera and forwards input and model updates to it each frame whenever one is set. Attaching to a
 * tile item reuses a following camera or makes a new CameraBase; detaching swaps in a
 * FreeLookCamera at the given position and rotation.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public sealed class CameraService : Component
    {
        private static CameraService _instance;

        private CameraBase _currentCamera;

        public static CameraService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CameraService();
                }
                return _instance;
            }
        }

        public CameraBase CurrentCamera
        {
            get
            {
                return this._currentCamera;
            }
            set
            {
                this._currentCamera = value;
            }
        }
        /// <summary>
        /// Makes the camera follow the tile item (a free-look camera gives way to one that follows).
        /// </summary>
        public void AttachCameraToTileItem(TileItem tileItem)
        {
            // A FreeLookCamera is replaced by a new CameraBase; any other existing camera is kept
            // and only its target changes.
            if (this.CurrentCamera == null || this.CurrentCamera is FreeLookCamera)
            {
                this.CurrentCamera = new CameraBase();
            }
            this.CurrentCamera.TileItem = tileItem;
        }

        public void DetachCameraFromTileItem(Vector3 position, Vector3 rotation)
        {
            // Each detach builds a new free-look camera, dropping the one that followed the item.
            this.CurrentCamera = new FreeLookCamera(position, rotation);
        }

        public override void HandleInput()
        {
            if (this.CurrentCamera != null)
            {
                this.CurrentCamera.HandleInput();
            }
            base.HandleInput();
        }

        public sealed override void UpdateModel()
        {
            if (this.CurrentCamera != null)
            {
                this.CurrentCamera.UpdateModel();
            }
            base.UpdateModel();
        }
    }
}
