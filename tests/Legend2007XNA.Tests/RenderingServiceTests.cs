/*
 * Checks the XNA rendering service against a freshly started game, whose start fills the shared
 * frame tables from every bitmap set. The tests cover which slots each set fills, the mirrored
 * twin of each frame, where sprites and text land on the 640x480 stage fitted to the back buffer,
 * the safe-area scissor, and the colour-remapping effect with its batch restarts. They also cover
 * the frame figure, and disposal followed by a fresh start. Each test joins a new service to the
 * game and reads the results from the recorded foreground batches and from the device.
 */
using System;
using System.Linq;
using Legend2007;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Legend2007XNA.Tests
{
    public class RenderingServiceTests
    {
        /// <summary>
        /// Three zero bytes, passed as both the colour to replace and its substitute.
        /// </summary>
        private static readonly byte[] Black = new byte[3];

        [Fact]
        public void LoadingASetFillsItsSlotsWithMirroredTwinsAndASecondLoadReloadsNothing()
        {
            StartedGame game = new StartedGame();
            FrameDesc frame = AIMethods.frm[23];
            FrameDesc mirrored = AIMethods.frmM[23];
            Texture2D texture = (Texture2D)frame.Tag;

            Assert.Equal("GAME_FROSH_FR1_1", frame.szBitmap);
            Assert.Equal(32, frame.nHotSpotX);
            Assert.Equal(25, frame.nX1);
            Assert.Equal(19, frame.nX2);
            Assert.False(frame.bIsMirror);
            // The twin is marked as a mirror and points back to its unmirrored frame. Its nX1 and
            // nX2 are swapped, and its hot spot is measured from the right edge, so 32 becomes the
            // texture width minus 32.
            Assert.True(mirrored.bIsMirror);
            Assert.Same(frame, mirrored.frmUnMirrored);
            Assert.Equal(19, mirrored.nX1);
            Assert.Equal(25, mirrored.nX2);
            Assert.Equal(texture.Width - 32, mirrored.nHotSpotX);

            // Loading the Game set again returns true and keeps the same texture. A second
            // mirroring would swap nX1 back to 25 and return the hot spot to 32.
            Assert.True(game.NewRenderingService().LoadBitmapSet(BitmapSets.Game, 100));

            Assert.Same(texture, frame.Tag);
            Assert.Equal(19, mirrored.nX1);
            Assert.Equal(texture.Width - 32, mirrored.nHotSpotX);
        }

        [Fact]
        public void TheFourSetsLandInTheirOwnSlots()
        {
            new StartedGame();

            // Slots 0 to 22 hold the LOAD names, 23 to 465 GAME, 466 to 513 MENU and 514 to 517
            // TRANS, and all 518 names are distinct.
            Assert.Equal("LOAD_SPLASHSCREEN", AIMethods.frm[0].szBitmap);
            Assert.Equal("LOAD_CURSORS_MOU_TCTR", AIMethods.frm[22].szBitmap);
            Assert.Equal("GAME_FROSH_FR1_1", AIMethods.frm[23].szBitmap);
            Assert.Equal("GAME_ICONS_BAN", AIMethods.frm[465].szBitmap);
            Assert.Equal("MENU_JACKETBACK", AIMethods.frm[466].szBitmap);
            Assert.Equal("MENU_JACKET_MENUPASSCREST3", AIMethods.frm[513].szBitmap);
            Assert.Equal("TRANS_SLAMJACKET1", AIMethods.frm[514].szBitmap);
            Assert.Equal("TRANS_SLAMJACKET4", AIMethods.frm[517].szBitmap);
            Assert.Equal(518, AIMethods.frm.Select(frame => frame.szBitmap).Distinct().Count());
        }

        [Fact]
        public void AFrameIsDrawnOnTheFittedStageAndAMirroredOneFlipped()
        {
            StartedGame game = new StartedGame();
            RenderingServiceXNA renderingService = game.NewRenderingService();
            // Thirty IncreaseSafeArea calls bring the safe area down to its lower limit of half.
            game.Device.Viewport = new Viewport { Width = 1280, Height = 720 };
            for (int i = 0; i < 30; i++)
                renderingService.IncreaseSafeArea();

            renderingService.Drawing();
            renderingService.DrawBitmap(null, AIMethods.frm[23], 100, 40, Black, Black);
            renderingService.DrawBitmap(null, AIMethods.frmM[23], 100, 40, Black, Black);
            renderingService.Drawn();

            // 640x480 fits 1280x720 at 1.5 with 160 pixel bars; a safe area of 0.5 halves it about its centre.
            Assert.True(game.Device.RenderState.ScissorTestEnable);
            // 640 x 1.5 = 960 and 480 x 1.5 = 720, with bars of (1280 - 960) / 2 = 160. Half of
            // that, 480x360, centred on (640,360), starts at (400,180).
            Assert.Equal(new Rectangle(400, 180, 480, 360), game.Device.ScissorRectangle);
            DrawnSprite[] drawn = Assert.Single(game.ForegroundBatch.Batches).ToArray();
            Assert.Equal(2, drawn.Length);
            Assert.Same(AIMethods.frm[23].Tag, drawn[0].Texture);
            // The scale is 1.5 x 0.5 = 0.75, so (100,40) lands at 400 + 0.75 x 100 = 475 and 180 +
            // 0.75 x 40 = 210.
            Assert.Equal(475f, drawn[0].Position.X);
            Assert.Equal(210f, drawn[0].Position.Y);
            Assert.Equal(0.75f, drawn[0].Scale);
            Assert.Equal(SpriteEffects.None, drawn[0].Effects);
            // The mirrored frame draws the unmirrored frame's texture, flipped, rather than a
            // texture of its own.
            Assert.Same(AIMethods.frm[23].Tag, drawn[1].Texture);
            Assert.Equal(SpriteEffects.FlipHorizontally, drawn[1].Effects);
        }

        [Fact]
        public void TheRemapColoursFollowEachSpriteAndTheBatchRestartsOnlyOnAChange()
        {
            StartedGame game = new StartedGame();
            RenderingServiceXNA renderingService = game.NewRenderingService();
            Effect effect = StartedGame.RemappingEffect(renderingService);
            byte[] red = { 255, 0, 0 };
            byte[] blue = { 0, 0, 255 };
            byte[] green = { 0, 51, 0 };

            renderingService.Drawing();
            renderingService.DrawBitmap(null, AIMethods.frm[23], 0, 0, red, blue);
            // Colour bytes become components from 0 to 1, so 255 gives 1.
            Assert.Equal(new Vector3(1, 0, 0), effect.Parameters["ColorToReplace"].GetValueVector3());
            Assert.Equal(new Vector3(0, 0, 1), effect.Parameters["ColorToSubstitute"].GetValueVector3());
            // A new array with the same contents counts as the same colours, so this sprite joins
            // the batch of the previous one.
            renderingService.DrawBitmap(null, AIMethods.frm[24], 0, 0, new byte[] { 255, 0, 0 }, blue);
            // Two batches so far: the one Drawing opened, which stays empty, and the one the first
            // sprite's colours started.
            Assert.Equal(2, game.ForegroundBatch.Batches.Count);

            renderingService.DrawBitmap(null, AIMethods.frm[25], 0, 0, green, blue);
            // 51 / 255 = 0.2, and the changed colour starts another batch.
            Assert.Equal(new Vector3(0, 0.2f, 0), effect.Parameters["ColorToReplace"].GetValueVector3());
            renderingService.DrawText(null, SpriteTextType.Small, "text", 0, 0, 255, 255, 255, 255);
            // Text sets the colour to replace to zero and starts its own batch.
            Assert.Equal(Vector3.Zero, effect.Parameters["ColorToReplace"].GetValueVector3());
            Assert.True(effect.IsBegun);
            renderingService.Drawn();

            Assert.False(effect.IsBegun);
            // Drawn ends the effect. The sizes 0, 2, 1, 1 show a restart only where the colours
            // changed.
            Assert.Equal(new[] { 0, 2, 1, 1 }, game.ForegroundBatch.Batches.Select(batch => batch.Count));
        }

        [Fact]
        public void TextIsDrawnInTheSmallOrLargeFontAtHalfTheStageScale()
        {
            StartedGame game = new StartedGame();
            RenderingServiceXNA renderingService = game.NewRenderingService();

            renderingService.Drawing();
            renderingService.DrawText(null, SpriteTextType.Small, "small", 40, 80, 10, 20, 30, 255);
            renderingService.DrawText(null, SpriteTextType.Large, "large", 0, 0, 255, 255, 255, 255);
            renderingService.Drawn();

            // 640x480 fits the 800x600 back buffer at 1.25.
            DrawnSprite[] drawn = Assert.Single(game.ForegroundBatch.Batches).ToArray();
            Assert.Equal("small", drawn[0].Text);
            // Small text uses the 10-point font and Large text the 20-point one.
            Assert.Equal(10f, drawn[0].Font.Size);
            // (40,80) times 1.25 is (50,100). The text scale is half of 1.25, which is 0.625, and
            // the four bytes become its colour.
            Assert.Equal(new Vector2(50, 100), drawn[0].Position);
            Assert.Equal(0.625f, drawn[0].Scale);
            Assert.Equal(new Color(10, 20, 30, 255), drawn[0].Color);
            Assert.Equal("large", drawn[1].Text);
            Assert.Equal(20f, drawn[1].Font.Size);
        }

        [Fact]
        public void TheSafeAreaGrowsAndShrinksBetweenHalfAndWhole()
        {
            StartedGame game = new StartedGame();
            RenderingServiceXNA renderingService = game.NewRenderingService();

            // Thirty increases reach the half limit. The full 800x600 stage halves to 400x300
            // centred on (400,300), which starts at (200,150).
            for (int i = 0; i < 30; i++)
                renderingService.IncreaseSafeArea();
            renderingService.Drawing();
            renderingService.Drawn();
            Assert.Equal(new Rectangle(200, 150, 400, 300), game.Device.ScissorRectangle);

            // Thirty decreases reach the whole limit, so the scissor covers the full 800x600.
            for (int i = 0; i < 30; i++)
                renderingService.DecreaseSafeArea();
            renderingService.Drawing();
            renderingService.Drawn();
            Assert.Equal(new Rectangle(0, 0, 800, 600), game.Device.ScissorRectangle);
        }

        [Fact]
        public void TheFrameFigureIsZeroUntilMoreThanASecondHasPassedThenCountsThatSecondsFrames()
        {
            StartedGame game = new StartedGame();
            RenderingServiceXNA renderingService = game.NewRenderingService();

            // Ten frames 100 ms apart end at exactly 1000 ms, which is not more than a second, so
            // the figure stays 0.
            for (int milliseconds = 100; milliseconds <= 1000; milliseconds += 100)
            {
                Game1.GameTime = new GameTime(TimeSpan.FromMilliseconds(milliseconds));
                renderingService.RenderToScreen();
            }
            Assert.Equal(0, renderingService.GetFps());

            // At 1001 ms more than a second has passed, and the figure counts 11 frames: the ten
            // earlier ones and this one.
            Game1.GameTime = new GameTime(TimeSpan.FromMilliseconds(1001));
            renderingService.RenderToScreen();
            Assert.Equal(11, renderingService.GetFps());
        }

        [Fact]
        public void DisposeAllReleasesTheGraphicsAndInitializeReloadsTheEffect()
        {
            StartedGame game = new StartedGame();
            RenderingServiceXNA renderingService = game.NewRenderingService();

            // DisposeAll returns true after disposing every frame texture and the remapping
            // effect, which is read through reflection.
            Assert.True(renderingService.DisposeAll());

            Assert.All(AIMethods.frm, frame => Assert.True(((Texture2D)frame.Tag).IsDisposed));
            Assert.True(StartedGame.RemappingEffect(renderingService).IsDisposed);

            // Initialize loads a new effect, so a Drawing and Drawn pair works again after
            // disposal.
            renderingService.Initialize();
            Assert.False(StartedGame.RemappingEffect(renderingService).IsDisposed);
            renderingService.Drawing();
            renderingService.Drawn();
        }
    }
}
