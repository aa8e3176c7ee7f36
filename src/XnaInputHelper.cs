/*
 * Detects new button presses for each player by comparing each button's state with the state seen
 * at the previous sampled game time. WasButtonPressed reads the gamepad and keyboard only when
 * TotalGameTime differs from this player's last sample. Before the fresh read it shifts the stored
 * flags into their Prev copies, then reports a rising edge for the requested button. A keyboard
 * key stands in for each gamepad button, so either device counts. State lives in a static array
 * shared by every caller, so the previous value is whatever the last sampling call saw, even if
 * frames were skipped.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
namespace Legend2007XNA
{
    public static class XnaInputHelper
    {
        /// <summary>
        /// Current and previous pressed flags for one player, each merged from gamepad and
        /// keyboard.
        /// </summary>
        private class PlayerControllerState
        {
            public bool A;
            public bool B;
            public bool X;
            public bool Y;
            public bool LeftShoulder;
            public bool LeftStick;
            public bool RightShoulder;
            public bool RightStick;
            public bool Back;
            public bool Start;

            public bool APrev;
            public bool BPrev;
            public bool XPrev;
            public bool YPrev;
            public bool LeftShoulderPrev;
            public bool LeftStickPrev;
            public bool RightShoulderPrev;
            public bool RightStickPrev;
            public bool BackPrev;
            public bool StartPrev;

            /// <summary>
            /// MaxValue marks a slot that has never been sampled, so a player's first call reads
            /// input. All Prev flags are false then, so a button already held counts as a new
            /// press.
            /// </summary>
            public TimeSpan PreviousGamePadButtonStateTimeSpan = TimeSpan.MaxValue;
        } // PlayerControllerState

        private static PlayerControllerState[] ControllerState;

        static XnaInputHelper()
        {
            // One slot for each of PlayerIndex One to Four.
            ControllerState = new PlayerControllerState[4];
            for (int i = 0; i < 4; i++)
            {
                ControllerState[i] = new PlayerControllerState();
            } // for
        }



        public static bool WasButtonPressed(GameTime gameTime, PlayerIndex player, GamePadButton gamePadButton)
        {
            PlayerControllerState controllerState;
            switch (player)
            {
                case PlayerIndex.One: controllerState = ControllerState[0]; break;
                case PlayerIndex.Two: controllerState = ControllerState[1]; break;
                case PlayerIndex.Three: controllerState = ControllerState[2]; break;
                case PlayerIndex.Four: controllerState = ControllerState[3]; break;
                // Any other value shares player One's slot, while the gamepad read below still
                // uses the given player.
                default: controllerState = ControllerState[0]; break;
            } // switch
            // Sampling once per game time lets several queries in the same frame all see the same
            // edge. If every query re-sampled, a second query in that frame would find Prev equal
            // to current and return false.
            if (gameTime.TotalGameTime != controllerState.PreviousGamePadButtonStateTimeSpan)
            {
                GamePadButtons buttons = GamePad.GetState(player).Buttons;
                KeyboardState keyboard = Keyboard.GetState();

                // Copy over current states to previous state
                controllerState.APrev = controllerState.A;
                // The shift must come before the new read, or Prev would equal current and no edge
                // could appear.
                controllerState.BPrev = controllerState.B;
                controllerState.XPrev = controllerState.X;
                controllerState.YPrev = controllerState.Y;
                controllerState.LeftShoulderPrev = controllerState.LeftShoulder;
                controllerState.LeftStickPrev = controllerState.LeftStick;
                controllerState.RightShoulderPrev = controllerState.RightShoulder;
                controllerState.RightStickPrev = controllerState.RightStick;
                controllerState.BackPrev = controllerState.Back;
                controllerState.StartPrev = controllerState.Start;

                // Copy in current states
                controllerState.A = (buttons.A == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.A);
                controllerState.B = (buttons.B == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.B);
                controllerState.X = (buttons.X == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.X);
                controllerState.Y = (buttons.Y == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.Y);
                // Each flag is true if the pad button or its key is down; for example, LeftShift
                // stands for LeftShoulder and Enter for Start.
                controllerState.LeftShoulder = (buttons.LeftShoulder == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.LeftShift);
                controllerState.LeftStick = (buttons.LeftStick == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.LeftControl);
                controllerState.RightShoulder = (buttons.RightShoulder == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.RightShift);
                controllerState.RightStick = (buttons.RightStick == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.RightControl);
                controllerState.Back = (buttons.Back == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.Back);
                controllerState.Start = (buttons.Start == ButtonState.Pressed) || keyboard.IsKeyDown(Keys.Enter);

                controllerState.PreviousGamePadButtonStateTimeSpan = gameTime.TotalGameTime;
            }

            // True only on the sample where the flag went from false to true. A held button yields
            // true once, then false until it is released and pressed again.
            switch (gamePadButton)
            {
                case GamePadButton.A:
                    return controllerState.A && !controllerState.APrev;
                case GamePadButton.B:
                    return controllerState.B && !controllerState.BPrev;
                case GamePadButton.X:
                    return controllerState.X && !controllerState.XPrev;
                case GamePadButton.Y:
                    return controllerState.Y && !controllerState.YPrev;
                case GamePadButton.LeftShoulder:
                    return controllerState.LeftShoulder && !controllerState.LeftShoulderPrev;
                case GamePadButton.LeftStick:
                    return controllerState.LeftStick && !controllerState.LeftStickPrev;
                case GamePadButton.RightShoulder:
                    return controllerState.RightShoulder && !controllerState.RightShoulderPrev;
                case GamePadButton.RightStick:
                    return controllerState.RightStick && !controllerState.RightStickPrev;
                case GamePadButton.Back:
                    return controllerState.Back && !controllerState.BackPrev;
                case GamePadButton.Start:
                    return controllerState.Start && !controllerState.StartPrev;
                default:
                    // Buttons without a tracked flag are never reported as pressed.
                    return false;
            }
        }

    } // XnaInputHelper
} // Legend2007XNA
