namespace Legend2007XNA
{
    public static class Program
    {
        /// <summary>
        /// Runs the game until Back quits it.
        /// </summary>
        public static void Main(string[] args)
        {
            new Game1().Run();
        }
    } // Program
} // Legend2007XNA
