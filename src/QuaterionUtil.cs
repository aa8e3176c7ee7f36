using System;
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    /// <summary>
    /// Builds rotations between directions.
    /// </summary>
    public class QuaterionUtil
    {
        /// <summary>
        /// Please note: This function assumes v1 and v2 are of unit length.
        /// </summary>
        /// <see cref="http://www.euclideanspace.com/maths/algebra/vectors/angleBetween/index.htm"/>
        public static Quaternion CreateFromFromTo(Vector3 v1, Vector3 v2)
        {
            float d = Vector3.Dot(v1, v2);
            Vector3 cross = Vector3.Cross(v1, v2);
            // For unit inputs uv is 1, so w = 1 + cos(angle). It approaches 0 when the vectors
            // point in opposite directions.
            float uv = (float)Math.Sqrt(v1.LengthSquared() * v2.LengthSquared());
            float w = uv + d;
            // With nearly opposite vectors the cross product and w both vanish, so no axis can be
            // taken from them. A half turn (w = 0) about an axis perpendicular to v1 is used
            // instead: in the ground plane unless v1 is nearly vertical.
            if (w < 0.0001f)
            {
                Vector3 axis = Math.Abs(v1.Y) < 0.9f ? new Vector3(-v1.Z, 0.0f, v1.X) : new Vector3(0.0f, -v1.Z, v1.Y);
                Quaternion q0 = new Quaternion(axis.X, axis.Y, axis.Z, 0.0f);
                q0.Normalize();
                return q0;
            }
            else
            {
                // Normalizing (cross, 1 + cos) gives the half-angle quaternion about the cross
                // axis.
                Quaternion q1 = new Quaternion(cross.X, cross.Y, cross.Z, w);
                q1.Normalize();
                return q1;
            }
        } // CreateFromFromTo
    } // QuaterionUtil
} // Legend2007XNA
