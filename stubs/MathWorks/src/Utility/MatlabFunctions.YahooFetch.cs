// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): ml_yahoofetch, the price
// download of TimeSeriesUT. The compiled function asked Yahoo Finance, which can't be had here; this
// one asks the Yahoo Finance stand-in of stubs/YahooFinance at the address of the setting
// YahooFinanceAddress of the running program (TimeSeriesUT.exe.config), or at
// DefaultYahooFinanceAddress when the program has no such setting.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        internal const string DefaultYahooFinanceAddress = "http://127.0.0.1:8765/";

        static partial void RegisterYahooFetch()
        {
            // [dates, returns] = ml_yahoofetch(ticker, start, end, period): start and end are MATLAB
            // date numbers, period 'd', 'm' or 'q'. The dates come back as a character matrix, one
            // yyyy-MM-dd date a row, and each period's return over the period before (its closing
            // price over the last one, less 1) as a column, oldest first; the first period, which
            // has none before it, gives none.
            Register("ml_yahoofetch", (n, a) => YahooFetch(a));
        }

        private static MWArray[] YahooFetch(MWArray[] args)
        {
            const string function = "ml_yahoofetch";
            string ticker = Argument(args, 0, function).ToString();
            DateTime start = FromDateNumber(Scalar(args, 1, function));
            DateTime end = FromDateNumber(Scalar(args, 2, function));
            string period = Argument(args, 3, function).ToString();

            string address = ConfigurationManager.AppSettings["YahooFinanceAddress"] ?? DefaultYahooFinanceAddress;
            string url = string.Format(CultureInfo.InvariantCulture, "{0}/prices?symbol={1}&start={2:yyyy-MM-dd}&end={3:yyyy-MM-dd}&period={4}",
                address.TrimEnd('/'), Uri.EscapeDataString(ticker), start, end, Uri.EscapeDataString(period));

            string answer;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = null;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    answer = reader.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                throw new MWException(function + ": no prices for " + ticker + " from " + address + " (" + e.Message + ")");
            }

            var dates = new List<string>();
            var prices = new List<double>();
            foreach (string line in answer.Split('\n'))
            {
                string[] fields = line.Trim().Split(',');
                DateTime date;
                if (fields.Length == 2 && DateTime.TryParseExact(fields[0], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    dates.Add(fields[0]);
                    prices.Add(double.Parse(fields[1], CultureInfo.InvariantCulture));
                }
            }
            if (dates.Count < 2)
                throw new MWException(function + ": no returns for " + ticker + " from " + address);
            double[] returns = new double[prices.Count - 1];
            for (int i = 1; i < prices.Count; i++)
                returns[i - 1] = prices[i] / prices[i - 1] - 1;
            return new MWArray[] { new MWCharArray(dates.GetRange(1, returns.Length).ToArray()), new MWNumericArray(returns.Length, 1, returns) };
        }

        /// <summary>A MATLAB date number (days from year 0, 1 Jan 0001 being 367) as a DateTime.</summary>
        private static DateTime FromDateNumber(double dateNumber)
        {
            return new DateTime((long)((dateNumber - 367.0) * 86400.0 * 1.0E7));
        }
    }
}
