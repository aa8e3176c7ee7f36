/*
 * Event argument that wraps one IUpdateable in a public field.
 */
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    public class UpdateableEventArgs
    {
        public IUpdateable Updateable;
        public UpdateableEventArgs(IUpdateable u)
        {
            Updateable = u;
        }
    }
} // Legend2007XNA
