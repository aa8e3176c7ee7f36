/*
 * Update and draw contracts for game objects; every drawable is also updateable, and Draw receives
 * a Camera.
 */
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    public interface IDrawable : IUpdateable
    {
        void Draw(GameTime gameTime, Camera camera);
    }

    public interface IUpdateable
    {
        void Update(GameTime gameTime);
    }
    

    public delegate void UpdateableEvent(object sender, UpdateableEventArgs e);
    
}
