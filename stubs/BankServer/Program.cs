// Stand-in of the bank's server for this project, NOT the real bank server: the console program
// that starts it on 127.0.0.1 (port from the argument, else setting "Port", else 8617).
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace BankServer
{
    public static class Program
    {
        public const int DefaultPort = 8617;

        public static int Main(string[] args)
        {
            int port;
            if (args.Length == 0 || !int.TryParse(args[0], out port))
            {
                if (!int.TryParse(ConfigurationManager.AppSettings["Port"], out port))
                {
                    port = DefaultPort;
                }
            }
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            BankServer server = new BankServer(dataDir);
            server.Start(port);
            Console.WriteLine("BankServer listening on 127.0.0.1:" + port);
            new ManualResetEvent(false).WaitOne();
            server.Stop();
            return 0;
        }
    }
}
