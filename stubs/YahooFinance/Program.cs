// Stand-in for the Yahoo Finance price server: starts YahooFinanceServer on the address given
// (default http://127.0.0.1:8765/, the address in TimeSeriesUT.exe.config) and serves the price
// file given (default prices.txt beside this program) until Enter is pressed or the process ends.
using System;
using System.IO;
using System.Threading;

namespace YahooFinanceStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            string file = args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prices.txt");
            using (var server = new YahooFinanceServer(prefix, file))
            {
                server.Start();
                Console.WriteLine("Yahoo Finance stand-in serving {0} on {1}", file, server.Prefix);
                if (Console.IsInputRedirected)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
                Console.ReadLine();
            }
        }
    }
}
