/*
 * Wraps one series row from a loaded TSDocument as time series data. The constructor fills a
 * metadata dictionary with name, frequency, denominated currency and the first and last
 * observation dates, which later getters read back. Each range query walks the row's first
 * Observations child, turns every Time text into a date by frequency, and keeps dates within the
 * inclusive start-to-end range. Only the metadata is cached, so each query parses every
 * observation again.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;
using TimeSeriesUT; 

namespace BelteTro
{
    public class XMLTimeSeries : ITimeSeriesData
    {
        /// <summary>
        /// Composite key from SetKey; null until then.
        /// </summary>
        string m_Key;
        /// <summary>
        /// ObjectModelData.LongKeyCounter value read at the last SetKey call; zero before that.
        /// </summary>
        long m_LongKey;

        /// <summary>
        /// The wrapped row itself; every query reads its current child rows.
        /// </summary>
        private TSDocument.SeriesRow m_SeriesRow;
        /// <summary>
        /// Filled once by the constructor. GetMetadata hands out this same dictionary, so caller
        /// edits reach GetStartDate, GetEndDate and GetDenominatedCurrency.
        /// </summary>
        private Dictionary<TTimeSeriesMetadata, object> m_Metadata;

        /// <summary>
        /// Name and frequency under which the browser found the row; the frequency decides how Time
        /// text is parsed.
        /// </summary>
        private string m_SeriesName;
        private TFrequency m_Frequency;

        #region Constructor
        /// <summary>
        /// The row needs at least one Observations child with at least one observation, because the
        /// constructor reads the first and last dates at once.
        /// </summary>
        public XMLTimeSeries (TSDocument.SeriesRow seriesRow, 
            string seriesName, TFrequency freq)
        {
            m_SeriesRow = seriesRow; 
            m_SeriesName = seriesName;
            m_Frequency = freq; 

            m_Metadata = new Dictionary<TTimeSeriesMetadata,object>();          
            InitXMLTimeSeries();
        }
        #endregion

        #region Private functions

        private void InitXMLTimeSeries ()
        {
            m_Metadata.Add(TTimeSeriesMetadata.DatabaseID, m_SeriesName);
            m_Metadata.Add(TTimeSeriesMetadata.Frequency, m_Frequency);

            m_Metadata.Add(TTimeSeriesMetadata.DenominatedCurrency, m_SeriesRow.DenominatedCurrency);

            // Start and end follow document order, not a search for the smallest and largest date.
            m_Metadata.Add(TTimeSeriesMetadata.StartDate, GetFirstOrLastDate(true));            // true -> first date
            m_Metadata.Add(TTimeSeriesMetadata.EndDate, GetFirstOrLastDate(false));             // false -> last date
        }

        /// <summary>
        /// Counts observations whose converted date lies in the inclusive range, parsing every row
        /// without stopping early. For example, daily rows 2020-01-01, 2020-01-02 and 2020-01-03
        /// with range Jan 2 to Jan 3 give 2.
        /// </summary>
        private int CountObservations (DateTime startDate, DateTime endDate)
        {
            int rc = 0; 
            foreach (TSDocument.ObservationRow currentObervation in m_SeriesRow.GetObservationsRows ()[0].GetObservationRows())
            {
                // check the series frequency .. if it is daily or weekly just return the time .. if anything else we need to parse
                DateTime dtTime = System.DateTime.Now; 

                // Any other frequency leaves the current time, which is then tested against the
                // range like any other date.
                switch (m_Frequency)
                {
                    case TFrequency.Daily:
                        dtTime = DateTime.Parse(currentObervation.Time);
                        break;
                    case TFrequency.Weekly:
                       dtTime = DateTime.Parse(currentObervation.Time);
                       break; 
                    case TFrequency.Monthly:
                       dtTime = DateTime.Parse(currentObervation.Time);
                       Utility.ValidateMonthlyDate(ref dtTime);
                       break; 
                    case TFrequency.Quarterly:
                       dtTime = Utility.QuarterlyStringToDateTime(currentObervation.Time);
                       break; 
                    case TFrequency.Yearly:
                       dtTime = DateTime.Parse (currentObervation.Time);
                       Utility.ValidateAnnualDate(ref dtTime);
                       break; 
                }
                
                if (dtTime >= startDate && dtTime <= endDate)
                    rc++; 
                
            }
            return rc; 
        }

        /// <summary>
        /// These re-read the row, whereas GetStartDate and GetEndDate return dates cached at
        /// construction.
        /// </summary>
        private System.DateTime GetFirstDate()
        {
            return GetFirstOrLastDate(true); 
        }

        private System.DateTime GetLastDate()
        {
            return GetFirstOrLastDate(false); 
        }

        // If getFirstTime is true then return the first date, else return the last
        private System.DateTime GetFirstOrLastDate (bool getFirstTime)
        {
            // Fallback when the chosen Time text is empty or the frequency matches none of the
            // cases.
            System.DateTime rc = System.DateTime.Now;
            string strTime = "";
            
            if (getFirstTime)
            {
                strTime = m_SeriesRow.GetObservationsRows()[0].GetObservationRows()[0].Time;
            }
            else
            {
                strTime =  m_SeriesRow.GetObservationsRows()[0].GetObservationRows()[m_SeriesRow.GetObservationsRows()[0].GetObservationRows().Length - 1].Time;
            }

            if (strTime != "")
            {
                switch (m_Frequency)
                {
                    case TFrequency.Daily:
                        rc = DateTime.Parse (strTime);
                        break;
                    case TFrequency.Weekly:
                        rc = DateTime.Parse (strTime);
                        break; 
                    case TFrequency.Monthly:
                        rc = DateTime.Parse (strTime);
                        Utility.ValidateMonthlyDate(ref rc);
                        break;
                    case TFrequency.Quarterly:
                        rc = Utility.QuarterlyStringToDateTime(strTime); 
                        break;
                    case TFrequency.Yearly:
                        rc = DateTime.Parse (strTime);
                        Utility.ValidateAnnualDate(ref rc);
                        break;
                }
            }
            return rc; 
        }

        #endregion

        #region ITimeSeriesData Interface

        /// <summary>
        /// Return an array of System.DateTime instances that lie within a bounding date range. 
        /// </summary>
        /// <param name="StartDate">The first date in the range of date we are interested in.</param>
        /// <param name="EndDate">The last date in the range of dates we are interested in.</param>
        /// <returns>An array containing all dates in the time series that lie within the given
        /// date range StartDate-EndDate INCLUSIVE.</returns>
        public System.DateTime[] GetDates(System.DateTime StartDate, System.DateTime EndDate)
        {
            // Returns dates in document order. Daily rows 2020-01-01, 2020-02-01 and 2020-03-01
            // with range 2020-01-15 to 2020-03-01 give [2020-02-01, 2020-03-01].
            List<System.DateTime> dates = new List<System.DateTime>();

            // Iterate through the observations 
            foreach (TSDocument.ObservationRow currentObervation in m_SeriesRow.GetObservationsRows ()[0].GetObservationRows())
            {
                DateTime dtTime = System.DateTime.Now; 

                // Same conversion as CountObservations and GetFirstOrLastDate; a parsing change
                // must be made in every copy to keep counts, dates and values aligned.
                switch (m_Frequency)
                {
                    case TFrequency.Daily:
                        dtTime = DateTime.Parse(currentObervation.Time);
                        break;
                    case TFrequency.Weekly:
                       dtTime = DateTime.Parse(currentObervation.Time);
                       break; 
                    case TFrequency.Monthly:
                       dtTime = DateTime.Parse(currentObervation.Time);
                       Utility.ValidateMonthlyDate(ref dtTime);
                       break; 
                    case TFrequency.Quarterly:
                       dtTime = Utility.QuarterlyStringToDateTime(currentObervation.Time);
                       break; 
                    case TFrequency.Yearly:
                       dtTime = DateTime.Parse (currentObervation.Time);
                       Utility.ValidateAnnualDate(ref dtTime);
                       break; 
                }
                
                if (dtTime >= StartDate && dtTime <= EndDate)
                    dates.Add(dtTime); 
                
            }
            return dates.ToArray();
        }

        // This function retrieves the values of the time series within the bounding date range 
        public double[] GetValues(DateTime StartDate, DateTime EndDate)
        {
            // Values pair with GetDates by position only when both convert each Time to the same
            // date.
            List<double> values = new List<double>(); 

            foreach (TSDocument.ObservationRow currentObervation in m_SeriesRow.GetObservationsRows ()[0].GetObservationRows())
            {
                DateTime dtTime = System.DateTime.Now; 
                // Monthly and yearly use the Utility overloads that return the date, not the ref
                // forms used elsewhere.
                switch (m_Frequency)
                {
                    case TFrequency.Daily:
                    case TFrequency.Weekly:
                        dtTime = DateTime.Parse(currentObervation.Time);
                        break;
                    case TFrequency.Monthly:
                        dtTime = Utility.ValidateMonthlyDate(DateTime.Parse(currentObervation.Time));
                        break;
                    case TFrequency.Quarterly:
                        dtTime = Utility.QuarterlyStringToDateTime(currentObervation.Time);
                        break;
                    case TFrequency.Yearly:
                        dtTime = Utility.ValidateAnnualDate(DateTime.Parse(currentObervation.Time));
                        break;
                }
                
                if (dtTime >= StartDate && dtTime <= EndDate)
                {
                    double dValue = currentObervation.Value;
                    values.Add(dValue); 
                }
            }

            return values.ToArray(); 
        }

        /// <summary>
        /// Retrieve both the dates and values simultaneously in a range.
        /// </summary>
        /// <param name="StartDate">The first date in the range</param>
        /// <param name="EndDate">The last date in the range of dates we are interested in.</param>
        /// <param name="Dates">Array containing all dates in the time series that lie within the given
        /// date range StartDate-EndDate INCLUSIVE.</param>
        /// <param name="Values">The values corresponding to the dates in the "Dates" parameter.</param>
        /// <returns>True if retrieval was successful, false otherwise.</returns>
        public bool GetDatesAndValues(DateTime StartDate, DateTime EndDate, out DateTime[] Dates, out double[] Values)
        {
            // Dates and values are added together, so both out arrays have equal length and
            // matching positions. The method always returns true; bad Time text surfaces as a
            // parse exception instead.
            List<DateTime> dates = new List<DateTime>();
            List<double> values = new List<double>(); 

            foreach (TSDocument.ObservationRow currentObervation in m_SeriesRow.GetObservationsRows ()[0].GetObservationRows())
            {
                DateTime dtTime = System.DateTime.Now; 
                switch (m_Frequency)
                {
                    case TFrequency.Daily:
                    case TFrequency.Weekly:
                        dtTime = DateTime.Parse(currentObervation.Time);
                        break;
                    case TFrequency.Monthly:
                        dtTime = Utility.ValidateMonthlyDate(DateTime.Parse(currentObervation.Time));
                        break;
                    case TFrequency.Quarterly:
                        dtTime = Utility.QuarterlyStringToDateTime(currentObervation.Time);
                        break;
                    case TFrequency.Yearly:
                        dtTime = Utility.ValidateAnnualDate(DateTime.Parse(currentObervation.Time));
                        break;
                }
                
                if (dtTime >= StartDate && dtTime <= EndDate)
                {
                    double dValue = currentObervation.Value;
                    values.Add(dValue);
                    dates.Add(dtTime);
                }
            }
            Dates = dates.ToArray();
            Values = values.ToArray(); 

            return true;
        }

        /// <summary>
        /// Gives the same count as the length of GetDates for the same range, since both convert
        /// dates identically.
        /// </summary>
        public int GetNumberOfObservations (DateTime StartDate, DateTime EndDate)
        {
            return CountObservations (StartDate, EndDate); 
        }

        /// <summary>
        /// Cached at construction; later changes to the row are not seen.
        /// </summary>
        public System.DateTime GetStartDate()
        {
            return ((System.DateTime)m_Metadata[TTimeSeriesMetadata.StartDate]); 
        }
        public System.DateTime GetEndDate()
        {
            return ((DateTime)m_Metadata[TTimeSeriesMetadata.EndDate]); 
        }

        /// <summary>
        /// Converts the stored currency text to TCurrency through Utility on every call.
        /// </summary>
        public TCurrency GetDenominatedCurrency()
        {
            return Utility.StringToCurrencyEnumData(m_Metadata[TTimeSeriesMetadata.DenominatedCurrency].ToString ());
        }

        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<TTimeSeriesMetadata, object> GetMetadata()     
        {
            return m_Metadata; 
        }

        // get and set the key
        public string GetKey()
        {
            return m_Key;
        }

        /// <summary>
        /// Parent key P1 gives P1#TimeSeriesData.
        /// </summary>
        public void SetKey(string parentKey)
        {
            m_Key = parentKey + "#TimeSeriesData";
            m_LongKey = ObjectModelData.LongKeyCounter;
        }

        #endregion
    }
}
