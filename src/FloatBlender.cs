using System;
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    /// <summary>
    /// Eases a float exponentially toward Target over game time, independent of frame rate.
    /// </summary>
    public class FloatBlender
    {
        private float _Target;
        private float _Current;
        private TimeSpan _CurrentTotalGameTime;
        private float _RawBlendFactor;
        private double _CachedExponentialBlendFactor;

        public FloatBlender(float initialValue, GameTime initialTime, float blendFactor)
        {
            _Target = initialValue;
            _Current = initialValue;
            _CurrentTotalGameTime = initialTime.TotalGameTime;

            BlendFactor = blendFactor;
        } // FloatBlender

        /// <summary>
        /// Gets or sets the target of the blender
        /// </summary>
        public float Target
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
                // Stored as -ln(factor). A factor of 0 gives infinity (an instant snap), and 1
                // gives 0 (no movement). A factor of 0.1 gives about 2.30.
                _CachedExponentialBlendFactor = -Math.Log(_RawBlendFactor);
            } // set
        } // BlendFactor

        /// <summary>
        /// Sets the current value, independently of the current target. GetCurrent() will continue to
        /// gravitate towards the target, but if the target is already hit, GetCurrent() will return
        /// the most recent value passed to SetCurrent()
        /// </summary>
        public void SetCurrent(float value, GameTime gameTime)
        {
            _Current = value;
            _CurrentTotalGameTime = gameTime.TotalGameTime;
        } // SetCurrent

        /// <summary>
        /// Gets the current value
        /// </summary>
        public float GetCurrent(GameTime gameTime)
        {
            // A second call in the same frame reuses the value, so the blend is not applied twice.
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
            // Equal to factor^elapsedSeconds. Example: factor 0.1 and 0.5 s elapsed give about
            // 0.316, so Current keeps 31.6% of its distance from Target.
            double scaleFactor = Math.Exp(-elapsed.TotalSeconds * b);
            _Current = (float)(_Current * scaleFactor + _Target * (1.0 - scaleFactor));
            // Later calls measure elapsed time from this point.
            _CurrentTotalGameTime = gameTime.TotalGameTime;
        } // UpdateCurrent
    } // FloatBlender
} // Legend2007XNA
