using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// The keyboard and the four game pads, as read this frame and the frame before. HandleInput (called once a
    /// frame by InputService) reads them and then sets the one-press flags of InputService.InputConfigs.
    ///
    /// To press a key or a pad button for one frame (tests, or anything that plays for a player), call
    ///     Services.InputService.InputState.Press(Keys.Enter);
    ///     Services.InputService.InputState.Press(Buttons.Start, PlayerIndex.Two);
    /// and run a frame: the next HandleInput sees it held down, the one after sees it released.
    /// A pad with a pressed button reads as connected for that frame.
    /// </summary>
    public sealed class InputState
    {
        public const int MAXINPUTS = 4;

        public KeyboardState CurrentKeyboardState;

        public KeyboardState LastKeyboardState;

        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[MAXINPUTS];

        public readonly GamePadState[] LastGamePadStates = new GamePadState[MAXINPUTS];

        /// <summary>
        /// Keys queued by Press. They are merged into the next frame's keyboard state and then
        /// cleared.
        /// </summary>
        private readonly List<Keys> _pressedKeys = new List<Keys>();

        /// <summary>
        /// Button flags queued per pad by Press. Zero means nothing is queued.
        /// </summary>
        private readonly Buttons[] _pressedButtons = new Buttons[MAXINPUTS];

        public void Press(Keys key)
        {
            this._pressedKeys.Add(key);
        }

        public void Press(Buttons button, PlayerIndex playerIndex)
        {
            // OR-ed, so several buttons pressed for the same pad before the next frame all arrive
            // together.
            this._pressedButtons[(int)playerIndex] |= button;
        }

        public void HandleInput()
        {
            // Last must be copied before Current is replaced, or IsNewKeyPress would compare a
            // frame with itself and never fire.
            this.LastKeyboardState = this.CurrentKeyboardState;
            this._pressedKeys.AddRange(Keyboard.GetState().GetPressedKeys());
            this.CurrentKeyboardState = new KeyboardState(this._pressedKeys.ToArray());
            // Cleared so a queued key is held for one frame only. The next frame reads it as
            // released.
            this._pressedKeys.Clear();

            for (int i = 0; i < MAXINPUTS; i++)
            {
                this.LastGamePadStates[i] = this.CurrentGamePadStates[i];
                // A queued press replaces the real pad read for that frame. Sticks and triggers
                // read zero, and any real buttons held are dropped.
                this.CurrentGamePadStates[i] = this._pressedButtons[i] != 0
                    ? new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, this._pressedButtons[i])
                    : GamePad.GetState((PlayerIndex)i);
                // Reset so the queued buttons last one frame.
                this._pressedButtons[i] = 0;
            }

            // Runs last, so the flags are built from this frame's states.
            Services.InputService.InputConfigs.Update(this);
        }

        public bool IsNewKeyPress(Keys key)
        {
            // True only on the first frame a key is down. Holding it gives false after that.
            return this.CurrentKeyboardState.IsKeyDown(key) && this.LastKeyboardState.IsKeyUp(key);
        }

        public bool IsNewButtonPress(Buttons button, PlayerIndex playerIndex)
        {
            return this.CurrentGamePadStates[(int)playerIndex].IsButtonDown(button)
                && this.LastGamePadStates[(int)playerIndex].IsButtonUp(button);
        }
    }
}
