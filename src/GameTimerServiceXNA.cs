using System.Diagnostics;
using Legend2007;

namespace Legend2007XNA
{
    /// <summary>
    /// Times the game's updates. The timer runs from creation; a pause stops it until the resume.
    /// </summary>
    public class GameTimerServiceXNA : IGameTimerService
    {
        private Stopwatch UpdateCountTimer = Stopwatch.StartNew();

        public void PauseUpdateCountTimer()
        {
            UpdateCountTimer.Stop();
        }

        public void ResumeUpdateCountTimer()
        {
            UpdateCountTimer.Start();
        }
    } // GameTimerServiceXNA
} // Legend2007XNA
