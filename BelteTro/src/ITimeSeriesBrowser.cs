/*
 * Contract for a time series catalogue: list attribute columns, return per-series value rows
 * (optionally filtered), fetch one series by identifier and frequency, and export chosen series.
 */
using System.Collections.Generic;

using BelteTroTypes;

namespace BelteTro
{
    public interface ITimeSeriesBrowser
    {

        IBrowserAttribute[] GetAttributes();

        List<object[]> GetAttributeValues();

        ITimeSeriesData GetITimeSeriesData (string identifier, TFrequency frequency);

        List<object[]> GetAttributeValuesByColumn(IBrowserAttribute[] columns);

        List<object[]> GetAttributeValuesByColumn(IBrowserAttribute[] columns, TBrowserAttribute ? filter_attribute, object filter_value); 

        string [] ExportSelectTimeSeries (string destination, ITimeSeriesData [] time_series);
    }
}
