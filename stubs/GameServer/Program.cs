// Stand-in for the game's servers: the command line. dotnet run --project stubs/GameServer -- [PORT] [RESOURCES_DIR]
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const int DEFAULT_PORT = 9100;   // as 002_Algorithms/Resources/setup.xml says

        /// <summary>
        /// Serves until the process ends; each line read from standard input goes to every player as a notice.
        /// </summary>
        public static void Main(string[] iArgs)
        {
            int port = iArgs.Length > 0 ? int.Parse(iArgs[0]) : DEFAULT_PORT;
            Server server = new Server(port, iArgs.Length > 1 ? iArgs[1] : null);
            server.Start();
            Console.WriteLine("GameServer listening on " + Server.HOST + ":" + port);
            string line;
            while ((line = Console.ReadLine()) != null)
                server.Notice(line);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
