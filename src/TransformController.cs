/*
 * Builds a world matrix from scale, rotation and translation, and caches the product until a
 * component changes. Each setter stores its value and sets the dirty flag. The Matrix getter
 * rebuilds only when that flag is set, so repeated reads between changes reuse the cached result.
 */
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    public class TransformController
    {
        private bool CachedTransformDirty = true;
        private Matrix CachedTransformMatrix = Matrix.Identity;
        private Vector3 _Scale = Vector3.One;
        private Quaternion _Rotation = Quaternion.Identity;
        private Vector3 _Translation = Vector3.Zero;

        public Matrix Matrix
        {
            get
            {
                if (!CachedTransformDirty) { return CachedTransformMatrix; }

                // XNA multiplies row vectors, so this order scales first, then rotates, then
                // translates. Reordering the factors would rotate or scale the translation as
                // well, moving the object off its intended position.
                CachedTransformMatrix = Matrix.CreateScale(_Scale)
                                      * Matrix.CreateFromQuaternion(_Rotation)
                                      * Matrix.CreateTranslation(_Translation);
                // Clearing the flag here lets later reads return the cache until the next setter
                // call.
                CachedTransformDirty = false;

                return CachedTransformMatrix;
            } // get
        } // Matrix


        public Vector3 Scale
        {
            get
            {
                return _Scale;
            } // get
            set
            {
                _Scale = value;
                CachedTransformDirty = true;
            } // set
        } // Scale

        public Quaternion Rotation
        {
            get
            {
                return _Rotation;
            } // get
            set
            {
                _Rotation = value;
                CachedTransformDirty = true;
            } // set
        } // Rotation

        public Vector3 Translation
        {
            get
            {
                return _Translation;
            } // get
            set
            {
                _Translation = value;
                CachedTransformDirty = true;
            } // set
        } // Translation
    } // TransformController
} // Legend2007XNA
