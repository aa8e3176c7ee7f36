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
        /// Please note: This function assumes v1 and v2 are of unit vlength.
        /// </summary>
        /// <see cref="http://www.euclideanspace.com/maths/algebra/vectors/angleBetween/index.htm"/>
        public static Quaternion CreateFromFromTo(Vector3 v1, Vector3 v2)
        {
            float d = Vector3.Dot(v1, v2);
            Vector3 cross = Vector3.Cross(v1, v2);
            // For unit inputs uv is 1, so w = 1 + cos(angle). It approaches 0 when the vectors
            // point in opposite directions.
            float uv = (float)Math.Sqrt((double)(v1.LengthSquared() * v2.LengthSquared()));
            float w = uv + d;
            // With nearly opposite vectors the cross product and w both vanish, so no axis can be
            // taken from them. A fixed built-from-v1 quaternion with w = 0 (a half turn) is used
            // instead.
            if (w < 0.0001f)
            {
                Quaternion q0 = new Quaternion(-v1.Z, v1.Y, v1.X, 0.0f);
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
