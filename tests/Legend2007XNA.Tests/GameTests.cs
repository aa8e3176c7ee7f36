/*
 * Runs the whole game on a background task until its game clock passes 1.1 seconds, then holds
 * Back and expects the run to end. It then checks that both frame tables were loaded, that the
 * splash and a non-zero frame figure were drawn, the clear colour, the one saved settings file and
 * the disposed splash texture.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Legend2007;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Legend2007XNA.Tests
{
    public class GameTests
    {
        [Fact]
        public async Task TheGameRunsFramesDrawsTheSplashAndTheFigureAndQuitsOnBack()
        {
            // Old settings files are deleted first, so the single-file check at the end counts
            // only the file this run saves.
            foreach (string file in SettingsTests.SettingsFiles())
                File.Delete(file);
            StartedGame game = new StartedGame(initialize: false);
            Game1.GameTime = null;

            Task run = Task.Run(() => game.Run());
            // The wait goes past one second because the frame figure stays zero until more than a
            // second has passed.
            while (Game1.GameTime == null || Game1.GameTime.TotalGameTime < TimeSpan.FromSeconds(1.1))
            {
                Assert.False(run.IsCompleted);
                await Task.Delay(10);
            }
            Keyboard.SetState(new KeyboardState(Keys.Back));
            // WhenAny hands back the run task only if the game ended within the ten seconds.
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(10))));
            Keyboard.SetState(new KeyboardState());

            Assert.All(AIMethods.frm.Concat(AIMethods.frmM), frame => Assert.True(frame.IsInitialized));
            DrawnSprite[] drawn = game.ForegroundBatch.Batches.SelectMany(batch => batch).ToArray();
            Assert.Equal(2, drawn.Length);
            Assert.Same(AIMethods.frm[0].Tag, drawn[0].Texture);
            Assert.True(int.Parse(drawn[1].Text) > 0);
            Assert.Equal(10f, drawn[1].Font.Size);
            Assert.Equal(new Color(64, 64, 64, 255), game.Device.ClearColor);
            // On the way out the settings are saved and the graphics disposed.
            Assert.Single(SettingsTests.SettingsFiles());
            Assert.True(((Texture2D)AIMethods.frm[0].Tag).IsDisposed);
        }
    }
}
