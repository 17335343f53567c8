// Stand-in for the Yahoo Finance price server, which can't be had here. It answers on a local
// address (127.0.0.1) with closing prices read from a file of its own (prices.txt beside it:
// one "Symbol<TAB>yyyy-MM-dd<TAB>Close" line per trading day, '#' starts a comment line).
//
//   GET <prefix>prices?symbol=MSFT&start=yyyy-MM-dd&end=yyyy-MM-dd&period=d|m|q
//
// answers "Date,Close" followed by one "yyyy-MM-dd,price" line per period in date order: every
// day for 'd', the last day of each month for 'm' and of each quarter for 'q'. An unknown
// symbol or an empty range answers 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace YahooFinanceStandIn
{
    public class YahooFinanceServer : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly Dictionary<string, SortedList<DateTime, double>> m_prices;
        private Thread m_thread;

        public YahooFinanceServer(string prefix, string priceFile)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            m_prices = ReadPrices(priceFile);
            m_listener.Prefixes.Add(Prefix);
        }

        public string Prefix { get; }

        public void Start()
        {
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true, Name = "YahooFinanceStandIn" };
            m_thread.Start();
        }

        public void Stop()
        {
            if (m_listener.IsListening)
            {
                m_listener.Stop();
            }
            m_listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        private static Dictionary<string, SortedList<DateTime, double>> ReadPrices(string priceFile)
        {
            var prices = new Dictionary<string, SortedList<DateTime, double>>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(priceFile))
            {
                string[] fields = line.Trim().Split('\t');
                if (line.StartsWith("#") || fields.Length < 3)
                {
                    continue;
                }
                if (!prices.TryGetValue(fields[0], out SortedList<DateTime, double> series))
                {
                    series = new SortedList<DateTime, double>();
                    prices.Add(fields[0], series);
                }
                series[DateTime.ParseExact(fields[1], "yyyy-MM-dd", CultureInfo.InvariantCulture)] =
                    double.Parse(fields[2], CultureInfo.InvariantCulture);
            }
            return prices;
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Write(context.Response, 500, e.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            if (!context.Request.Url.AbsolutePath.EndsWith("/prices"))
            {
                Write(context.Response, 404, "Unknown request " + context.Request.Url.AbsolutePath);
                return;
            }
            string symbol = query["symbol"] ?? "";
            DateTime start = ParseDate(query["start"], DateTime.MinValue);
            DateTime end = ParseDate(query["end"], DateTime.MaxValue);
            string period = query["period"] ?? "d";

            if (!m_prices.TryGetValue(symbol, out SortedList<DateTime, double> series))
            {
                Write(context.Response, 404, "No prices for symbol " + symbol);
                return;
            }

            // The last trading day of each period stands for the period.
            var chosen = new SortedList<DateTime, double>();
            var lastInPeriod = new Dictionary<int, DateTime>();
            foreach (KeyValuePair<DateTime, double> price in series)
            {
                if (price.Key < start || price.Key > end)
                {
                    continue;
                }
                if (period == "m" || period == "q")
                {
                    int key = price.Key.Year * 100 + (period == "m" ? price.Key.Month : (price.Key.Month - 1) / 3);
                    if (lastInPeriod.TryGetValue(key, out DateTime previous))
                    {
                        chosen.Remove(previous);
                    }
                    lastInPeriod[key] = price.Key;
                }
                chosen[price.Key] = price.Value;
            }
            if (chosen.Count == 0)
            {
                Write(context.Response, 404, "No prices for symbol " + symbol + " in the range asked");
                return;
            }

            var body = new StringBuilder("Date,Close\n");
            foreach (KeyValuePair<DateTime, double> price in chosen)
            {
                body.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd},{1}\n", price.Key, price.Value);
            }
            Write(context.Response, 200, body.ToString());
        }

        private static DateTime ParseDate(string text, DateTime missing)
        {
            return string.IsNullOrEmpty(text)
                ? missing
                : DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static void Write(HttpListenerResponse response, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = "text/csv";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }
    }
}
