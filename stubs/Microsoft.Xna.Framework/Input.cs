// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework.Input): the keyboard is read
// from the console when one is attached, the game pads are released, and a test can set either.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released,
        Pressed,
    }

    public enum Keys
    {
        A,
        B,
        X,
        Y,
        LeftShift,
        LeftControl,
        RightShift,
        RightControl,
        Back,
        Enter,
    }

    public struct GamePadButtons
    {
        public ButtonState A;
        public ButtonState B;
        public ButtonState X;
        public ButtonState Y;
        public ButtonState LeftShoulder;
        public ButtonState LeftStick;
        public ButtonState RightShoulder;
        public ButtonState RightStick;
        public ButtonState Back;
        public ButtonState Start;
    }

    public struct GamePadState
    {
        public GamePadButtons Buttons;
    }

    public static class GamePad
    {
        private static readonly GamePadState[] States = new GamePadState[4];

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return States[(int)playerIndex];
        }

        /// <summary>
        /// Sets what GetState reports for the pad from now on.
        /// </summary>
        public static void SetState(PlayerIndex playerIndex, GamePadState state)
        {
            States[(int)playerIndex] = state;
        }
    }

    public struct KeyboardState
    {
        private readonly Keys[] pressedKeys;

        public KeyboardState(params Keys[] keys)
        {
            pressedKeys = keys;
        }

        public bool IsKeyDown(Keys key)
        {
            return pressedKeys != null && Array.IndexOf(pressedKeys, key) >= 0;
        }
    }

    public static class Keyboard
    {
        private static KeyboardState? setState;

        /// <summary>
        /// The state a test set, or else the keys typed in the console since the last call: a
        /// console key is down for one call. Backspace is Keys.Back.
        /// </summary>
        public static KeyboardState GetState()
        {
            if (setState.HasValue)
                return setState.Value;
            List<Keys> keys = new List<Keys>();
            while (!Console.IsInputRedirected && Console.KeyAvailable)
            {
                ConsoleKey consoleKey = Console.ReadKey(true).Key;
                Keys key;
                if (consoleKey == ConsoleKey.Backspace)
                    keys.Add(Keys.Back);
                else if (Enum.TryParse(consoleKey.ToString(), out key))
                    keys.Add(key);
            }
            return new KeyboardState(keys.ToArray());
        }

        /// <summary>
        /// Sets what GetState reports from now on; null gives the console back.
        /// </summary>
        public static void SetState(KeyboardState? state)
        {
            setState = state;
        }
    }
}
