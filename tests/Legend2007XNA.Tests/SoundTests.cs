/*
 * Checks how a pipeline sound plays cues from the game's shared sound banks. In the positional
 * bank, volume and pan place the cue's emitter around the shared listener: the distance is 100
 * minus the volume, and pan turns the emitter from straight ahead toward the side. Cues from the
 * stereo bank play with no emitter or listener. A cue that the engine disposes after it stops must
 * not stop the sound from playing again.
 */
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Legend2007XNA.Tests
{
    public class SoundTests
    {
        [Fact]
        public void PlayPlacesTheCueAroundTheListenerAndStopStopsIt()
        {
            new StartedGame();
            PipelineSoundXNA sound = new PipelineSoundXNA(SoundServiceXNA.soundBank, "Cheer");

            // Pan 100 at volume 50 puts the emitter 50 units to the side, with x negated.
            sound.Play(50, 100);
            // The cue that was just started is the last one in the bank.
            Cue cue = SoundServiceXNA.soundBank.Cues.Last();

            Assert.True(cue.IsPlaying);
            Assert.Same(SoundServiceXNA.Listener, cue.AppliedListener);
            Assert.Equal(-50f, cue.AppliedEmitter.Position.X, 3);
            Assert.Equal(0f, cue.AppliedEmitter.Position.Y);
            Assert.Equal(0f, cue.AppliedEmitter.Position.Z, 3);
            Assert.True(sound.IsPlaying());

            sound.Stop();

            Assert.False(cue.IsPlaying);
            Assert.False(sound.IsPlaying());
        }

        [Fact]
        public void TheShorterCallsPlayAtTheDefaults()
        {
            new StartedGame();
            PipelineSoundXNA sound = new PipelineSoundXNA(SoundServiceXNA.soundBank, "Cheer");

            // Play with a volume only, Loop with a volume only, and Play with no arguments each
            // start their own cue.
            sound.Play(60);
            sound.Loop(70);
            sound.Play();

            Cue[] cues = SoundServiceXNA.soundBank.Cues.ToArray();
            Assert.Equal(3, cues.Length);
            Assert.All(cues, cue => Assert.True(cue.IsPlaying));
            // Pan 0 is straight ahead; volume 100 puts the emitter on the listener.
            Assert.Equal(40f, cues[0].AppliedEmitter.Position.Z, 3);
            Assert.Equal(0f, cues[0].AppliedEmitter.Position.X, 3);
            // Volume 60 put the first emitter 40 ahead, and volume 70 puts the second 30 ahead.
            Assert.Equal(30f, cues[1].AppliedEmitter.Position.Z, 3);
            // Play with no arguments uses volume 100, so this emitter sits at the listener.
            Assert.Equal(0f, cues[2].AppliedEmitter.Position.Z, 3);
        }

        [Fact]
        public void AStereoCuePlaysWithNoPlacement()
        {
            new StartedGame();
            PipelineSoundXNA sound = new PipelineSoundXNA(SoundServiceXNA.stereoSoundBank, "Music");

            sound.Play(50, 100);

            // A volume and a pan are given, yet the stereo cue gets no placement at all.
            Cue cue = Assert.Single(SoundServiceXNA.stereoSoundBank.Cues);
            Assert.True(cue.IsPlaying);
            Assert.Null(cue.AppliedEmitter);
            Assert.Null(cue.AppliedListener);
        }

        [Fact]
        public void ACueDisposedAfterItsStopLeavesTheSound()
        {
            StartedGame game = new StartedGame();
            PipelineSoundXNA sound = new PipelineSoundXNA(SoundServiceXNA.soundBank, "Cheer");
            sound.Play();
            sound.Stop();

            // The game's update has the engine dispose the stopped cue.
            game.Tick();
            Assert.Empty(SoundServiceXNA.soundBank.Cues);

            // A disposed cue still held by the sound would throw here.
            sound.Play();
            sound.Stop();
            Assert.False(sound.IsPlaying());
        }
    }
}
