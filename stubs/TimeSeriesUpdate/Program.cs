// Stand-in for the time-series update server: starts TimeSeriesUpdateServer on the address given
// (default http://127.0.0.1:8766/timeseries/V3.00/, the address TimeSeriesUpdateAddress in ElbeDex's
// App.config) and serves its made-up series until Enter is pressed or the process ends.
using System;
using System.Threading;

namespace TimeSeriesUpdateStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8766/timeseries/V3.00/";
            using (var server = new TimeSeriesUpdateServer(prefix))
            {
                server.Start();
                Console.WriteLine("Time-series update stand-in serving {0} on {1}", server.FileName, server.Prefix);
                if (Console.IsInputRedirected)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
                Console.ReadLine();
            }
        }
    }
}
