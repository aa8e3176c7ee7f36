// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework.Audio): it reads no sound
// files and plays nothing, but keeps each cue's state and what Apply3D gave it.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Audio
{
    public enum AudioStopOptions
    {
        AsAuthored,
        Immediate,
    }

    public class AudioListener
    {
    }

    public class AudioEmitter
    {
        public Vector3 Position { get; set; }
    }

    public class AudioEngine
    {
        internal readonly List<SoundBank> SoundBanks = new List<SoundBank>();

        public AudioEngine(string settingsFile)
        {
        }

        /// <summary>
        /// Disposes the cues stopped since the last update, as XACT does; Stop never disposes.
        /// </summary>
        public void Update()
        {
            foreach (SoundBank soundBank in SoundBanks)
            {
                foreach (Cue cue in soundBank.Cues.FindAll(c => c.IsStopped))
                {
                    soundBank.Cues.Remove(cue);
                    cue.Dispose();
                }
            }
        }
    }

    public class WaveBank
    {
        public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename)
        {
        }
    }

    public class SoundBank
    {
        public SoundBank(AudioEngine audioEngine, string filename)
        {
            Cues = new List<Cue>();
            audioEngine.SoundBanks.Add(this);
        }

        /// <summary>
        /// The cues this bank has handed out and the engine has not yet disposed.
        /// </summary>
        public List<Cue> Cues { get; private set; }

        public Cue GetCue(string name)
        {
            Cue cue = new Cue();
            Cues.Add(cue);
            return cue;
        }
    }

    public class Cue
    {
        internal Cue()
        {
        }

        public event EventHandler Disposing;

        public bool IsPlaying { get; private set; }
        public bool IsStopped { get; private set; }
        public bool IsDisposed { get; private set; }
        public AudioListener AppliedListener { get; private set; }
        public AudioEmitter AppliedEmitter { get; private set; }

        public void Play()
        {
            ThrowIfDisposed();
            IsPlaying = true;
        }

        public void Stop(AudioStopOptions options)
        {
            ThrowIfDisposed();
            IsPlaying = false;
            IsStopped = true;
        }

        public void Apply3D(AudioListener listener, AudioEmitter emitter)
        {
            AppliedListener = listener;
            AppliedEmitter = emitter;
        }

        private void ThrowIfDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Cue");
        }

        internal void Dispose()
        {
            IsDisposed = true;
            if (Disposing != null)
                Disposing(this, EventArgs.Empty);
        }
    }
}
