/*
 * Shared input component, reachable only through Instance since its constructor is private, that
 * owns the raw input state and the input configuration. Each HandleInput call refreshes the input
 * state, and it runs even while the game is paused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    public sealed class InputService : Component
    {
        private static InputService _instance;

        private readonly InputState _inputState;

        public readonly InputConfigs InputConfigs;

        /// <summary>
        /// The players in the game; PlayerIndexes[0] is the controlling player, chosen by AttractScreen (null until then).
        /// </summary>
        public PlayerIndex?[] PlayerIndexes;

        private InputService()
        {
            _inputState = new InputState();
            InputConfigs = new InputConfigs();
            // One nullable slot per possible input, all null until players are assigned.
            PlayerIndexes = new PlayerIndex?[InputState.MAXINPUTS];
            // Keeps this component running during a pause, so input is still read.
            IgnorePause = true;
        }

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
            // The configuration is initialized before the base marks the component initialized.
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
