/*
 * Checks the once-per-press rule of the input helper, which is asked with a game time, a player
 * and a pad button. A pad press counts only for its own player, the keyboard's A and Enter answer
 * for the pad's A and Start, a press held across frames counts only in its first frame, and asking
 * again at the same game time gives the same answer.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Legend2007XNA.Tests
{
    public class InputTests
    {
        /// <summary>
        /// An hour plus the given seconds, so each new second is a new frame time and a repeated
        /// second is the same frame.
        /// </summary>
        private static GameTime At(int second)
        {
            return new GameTime(TimeSpan.FromHours(1) + TimeSpan.FromSeconds(second));
        }

        [Fact]
        public void APressIsToldOncePerPlayerAndTheKeyboardStandsInForThePad()
        {
            GamePad.SetState(PlayerIndex.Two, new GamePadState { Buttons = new GamePadButtons { A = ButtonState.Pressed } });
            Keyboard.SetState(new KeyboardState());

            Assert.True(XnaInputHelper.WasButtonPressed(At(1), PlayerIndex.Two, GamePadButton.A));
            Assert.False(XnaInputHelper.WasButtonPressed(At(1), PlayerIndex.Three, GamePadButton.A));

            GamePad.SetState(PlayerIndex.Two, new GamePadState());
            Assert.False(XnaInputHelper.WasButtonPressed(At(2), PlayerIndex.Two, GamePadButton.A));

            Keyboard.SetState(new KeyboardState(Keys.A));
            // Keys.A counts as a press of A for player Two even though that player's pad is
            // released.
            Assert.True(XnaInputHelper.WasButtonPressed(At(3), PlayerIndex.Two, GamePadButton.A));
            Keyboard.SetState(new KeyboardState());
        }

        [Fact]
        public void AHeldButtonCountsOnceAndASecondQueryInTheFrameGivesTheSameAnswer()
        {
            Keyboard.SetState(new KeyboardState(Keys.Enter));

            Assert.True(XnaInputHelper.WasButtonPressed(At(11), PlayerIndex.Four, GamePadButton.Start));
            Assert.True(XnaInputHelper.WasButtonPressed(At(11), PlayerIndex.Four, GamePadButton.Start));
            // Enter is still held at seconds 12 and 13, so the held key no longer counts as a
            // press.
            Assert.False(XnaInputHelper.WasButtonPressed(At(12), PlayerIndex.Four, GamePadButton.Start));
            Assert.False(XnaInputHelper.WasButtonPressed(At(13), PlayerIndex.Four, GamePadButton.Start));
            Keyboard.SetState(new KeyboardState());
        }
    }
}
