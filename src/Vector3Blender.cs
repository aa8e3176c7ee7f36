using System;
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    /// <summary>
    /// Eases a Vector3 exponentially toward Target, based on elapsed game time rather than frame
    /// count, so the result does not depend on frame rate.
    /// </summary>
    public class Vector3Blender
    {
        private Vector3 _Target;
        private Vector3 _Current;
        private TimeSpan _CurrentTotalGameTime;
        private float _RawBlendFactor;
        private double _CachedExponentialBlendFactor;

        public Vector3Blender(Vector3 initialValue, GameTime initialTime, float blendFactor)
        {
            _Target = initialValue;
            _Current = initialValue;
            _CurrentTotalGameTime = initialTime.TotalGameTime;

            BlendFactor = blendFactor;
        } // Vector3Blender

        /// <summary>
        /// Gets or sets the target of the blender
        /// </summary>
        public Vector3 Target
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
                // Cached as -ln(factor). A factor of 0 gives infinity, so the blender jumps
                // straight to the target. A factor of 1 gives 0, so it never moves. A factor of
                // 0.5 gives about 0.693 per second.
                _CachedExponentialBlendFactor = -Math.Log(_RawBlendFactor);
            } // set
        } // BlendFactor

        /// <summary>
        /// Sets the current value, independently of the current target. GetCurrent() will continue to
        /// gravitate towards the target, but if the target is already hit, GetCurrent() will return
        /// the most recent value passed to SetCurrent()
        /// </summary>
        public void SetCurrent(Vector3 value, GameTime gameTime)
        {
            _Current = value;
            _CurrentTotalGameTime = gameTime.TotalGameTime;
        } // SetCurrent

        /// <summary>
        /// Gets the current value
        /// </summary>
        public Vector3 GetCurrent(GameTime gameTime)
        {
            // Repeated calls at the same game time return the stored value without blending again.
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
            // scaleFactor = factor^seconds. With a factor of 0.5 and 2 s elapsed, that is 0.25, so
            // 75% of the remaining gap to Target is closed.
            double scaleFactor = Math.Exp(-elapsed.TotalSeconds * b);
            _Current = new Vector3((float)(_Current.X * scaleFactor + _Target.X * (1.0 - scaleFactor)),
                                   (float)(_Current.Y * scaleFactor + _Target.Y * (1.0 - scaleFactor)),
                                   (float)(_Current.Z * scaleFactor + _Target.Z * (1.0 - scaleFactor)));
            // Stamping the time makes the next call blend only over the new interval.
            _CurrentTotalGameTime = gameTime.TotalGameTime;
        } // UpdateCurrent
    } // Vector3Blender
} // Legend2007XNA
