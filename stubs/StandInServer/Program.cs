// Starts the stand-in server (see StandInServer.cs): Program [port] [delay], port 8765 unless
// told, and each record page delay ms late (none unless told).
using System;
using System.Threading;

namespace StandInServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            Server server = new Server(port, AppDomain.CurrentDomain.BaseDirectory);
            server.RecordPageDelay = args.Length > 1 ? int.Parse(args[1]) : 0;
            server.Start();
            Console.WriteLine("Stand-in server on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
