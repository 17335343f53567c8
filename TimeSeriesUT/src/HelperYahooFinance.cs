/*
 * Fetches a series for a ticker through the MATLAB calculator component and turns the text form of
 * its result arrays into .NET lists. GetTimeSeriesData maps the requested frequency to a
 * one-letter period and calls MatlabHelpers.MLYahooFetch from a fixed early start date up to now.
 * It then splits both result arrays by newline and parses them pair by pair. One MatlabHelpers
 * object is created lazily and shared by all calls.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace TimeSeriesUT
{
    /// <summary>
    /// Summary description for HelperYahooFinance.
    /// </summary>
    static class HelperYahooFinance
    {
        /// <summary>
        /// Set once MatlabHelpersInstance has created m_MatlabHelpers; later reads reuse that
        /// object.
        /// </summary>
        private static bool m_Initialized;
        private static MatlabHelpers m_MatlabHelpers;

        static HelperYahooFinance()
        {
            m_MatlabHelpers = MatlabHelpersInstance;
        }

        public static ArrayList GetTimeSeriesData(string symbol, DataAccess.FreqType index, string longName)
        {
            m_MatlabHelpers = MatlabHelpersInstance;
            MWArray dates;
            MWArray returns;

            ArrayList timeSeriesData = new ArrayList();
            char period = '\0';

            // Frequencies other than daily, monthly and quarterly leave period as the null
            // character.
            if (index == DataAccess.FreqType.Daily)
                period = 'd';
            else if (index == DataAccess.FreqType.Monthly)
                period = 'm';
            else if (index == DataAccess.FreqType.Quarterly)
                period = 'q';

            DateTime dateStart = new DateTime(1958, 1, 1);
            try
            {
                // When the fetch reports failure, no exception is raised and the empty list is
                // returned.
                bool success = m_MatlabHelpers.MLYahooFetch(out dates, out returns, symbol,
                                                dateStart, DateTime.Now, period);
                if (success)
                {
                    string newline = "\n";
                    string strDate = dates.ToString();
                    string strReturn = returns.ToString();
                    string[] return_split = strReturn.Split(newline.ToCharArray());
                    string[] date_split = strDate.Split(newline.ToCharArray());
                    // The row count comes from the dates. Element i-1 of each split array forms
                    // row i, so the two arrays are read in step.
                    int size = date_split.Length;

                    ArrayList dataDate = new ArrayList();
                    ArrayList datareturn = new ArrayList();
                    for (int i = 1; i <= size; i++)
                    {
                        double r = double.Parse(return_split[i - 1]);
                        DateTime d = DateTime.Parse(date_split[i - 1]);
                        dataDate.Add(d);
                        datareturn.Add(r);
                    }
                    // The returned list holds exactly two lists: index 0 has the DateTime values,
                    // and index 1 has the double values at the same positions.
                    timeSeriesData.Add(dataDate);
                    timeSeriesData.Add(datareturn);
                }
            }
            catch
            {
                // Any failure in the fetch or in parsing is reported as this one
                // ApplicationException naming the ticker; the original exception is not kept.
                ApplicationException e = new ApplicationException(
                    string.Format("No available data for ticker {0}. Please verify ticker {0} or check internet connection.",
                    Convert.ToString(symbol)));
                throw e;
            }
            return timeSeriesData;
        }

        /// <summary>
        /// Creates the shared MatlabHelpers on first read. The static constructor and every
        /// GetTimeSeriesData call go through this property, so one instance serves all calls.
        /// </summary>
        public static MatlabHelpers MatlabHelpersInstance
        {
            get
            {
                if (!m_Initialized)
                {
                    m_MatlabHelpers = new MatlabHelpers();
                    m_Initialized = true;
                }
                return m_MatlabHelpers;
            }
        }
    } //  Helper

}
