// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework.Graphics): it draws nothing,
// and keeps what it is told so that a test can read what a frame drew.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        AlphaBlend,
    }

    public enum SpriteSortMode
    {
        Deferred,
    }

    public enum SaveStateMode
    {
        None,
    }

    public enum SpriteEffects
    {
        None,
        FlipHorizontally,
    }

    public class RenderState
    {
        public bool ScissorTestEnable { get; set; }
    }

    public struct Viewport
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class GraphicsDevice
    {
        /// <summary>
        /// Counts the clears, so that a sprite batch keeps only the batches of the current frame.
        /// </summary>
        internal int ClearCount;

        public GraphicsDevice()
        {
            RenderState = new RenderState();
            Viewport = new Viewport { Width = 800, Height = 600 };
        }

        public RenderState RenderState { get; private set; }
        public Viewport Viewport { get; set; }
        public Rectangle ScissorRectangle { get; set; }

        /// <summary>
        /// The colour of the last Clear.
        /// </summary>
        public Color ClearColor { get; private set; }

        /// <summary>
        /// Nothing is cleared here, unlike XNA, which fills the render target with the colour. The
        /// colour is kept and the count raised, which Begin reads to drop the previous frame's
        /// batches.
        /// </summary>
        public void Clear(Color color)
        {
            ClearColor = color;
            ClearCount++;
        }
    }

    public abstract class GraphicsResource
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }

        internal void ThrowIfDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
        }
    }

    public class Texture2D : GraphicsResource
    {
        internal Texture2D(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public class SpriteFont
    {
        internal SpriteFont(string fontName, float size)
        {
            FontName = fontName;
            Size = size;
        }

        public string FontName { get; private set; }
        public float Size { get; private set; }
    }

    /// <summary>
    /// One sprite or string given to a sprite batch: Texture for a sprite, Font and Text for a string.
    /// </summary>
    public class DrawnSprite
    {
        public Texture2D Texture;
        public SpriteFont Font;
        public string Text;
        public Vector2 Position;
        public Color Color;
        public float Scale;
        public SpriteEffects Effects;
    }

    public class SpriteBatch
    {
        private readonly GraphicsDevice device;
        private int clearCount;
        private List<DrawnSprite> current;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            device = graphicsDevice;
            Batches = new List<List<DrawnSprite>>();
        }

        /// <summary>
        /// The batches begun since the device was last cleared, each with what it drew in order.
        /// </summary>
        public List<List<DrawnSprite>> Batches { get; private set; }

        /// <summary>
        /// The blend, sort and state modes are ignored here; XNA applies them to the device's
        /// render states.
        /// </summary>
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
            if (current != null)
                throw new InvalidOperationException("Begin cannot be called again until End has been called.");
            if (clearCount != device.ClearCount)
            {
                Batches.Clear();
                clearCount = device.ClearCount;
            }
            current = new List<DrawnSprite>();
            Batches.Add(current);
        }

        public void End()
        {
            if (current == null)
                throw new InvalidOperationException("Begin must be called before End.");
            // End only closes the list here; XNA sends the deferred sprites to the device at End.
            current = null;
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            if (texture == null)
                throw new ArgumentNullException("texture");
            texture.ThrowIfDisposed();
            // The source rectangle, rotation, origin and layer depth are not kept. Nothing here
            // crops, rotates or orders by depth as XNA does.
            Add(new DrawnSprite { Texture = texture, Position = position, Color = color, Scale = scale, Effects = effects });
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            if (spriteFont == null)
                throw new ArgumentNullException("spriteFont");
            if (text == null)
                throw new ArgumentNullException("text");
            Add(new DrawnSprite { Font = spriteFont, Text = text, Position = position, Color = color, Scale = scale, Effects = effects });
        }

        private void Add(DrawnSprite sprite)
        {
            if (current == null)
                throw new InvalidOperationException("Begin must be called before Draw.");
            current.Add(sprite);
        }
    }

    public class Effect : GraphicsResource
    {
        internal Effect(IEnumerable<string> parameterNames, int passCount)
        {
            Parameters = new Dictionary<string, EffectParameter>();
            foreach (string name in parameterNames)
                Parameters[name] = new EffectParameter();
            CurrentTechnique = new EffectTechnique();
            for (int i = 0; i < passCount; i++)
                CurrentTechnique.Passes.Add(new EffectPass());
        }

        /// <summary>
        /// The parameters the effect file declares, by name.
        /// </summary>
        public Dictionary<string, EffectParameter> Parameters { get; private set; }
        public EffectTechnique CurrentTechnique { get; private set; }
        public bool IsBegun { get; private set; }

        public void Begin()
        {
            ThrowIfDisposed();
            if (IsBegun)
                throw new InvalidOperationException("Begin cannot be called again until End has been called.");
            IsBegun = true;
        }

        public void End()
        {
            IsBegun = false;
        }
    }

    public class EffectTechnique
    {
        public readonly List<EffectPass> Passes = new List<EffectPass>();
    }

    /// <summary>
    /// A pass has no shader to apply here: beginning and ending it does nothing.
    /// </summary>
    public class EffectPass
    {
        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public class EffectParameter
    {
        private Vector3 value;

        public void SetValue(Vector3 value)
        {
            this.value = value;
        }

        public Vector3 GetValueVector3()
        {
            return value;
        }
    }
}
