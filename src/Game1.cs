/*
 * Creates the game's services and drives them from the XNA loop. Initialize makes the rendering,
 * timer, sound and settings services. base.Initialize then runs LoadContent, which loads four
 * bitmap sets and reads the settings; UnloadContent writes the settings back and frees the
 * bitmaps. Each Update pumps the sound engine and watches for Back. Each Draw paints frame slot 0
 * and the FPS count between Drawing and Drawn before presenting them.
 */
using System.Collections.Generic;
using Legend2007;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Legend2007XNA
{
    /// <summary>
    /// The game: it creates and joins the services, loads every bitmap set and the settings, and
    /// each frame draws the splash frame and the frames-per-second figure. Back quits.
    /// </summary>
    public class Game1 : Game
    {
        /// <summary>
        /// Set in the constructor, so it holds the most recently constructed game.
        /// </summary>
        public static Game1 Instance;
        /// <summary>
        /// The game time of the current Update or Draw.
        /// </summary>
        public static GameTime GameTime;

        public GraphicsDeviceManager graphics;
        public ContentManager content;
        public SpriteBatch ForegroundBatch;

        /// <summary>
        /// Never written after creation; each Draw passes this same array for both colour arguments
        /// of DrawBitmap.
        /// </summary>
        private static readonly byte[] NoRemap = new byte[3];
        private RenderingServiceXNA renderingService;
        private SoundServiceXNA soundService;
        private IGameSettingsService settingsService;
        private List<PoleGameSetting> settings;

        public Game1()
        {
            Instance = this;
            graphics = new GraphicsDeviceManager(this);
            content = Content;
            content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            renderingService = new RenderingServiceXNA();
            // Stored on Globals rather than in a field, so the game core can reach the timer
            // without being handed it.
            Globals.GameTimerService = new GameTimerServiceXNA();
            soundService = new SoundServiceXNA();
            settingsService = new GameSettingsServiceXNA();

            // Must come after the services are created, because base.Initialize calls LoadContent,
            // which uses them.
            base.Initialize();
        }

        protected override void LoadContent()
        {
            ForegroundBatch = new SpriteBatch(graphics.GraphicsDevice);
            renderingService.Initialize();
            renderingService.LoadBitmapSet(BitmapSets.ConstantGraphics, 100);
            renderingService.LoadBitmapSet(BitmapSets.Game, 100);
            renderingService.LoadBitmapSet(BitmapSets.Menu, 100);
            renderingService.LoadBitmapSet(BitmapSets.TransitionSequence2, 100);
            // Kept in the field until UnloadContent saves the list back.
            settings = settingsService.LoadSettings();
        }

        protected override void UnloadContent()
        {
            settingsService.SaveSettings(settings);
            renderingService.DisposeAll();
        }

        protected override void Update(GameTime gameTime)
        {
            // Set again at the start of both Update and Draw, so code called from either reads
            // that call's time.
            GameTime = gameTime;
            soundService.Update();
            if (XnaInputHelper.WasButtonPressed(gameTime, PlayerIndex.One, GamePadButton.Back))
                Exit();

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GameTime = gameTime;
            renderingService.Drawing();
            // Slot 0 holds a FrameDesc from AIMethods' static constructor, so this call has a
            // frame to pass even before any load fills it.
            renderingService.DrawBitmap(null, AIMethods.frm[0], 0, 0, NoRemap, NoRemap);
            renderingService.DrawText(null, SpriteTextType.Small, renderingService.GetFps().ToString(), 8, 8, 255, 255, 255, 255);
            renderingService.Drawn();
            renderingService.RenderToScreen();

            base.Draw(gameTime);
        }
    } // Game1
} // Legend2007XNA
