/*
 * Plays a named cue from an XACT sound bank, making a fresh cue on each play and tracking it so
 * Stop and IsPlaying cover every copy still alive. Cues from the stereo bank play as they are;
 * others are placed in 3D around the shared listener from volume and pan.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace Legend2007XNA
{
    public class PipelineSoundXNA : IStreamedSound, IStaticSound
    {
        SoundBank SoundBank;
        string CueName;
        private static readonly int DefaultVolume = 100;
        private static readonly int DefaultPan = 0;
        /// <summary>
        /// Live cues; each removes itself from this list when it is disposed.
        /// </summary>
        List<Cue> Cues = new List<Cue>();
        public PipelineSoundXNA(SoundBank soundBank, string cueName)
        {
            this.SoundBank = soundBank;
            this.CueName = cueName;
        }
        #region IStreamedSound Members

        public void Play(int volume, int pan)
        {
            Cue myCue = SoundBank.GetCue(CueName);
            myCue.Disposing += (a, b) =>
            {
                Cues.Remove(myCue);
            };
            Cues.Add(myCue);

            

            // Reference comparison with the shared stereo bank decides whether 3D placement is
            // skipped.
            if (SoundBank == SoundServiceXNA.stereoSoundBank)
            {
                myCue.Play();
                return;
            }

            AudioEmitter emitter = new AudioEmitter();
            // Volume becomes distance from the listener and pan becomes an angle where 100 is a
            // quarter turn: volume 60 and pan 100 give distance 40, x 40 and z 0, so the emitter
            // sits at (-40, 0, 0); pan 0 gives (0, 0, 40).
            float distance = (100 - volume);
            float x = (float)(distance * Math.Sin((pan * Math.PI) / (2 * 100)));
            float z = (float)(distance * Math.Cos((pan * Math.PI) / (2 * 100)));

            emitter.Position = new Vector3(-x, 0, z);

            myCue.Apply3D(SoundServiceXNA.Listener,
                emitter);

            myCue.Play();

        }

        #endregion

        #region IStaticSound Members

        public void Play(int volume)
        {

            Play(volume, DefaultPan);

        }

        #endregion

        #region ISound Members

        public void Play()
        {
            Play(DefaultVolume, DefaultPan);
        }

        #endregion

        #region ISound Members


        public void Loop(int volume)
        {

            Play(volume, DefaultPan);

        }

        public void Stop()
        {
            // Stops every tracked cue at once instead of letting it fade.
            foreach (var cue in Cues)
                cue.Stop(AudioStopOptions.Immediate);
        }

        #endregion

        /// <summary>
        /// True if any tracked cue is still playing.
        /// </summary>
        public bool IsPlaying()
        {
            foreach (var cue in Cues)
            {
                if (cue.IsPlaying)
                    return true;
            }
            return false;
        }
    }
}
