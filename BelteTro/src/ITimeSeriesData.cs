using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace BelteTro
{
    public interface ITimeSeriesData
    {
        /// <summary>
        /// Return an array of System.DateTime instances that lie within a bounding date range. 
        /// </summary>
        /// <param name="StartDate">The first date in the range of date we are interested in.</param>
        /// <param name="EndDate">The last date in the range of dates we are interested in.</param>
        /// <returns>An array containing all dates in the time series that lie within the given
        /// date range StartDate-EndDate INCLUSIVE.</returns>
        DateTime[] GetDates(DateTime StartDate, DateTime EndDate);

        /// <summary>
        /// Gets double values in a range.
        /// </summary>
        /// <param name="StartDate">The first date in the range</param>
        /// <param name="EndDate">The last date in the range of dates we are interested in.</param>
        /// <returns>An array of doubles.</returns>
        double[] GetValues(DateTime StartDate, DateTime EndDate);

        /// <summary>
        /// Retrieve both the dates and values simultaneously in a range. 
        /// </summary>
        /// <param name="StartDate">The first date in the range</param>
        /// <param name="EndDate">The last date in the range of dates we are interested in.</param>
        /// <param name="Dates">Array containing all dates in the time series that lie within the given
        /// date range StartDate-EndDate INCLUSIVE.</param>
        /// <param name="Values">The values corresponding to the dates in the "Dates" parameter.</param>
        /// <returns>True if retrieval was successful, false otherwise.</returns>
        bool GetDatesAndValues(DateTime StartDate, DateTime EndDate, out DateTime[] Dates, out double[] Values);

        /// <summary>
        /// Return the number of observations in the series that lie in the specified date range. 
        /// </summary>
        /// <param name="StartDate">The first observation date considered.</param>
        /// <param name="EndDate">The last observation date considered.</param>
        /// <returns>The number of observations in the series in the specified date range.</returns>
        int GetNumberOfObservations(DateTime StartDate, DateTime EndDate);

        /// <summary>
        /// First and last observation dates of the series.
        /// </summary>
        System.DateTime GetStartDate();
        System.DateTime GetEndDate();

        TCurrency GetDenominatedCurrency();

        /// <summary>
        /// Holds at least the series name, frequency, denominated currency, start date and end
        /// date.
        /// </summary>
        Dictionary<TTimeSeriesMetadata, object> GetMetadata();

        // Get and set the key
        string GetKey();

        /// <summary>
        /// Builds this object's key from its parent's key.
        /// </summary>
        void SetKey(string parentKey);

    }
}
