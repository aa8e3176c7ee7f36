namespace Legend2007
{
    /// <summary>
    /// Services the game core reaches without being handed them. The game sets them at start-up.
    /// </summary>
    public static class Globals
    {
        public static IGameTimerService GameTimerService;
    } // Globals
} // Legend2007
