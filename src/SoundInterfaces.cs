namespace Legend2007XNA
{
    /// <summary>
    /// A sound the game can start, loop and stop. Volume runs from 0 to 100.
    /// </summary>
    public interface ISound
    {
        void Play();
        void Loop(int volume);
        void Stop();
    }

    public interface IStaticSound : ISound
    {
        void Play(int volume);
    }

    /// <summary>
    /// Pan runs from -100 to 100, with 0 in the middle.
    /// </summary>
    public interface IStreamedSound : ISound
    {
        void Play(int volume, int pan);
    }
} // Legend2007XNA
