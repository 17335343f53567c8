/*
 * Wraps the MATLAB calculator component: it converts .NET inputs to MATLAB arrays, calls
 * ml_yahoofetch asking for two outputs, and hands back the date and value arrays. One Calculator
 * is created lazily and held in a static field, so every MatlabHelpers instance shares it.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
using MatlabCalculator;

namespace TimeSeriesUT
{
    /// <summary>
    /// Helper classes Used with Matlab 
    /// </summary>
    internal class MatlabHelpers
    {
        private static bool m_Initialized;
        private static Calculator m_Calculator;
        
        public MatlabHelpers()
        {
            m_Calculator = CalculatorInstance;
        }

        /// <summary>
        /// Returns false, with both outputs null, only when the component returns no result array;
        /// otherwise results[0] is the dates and results[1] the values.
        /// </summary>
        public bool MLYahooFetch(out MWArray outputDates, out MWArray outputReturns, string symbol, DateTime start, DateTime end,
                                 char period)
        {
            bool success = true;

            //inputs
            MWCharArray ticker = new MWCharArray(symbol);
            MWArray dateStart = new MWNumericArray(DateTimeToMatlabDateSerial(start));
            MWArray dateEnd = new MWNumericArray(DateTimeToMatlabDateSerial(end));
            MWCharArray fetchperiod = new MWCharArray(period);

            //output
            MWArray[] results = null; 
                      
            //call matlab funtion.
            results = m_Calculator.ml_yahoofetch(2, ticker, dateStart, dateEnd, fetchperiod);

            if (results == null)
            {
                success = false;
                outputDates = null;
                outputReturns = null;
            }
            else
            {
                outputDates = results[0];
                outputReturns = results[1];
            }

            return success;
        }

        public double DateTimeToMatlabDateSerial(DateTime time)
        {
            // Ticks count 100-nanosecond units from DateTime.MinValue, so ticks*1e-7/86400 is the
            // number of days since then. Adding 367 lines this up with MATLAB serial date numbers:
            // DateTime.MinValue gives 367.0, and noon of that day gives 367.5.
            return (double)time.Ticks*(1.0E-7)/86400.0 + 367.0;
        }

        public static Calculator CalculatorInstance
        {
            get
            {
                if (!m_Initialized)
                {
                    m_Calculator = new Calculator();
                    m_Initialized = true;
                }
                return m_Calculator;
            }
        }
    }//MatlabHelpers
}
