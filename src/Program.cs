using System;
using System.Diagnostics;

namespace XNA_Engine_5_0_0
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
#if DEBUG
        [STAThread]
#else
        [STAThread]
#endif
        static void Main(string[] args)
        {
            try
            {
                using (var game = new Game1())
                {
                    game.Run();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("Master Catch: " + e.Message.ToString());
            }
        }
    }

    class EventStore
    {

    }
}
