using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    public sealed class InputService : Component
    {
        private static InputService _instance;

        private readonly InputState _inputState;

        public readonly InputConfigs InputConfigs;

        public PlayerIndex?[] PlayerIndexes;

        public static InputService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new InputService();
                }
                return _instance;
            }
        }

        public InputState InputState
        {
            get
            {
                return _inputState;
            }
        }

        public override void Initialize()
        {
            this.InputConfigs.Initialize();
            base.Initialize();
        }

        public override void HandleInput()
        {
            this.InputState.HandleInput();
            base.HandleInput();
        }
    }
}
