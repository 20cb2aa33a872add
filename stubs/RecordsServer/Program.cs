// A plain stand-in for the records server, not the product: it answers, over SOAP on
// http://localhost:PORT/IRMWebServices/services/NAME, only the operations the client suite calls,
// computing each reply from the data it seeds from seed.xml and keeps in memory.
using System;
using System.IO;

namespace RecordsServer
{
    public static class Program
    {
        /// <summary>
        /// RecordsServer.exe [port] [seed.xml]: serves until the process ends.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 9080;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            Server server = new Server(port, seed);
            server.Start();
            Console.WriteLine("Records server stand-in listening on http://localhost:" + port + "/IRMWebServices/services/");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
