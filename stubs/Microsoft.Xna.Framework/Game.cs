// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework): the game loop, its clock
// and the small value types the game calls. No window is opened.
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four,
    }

    public struct Color
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        public static readonly Color White = new Color(255, 255, 255, 255);

        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    public class GameTime
    {
        public GameTime(TimeSpan totalGameTime)
        {
            TotalGameTime = totalGameTime;
        }

        public TimeSpan TotalGameTime { get; private set; }
    }

    /// <summary>
    /// Runs Update and Draw at a fixed 1/60 s step, paced to real time.
    /// </summary>
    public class Game
    {
        private static readonly TimeSpan TargetElapsedTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
        private TimeSpan totalGameTime;
        private Stopwatch clock;
        private bool exiting;

        public Game()
        {
            Content = new ContentManager();
        }

        public ContentManager Content { get; private set; }

        public void Run()
        {
            Console.WriteLine("XNA 3.1 stand-in: no window is drawn; console keys passed on: Backspace (Back), Enter (Start), A, B, X, Y.");
            Initialize();
            while (!exiting)
                Tick();
            UnloadContent();
        }

        public void Tick()
        {
            if (clock == null)
                clock = Stopwatch.StartNew();
            totalGameTime += TargetElapsedTime;
            GameTime gameTime = new GameTime(totalGameTime);
            Update(gameTime);
            Draw(gameTime);
            // When behind, this stub still runs one Update and one Draw per tick; XNA's fixed step
            // runs extra Updates to catch up.
            TimeSpan ahead = totalGameTime - clock.Elapsed;
            if (ahead > TimeSpan.Zero)
                Thread.Sleep(ahead);
        }

        public void Exit()
        {
            exiting = true;
        }

        protected virtual void Initialize()
        {
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void UnloadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }
    }

    public class GraphicsDeviceManager
    {
        /// <summary>
        /// The game argument is ignored here and the device exists at once; in XNA the manager
        /// registers itself with the game and creates the device only when Run starts.
        /// </summary>
        public GraphicsDeviceManager(Game game)
        {
            GraphicsDevice = new GraphicsDevice();
        }

        public GraphicsDevice GraphicsDevice { get; private set; }
    }
}
