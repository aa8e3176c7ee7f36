using System.Reflection;
using Legend2007;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

// The game's state is static (Game1.Instance, the frame table, the sound banks), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Legend2007XNA.Tests
{
    /// <summary>
    /// The game as Program starts it, up to its first frame: Game1 creates and joins its services,
    /// loads every bitmap set and the settings. Each one starts from an empty frame table and
    /// released input.
    /// </summary>
    public class StartedGame : Game1
    {
        public StartedGame(bool initialize = true)
        {
            for (int i = 0; i < AIMethods.frm.Length; i++)
            {
                AIMethods.frm[i] = new FrameDesc();
                AIMethods.frmM[i] = new FrameDesc();
            }
            Keyboard.SetState(new KeyboardState());
            GamePad.SetState(PlayerIndex.One, new GamePadState());
            if (initialize)
                Initialize();
        }

        public GraphicsDevice Device
        {
            get { return graphics.GraphicsDevice; }
        }

        /// <summary>
        /// A rendering service joined to this game, as Game1 joins its own.
        /// </summary>
        public RenderingServiceXNA NewRenderingService()
        {
            RenderingServiceXNA renderingService = new RenderingServiceXNA();
            renderingService.Initialize();
            return renderingService;
        }

        public static Effect RemappingEffect(RenderingServiceXNA renderingService)
        {
            return (Effect)typeof(RenderingServiceXNA)
                .GetField("ColorRemappingEffect", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(renderingService);
        }
    }
}
