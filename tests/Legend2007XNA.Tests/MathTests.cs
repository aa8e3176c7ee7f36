/*
 * Checks the blenders, which ease a float, a vector or a quaternion from a start value toward a
 * target as game time passes. It also checks the rotation built from one direction to another and
 * the transform controller's matrix. A blend factor is the share of the distance still left after
 * one second: 0 snaps to the target, and factors outside 0 to 1 throw. Points are moved with a
 * local row-vector product so the results can be read as plain coordinates.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace Legend2007XNA.Tests
{
    public class MathTests
    {
        /// <summary>
        /// One second of game time separates a blender's start from the query.
        /// </summary>
        private static readonly GameTime Start = new GameTime(TimeSpan.FromSeconds(10));
        private static readonly GameTime OneSecondLater = new GameTime(TimeSpan.FromSeconds(11));

        /// <summary>
        /// The point p * m, in XNA's row-vector convention.
        /// </summary>
        private static Vector3 Transform(Vector3 p, Matrix m)
        {
            // A row vector with w = 1 times a 4x4 matrix, so the fourth row M41..M43 adds the
            // translation; for example (1,0,0) gives (M11 + M41, M12 + M42, M13 + M43).
            return new Vector3(p.X * m.M11 + p.Y * m.M21 + p.Z * m.M31 + m.M41,
                               p.X * m.M12 + p.Y * m.M22 + p.Z * m.M32 + m.M42,
                               p.X * m.M13 + p.Y * m.M23 + p.Z * m.M33 + m.M43);
        }

        /// <summary>
        /// A matrix made from a quaternion has no translation, so only the rotation moves the
        /// vector.
        /// </summary>
        private static Vector3 Rotate(Vector3 v, Quaternion q)
        {
            return Transform(v, Matrix.CreateFromQuaternion(q));
        }

        /// <summary>
        /// Each component is compared to four decimal places, because the matrix and quaternion
        /// arithmetic leaves small rounding errors.
        /// </summary>
        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.Equal(expected.X, actual.X, 4);
            Assert.Equal(expected.Y, actual.Y, 4);
            Assert.Equal(expected.Z, actual.Z, 4);
        }

        [Fact]
        public void TheBlendersEaseTowardTheTargetOverGameTime()
        {
            FloatBlender floatBlender = new FloatBlender(0f, Start, 0.25f);
            floatBlender.Target = 8f;
            Vector3Blender vectorBlender = new Vector3Blender(Vector3.Zero, Start, 0.25f);
            vectorBlender.Target = new Vector3(8f, -4f, 4f);
            // W = 0 with the axis on Y makes a half turn about Y.
            Quaternion halfTurn = new Quaternion(0f, 1f, 0f, 0f);
            QuaternionBlender quaternionBlender = new QuaternionBlender(Quaternion.Identity, Start, 0.5f);
            quaternionBlender.Target = halfTurn;

            // A factor of 0.25 keeps a quarter of the distance after one second.
            Assert.Equal(6f, floatBlender.GetCurrent(OneSecondLater), 4);
            // Each component blends the same way: a quarter of (8,-4,4) left after one second
            // gives (6,-3,3).
            AssertNear(new Vector3(6f, -3f, 3f), vectorBlender.GetCurrent(OneSecondLater));
            Quaternion q = quaternionBlender.GetCurrent(OneSecondLater);
            // Halfway between no turn and a half turn about Y is a quarter turn: X goes to -Z.
            AssertNear(new Vector3(0f, 0f, -1f), Rotate(new Vector3(1f, 0f, 0f), q));
        }

        [Fact]
        public void ABlendFactorOutsideZeroToOneThrowsZeroSnapsAndOneGameTimeBlendsOnce()
        {
            // Factors of 1.5, -0.1 and 2 lie outside 0 to 1, so each constructor throws.
            Assert.Throws<ApplicationException>(() => new FloatBlender(0f, Start, 1.5f));
            Assert.Throws<ApplicationException>(() => new Vector3Blender(Vector3.Zero, Start, -0.1f));
            Assert.Throws<ApplicationException>(() => new QuaternionBlender(Quaternion.Identity, Start, 2f));

            // A factor of 0 leaves none of the distance after a second, so the value is exactly
            // the target.
            FloatBlender snapping = new FloatBlender(0f, Start, 0f);
            snapping.Target = 5f;
            Assert.Equal(5f, snapping.GetCurrent(OneSecondLater));
            Vector3Blender snappingVector = new Vector3Blender(Vector3.Zero, Start, 0f);
            snappingVector.Target = Vector3.One;
            Assert.Equal(Vector3.One, snappingVector.GetCurrent(OneSecondLater));
            QuaternionBlender snappingQuaternion = new QuaternionBlender(Quaternion.Identity, Start, 0f);
            snappingQuaternion.Target = new Quaternion(0f, 1f, 0f, 0f);
            Assert.Equal(new Quaternion(0f, 1f, 0f, 0f), snappingQuaternion.GetCurrent(OneSecondLater));

            FloatBlender blender = new FloatBlender(0f, Start, 0.5f);
            blender.Target = 4f;
            Assert.Equal(2f, blender.GetCurrent(OneSecondLater), 4);
            // A second query at the same time must still give 2; blending a second time would go
            // from 4 to 2 and then to 3.
            Assert.Equal(2f, blender.GetCurrent(OneSecondLater), 4);
            Vector3Blender vectorBlender = new Vector3Blender(Vector3.Zero, Start, 0.5f);
            vectorBlender.Target = new Vector3(4f, 0f, 0f);
            // The first call blends; the second call at the same time must leave X at 2.
            vectorBlender.GetCurrent(OneSecondLater);
            Assert.Equal(2f, vectorBlender.GetCurrent(OneSecondLater).X, 4);
            QuaternionBlender quaternionBlender = new QuaternionBlender(Quaternion.Identity, Start, 0.5f);
            quaternionBlender.Target = new Quaternion(0f, 1f, 0f, 0f);
            Quaternion once = quaternionBlender.GetCurrent(OneSecondLater);
            // The quaternion repeats its first answer in the same way.
            Assert.Equal(once, quaternionBlender.GetCurrent(OneSecondLater));
        }

        [Fact]
        public void TheRotationFromOneDirectionToAnotherTurnsTheFirstOntoTheSecond()
        {
            Vector3 from = new Vector3(1f, 0f, 0f);
            Vector3 to = new Vector3(0f, 0.6f, 0.8f);

            // Both directions are unit length, so the rotation must carry the first direction
            // exactly onto the second.
            AssertNear(to, Rotate(from, QuaterionUtil.CreateFromFromTo(from, to)));
        }

        /// <summary>
        /// Opposite directions have a zero cross product, so no axis follows from them; the cases
        /// lie in the XZ plane, along Y and in the YZ plane.
        /// </summary>
        [Theory]
        [InlineData(0.6f, 0f, 0.8f)]
        [InlineData(0f, 1f, 0f)]
        [InlineData(0f, 0.6f, 0.8f)]
        public void OppositeDirectionsGiveAHalfTurn(float x, float y, float z)
        {
            Vector3 from = new Vector3(x, y, z);
            Vector3 to = new Vector3(-x, -y, -z);

            Quaternion q = QuaterionUtil.CreateFromFromTo(from, to);

            // W is the cosine of half the angle, and half of a half turn is a quarter turn, so W
            // is 0.
            Assert.Equal(0f, q.W);
            AssertNear(to, Rotate(from, q));
        }

        [Fact]
        public void TheTransformScalesThenRotatesThenTranslatesAndIsRebuiltAfterAChange()
        {
            TransformController transform = new TransformController();
            transform.Scale = new Vector3(2f, 2f, 2f);
            // A quarter turn about Y takes X to -Z.
            transform.Rotation = QuaterionUtil.CreateFromFromTo(new Vector3(1f, 0f, 0f), new Vector3(0f, 0f, -1f));
            transform.Translation = new Vector3(10f, 0f, 0f);

            // Scale first, then rotation, then translation: (1,0,0) scales to (2,0,0), turns to
            // (0,0,-2) and moves to (10,0,-2).
            AssertNear(new Vector3(10f, 0f, -2f), Transform(new Vector3(1f, 0f, 0f), transform.Matrix));

            // The matrix is read again after the translation changes and must reflect the new
            // value: (0,0,-2) + (0,5,0) = (0,5,-2).
            transform.Translation = new Vector3(0f, 5f, 0f);
            AssertNear(new Vector3(0f, 5f, -2f), Transform(new Vector3(1f, 0f, 0f), transform.Matrix));
        }
    }
}
