using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public abstract partial class Component
    {
        public Vector3 Translation;

        public Vector3 Rotation;

        public int Orientation;

        protected Vector3 _originalTranslation;

        protected Vector3 _destTranslation;

        protected Vector3 _startLocation;

        protected Vector3 _endLocation;

        protected TimeSpan _startTime;

        protected TimeSpan _endTime;

        protected VertexBuffer _vertexBuffer;

        protected IndexBuffer _indexBuffer;

        private System.Type _componentType;

        private bool _hasInitialized;

        private bool _hasUpdatedModel;

        /// <summary>
        /// Cached on first read; an instance's GetType never changes.
        /// </summary>
        public System.Type ComponentType
        {
            get
            {
                if (this._componentType == null)
                {
                    this._componentType = this.GetType();
                }
                return this._componentType;
            }
        }

        public bool HasInitialized
        {
            get
            {
                return _hasInitialized;
            }
            private set
            {
                this._hasInitialized = value;
            }
        }

        public bool HasUpdatedModel
        {
            get
            {
                return _hasUpdatedModel;
            }
            private set
            {
                this._hasUpdatedModel = value;
            }
        }

        //
        // Summary:
        //     Determine if the screen is a popup or overlay (else the screens below should still
        //     be drawn)
        public virtual bool IsFullScreen { get; set; }

        //
        // Summary:
        //     Determine if the screen is covered by another screen and thus transitioning or
        //     is otherwise hidden
        public bool IsFullyCoveredByOtherScreen { get; set; }

        //
        // Summary:
        //     Determine if the instance will use user input.  If false, input will pass down
        //     to another instance
        public bool DoesHandleInput { get; set; }

        //
        // Summary:
        //     Gets or sets the flag that specifies whether or not a component should run during
        //     a pause
        public bool IgnorePause { get; protected set; }

        public Component()
        {
            IgnorePause = false;
        }

        /// <summary>
        /// The indices of a quad made by CreateQuad.
        /// </summary>
        protected static readonly ushort[] QuadIndices = { 0, 1, 2, 2, 1, 3 };

        /// <summary>
        /// Makes a flat quad, facing up, that runs from one point to another and is width wide.
        /// </summary>
        protected static VertexPositionNormalTexture[] CreateQuad(Vector3 from, Vector3 to, float width)
        {
            // side lies flat, at right angles to the direction, and is half the width long.
            // Example: from (0,0,0) to (0,0,-10) with width 2 gives side (1,0,0). If from equals
            // to, the result is NaN. A vertical direction gives zero width.
            Vector3 side = Vector3.Cross(Vector3.Normalize(to - from), Vector3.Up) * (width / 2.0f);
            // The vertex order pairs with QuadIndices: triangles 0-1-2 and 2-1-3 split the quad
            // along the 1-2 diagonal. U runs across the quad, V along it.
            return new VertexPositionNormalTexture[]
            {
                new VertexPositionNormalTexture(from - side, Vector3.Up, new Vector2(0.0f, 0.0f)),
                new VertexPositionNormalTexture(from + side, Vector3.Up, new Vector2(1.0f, 0.0f)),
                new VertexPositionNormalTexture(to - side, Vector3.Up, new Vector2(0.0f, 1.0f)),
                new VertexPositionNormalTexture(to + side, Vector3.Up, new Vector2(1.0f, 1.0f))
            };
        }

        /// <summary>
        /// Replaces the vertex and index buffers with ones that hold the vertexes and indices.
        /// </summary>
        protected void SetBuffers(VertexPositionNormalTexture[] vertexes, ushort[] indices)
        {
            // Uses the game's graphics device, so this must be called once the game is set up.
            GraphicsDevice graphicsDevice = ComponentManagerService.Instance.Game.GraphicsDevice;
            // Each call disposes the previous buffers before creating new ones.
            if (_vertexBuffer != null)
            {
                _vertexBuffer.Dispose();
            }
            _vertexBuffer = new VertexBuffer(graphicsDevice, typeof(VertexPositionNormalTexture), vertexes.Length, BufferUsage.WriteOnly);
            _vertexBuffer.SetData(vertexes);
            if (_indexBuffer != null)
            {
                _indexBuffer.Dispose();
            }
            // Sixteen-bit indices: vertex numbers must stay below 65536.
            _indexBuffer = new IndexBuffer(graphicsDevice, IndexElementSize.SixteenBits, indices.Length, BufferUsage.WriteOnly);
            _indexBuffer.SetData(indices);
        }

        /// <summary>
        /// Overrides should call base, or HasInitialized stays false.
        /// </summary>
        public virtual void Initialize()
        {
            HasInitialized = true;
        }

        public virtual void HandleInput()
        {
        }

        /// <summary>
        /// Overrides that skip base leave HasUpdatedModel false.
        /// </summary>
        public virtual void UpdateModel()
        {
            HasUpdatedModel = true;
        }

        public virtual void UpdateViewModel()
        {
        }

        public virtual void UpdatePresence()
        {
        }

        //
        // Summary:
        //     This is called when the screen should draw itself.
        public virtual void DrawView()
        {
        }

        public virtual void UpdateAudioModel()
        {
        }

        public virtual void PlayAudio()
        {
        }

        public virtual void UpdateControllerFeedbackModel()
        {
        }

        public virtual void PlayControllerFeedback()
        {
        }

        public virtual void Uninitialize()
        {
            HasInitialized = false;
        }

        /// <summary>
        /// Called just after the component has been removed from a component container.
        /// </summary>
        public virtual void OnComponentRemoved()
        {

        }
    }
}
