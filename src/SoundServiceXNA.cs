using Microsoft.Xna.Framework.Audio;

namespace Legend2007XNA
{
    /// <summary>
    /// Makes the audio engine and its banks: the 3D sound bank, whose cues are placed around the
    /// listener, and the stereo sound bank, whose cues play with no placement.
    /// </summary>
    public class SoundServiceXNA
    {
        public static SoundBank soundBank;
        public static SoundBank stereoSoundBank;
        public static AudioListener Listener;

        private AudioEngine audioEngine;
        private WaveBank waveBank;

        public SoundServiceXNA()
        {
            audioEngine = new AudioEngine("Content\\Audio\\Sounds.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\Audio\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\Audio\\Sound Bank.xsb");
            stereoSoundBank = new SoundBank(audioEngine, "Content\\Audio\\Stereo Sound Bank.xsb");
            Listener = new AudioListener();
        }

        /// <summary>
        /// Called once a frame; the engine disposes the cues that have stopped.
        /// </summary>
        public void Update()
        {
            audioEngine.Update();
        }
    } // SoundServiceXNA
} // Legend2007XNA
