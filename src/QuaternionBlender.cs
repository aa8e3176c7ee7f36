using System;
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    /// <summary>
    /// Eases a rotation toward Target over game time. It uses Quaternion.Lerp, weighted by the same
    /// exponential decay as the other blenders.
    /// </summary>
    public class QuaternionBlender
    {
        private Quaternion _Target;
        private Quaternion _Current;
        private TimeSpan _CurrentTotalGameTime;
        private float _RawBlendFactor;
        private double _CachedExponentialBlendFactor;

        public QuaternionBlender(Quaternion initialValue, GameTime initialTime, float blendFactor)
        {
            _Target = initialValue;
            _Current = initialValue;
            _CurrentTotalGameTime = initialTime.TotalGameTime;

            BlendFactor = blendFactor;
        } // QuaternionBlender

        /// <summary>
        /// Gets or sets the target of the blender
        /// </summary>
        public Quaternion Target
        {
            get
            {
                return _Target;
            } // get
            set
            {
                _Target = value;
            } // set
        } // Target

        /// <summary>
        /// Gets or sets the blend factor, which controls how fast GetCurrent() approaches the
        /// Target value. The lower the blend factor, the faster it blends. The value must be
        /// between 0.0 and 1.0, inclusive.
        /// </summary>
        public float BlendFactor
        {
            get
            {
                return _RawBlendFactor;
            } // get
            set
            {
                if (value < 0.0f || value > 1.0f)
                {
                    throw new ApplicationException("Blend factor outside range of 0.0..1.0");
                } // if
                _RawBlendFactor = value;
                // Stored as -ln(factor). A factor of 0 makes the weight 1 on the first update
                // after any elapsed time, and a factor of 1 keeps the weight at 0.
                _CachedExponentialBlendFactor = -Math.Log(_RawBlendFactor);
            } // set
        } // BlendFactor

        /// <summary>
        /// Sets the current value, independently of the current target. GetCurrent() will continue to
        /// gravitate towards the target, but if the target is already hit, GetCurrent() will return
        /// the most recent value passed to SetCurrent()
        /// </summary>
        public void SetCurrent(Quaternion value, GameTime gameTime)
        {
            _Current = value;
            _CurrentTotalGameTime = gameTime.TotalGameTime;
        } // SetCurrent

        /// <summary>
        /// Gets the current value
        /// </summary>
        public Quaternion GetCurrent(GameTime gameTime)
        {
            // A call at an unchanged game time skips the blend and returns the stored rotation.
            if (_CurrentTotalGameTime == gameTime.TotalGameTime)
            {
                // No change - probably an overdraw - return cached.
                return _Current;
            } // if
            UpdateCurrent(gameTime);
            return _Current;
        } // GetCurrent

        private void UpdateCurrent(GameTime gameTime)
        {
            double b = _CachedExponentialBlendFactor;
            TimeSpan elapsed = gameTime.TotalGameTime - _CurrentTotalGameTime;
            double scaleFactor = Math.Exp(-elapsed.TotalSeconds * b);
            // The weight toward Target is 1 - factor^seconds. For example, a factor of 0.5 over 1
            // s gives 0.5.
            _Current = Quaternion.Lerp(_Current, _Target, (float)(1.0 - scaleFactor));
            _CurrentTotalGameTime = gameTime.TotalGameTime;
        } // UpdateCurrent
    } // QuaternionBlender
} // Legend2007XNA
