// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework): the vector, quaternion and
// matrix members the game calls. The math is real; the harder parts hand on to System.Numerics.

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public static readonly Vector2 Zero = new Vector2(0f, 0f);

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public static readonly Vector3 Zero = new Vector3(0f, 0f, 0f);
        public static readonly Vector3 One = new Vector3(1f, 1f, 1f);

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public float LengthSquared()
        {
            return Dot(this, this);
        }
    }

    public struct Quaternion
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public static readonly Quaternion Identity = new Quaternion(0f, 0f, 0f, 1f);

        public Quaternion(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        public void Normalize()
        {
            this = FromNumerics(System.Numerics.Quaternion.Normalize(ToNumerics()));
        }

        /// <summary>
        /// Blends along the shorter arc and normalizes the result.
        /// </summary>
        public static Quaternion Lerp(Quaternion from, Quaternion to, float amount)
        {
            return FromNumerics(System.Numerics.Quaternion.Lerp(from.ToNumerics(), to.ToNumerics(), amount));
        }

        internal System.Numerics.Quaternion ToNumerics()
        {
            return new System.Numerics.Quaternion(X, Y, Z, W);
        }

        private static Quaternion FromNumerics(System.Numerics.Quaternion q)
        {
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }

    /// <summary>
    /// Row-vector convention, as in XNA: a point p becomes p * M, and A * B applies A first.
    /// </summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static readonly Matrix Identity = FromNumerics(System.Numerics.Matrix4x4.Identity);

        public static Matrix CreateScale(Vector3 scale)
        {
            return FromNumerics(System.Numerics.Matrix4x4.CreateScale(scale.X, scale.Y, scale.Z));
        }

        public static Matrix CreateFromQuaternion(Quaternion rotation)
        {
            return FromNumerics(System.Numerics.Matrix4x4.CreateFromQuaternion(rotation.ToNumerics()));
        }

        public static Matrix CreateTranslation(Vector3 position)
        {
            return FromNumerics(System.Numerics.Matrix4x4.CreateTranslation(position.X, position.Y, position.Z));
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            return FromNumerics(a.ToNumerics() * b.ToNumerics());
        }

        private System.Numerics.Matrix4x4 ToNumerics()
        {
            return new System.Numerics.Matrix4x4(M11, M12, M13, M14, M21, M22, M23, M24,
                                                 M31, M32, M33, M34, M41, M42, M43, M44);
        }

        private static Matrix FromNumerics(System.Numerics.Matrix4x4 m)
        {
            return new Matrix
            {
                M11 = m.M11, M12 = m.M12, M13 = m.M13, M14 = m.M14,
                M21 = m.M21, M22 = m.M22, M23 = m.M23, M24 = m.M24,
                M31 = m.M31, M32 = m.M32, M33 = m.M33, M34 = m.M34,
                M41 = m.M41, M42 = m.M42, M43 = m.M43, M44 = m.M44,
            };
        }
    }
}
