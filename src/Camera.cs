/*
 * Holds View and Projection matrices, Projection starting as identity, for an abstract Update.
 */
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    public abstract class Camera : IUpdateable
    {
        public abstract void Update(GameTime gameTime);

        public Matrix View;
        public Matrix Projection = Matrix.Identity;
    } // Camera
} // Legend2007XNA
