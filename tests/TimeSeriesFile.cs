using System;
using System.IO;
using System.Linq;
using BelteTroTypes;
using TimeSeriesUT;
using WPA30Messaging;

namespace Tests
{
    /// <summary>
    /// Writes a small monthly time-series file (TSDocument XML and its schema) for the tests.
    /// </summary>
    static class TimeSeriesFile
    {
        public static string Write(string folder, params string[] names)
        {
            return Write(folder, false, names);
        }

        /// <summary>The same series as periodic returns (the change of the level each month), as the
        /// time-series utility stores a series it downloads.</summary>
        public static string WriteReturns(string folder, params string[] names)
        {
            return Write(folder, true, names);
        }

        /// <summary>The message that loads a file written here into the model, as a Custom XML source
        /// (the file and its schema beside it).</summary>
        public static Message LoadMessage(string xml)
        {
            var source = new Message(TMessageSubject.TimeSeriesModel, TMessageAction.Load);
            source.AddData(TMessageData.Object, TTimeSeriesSource.Custom);
            source.AddData(TMessageData.Value, xml + "|" + Path.Combine(Path.GetDirectoryName(xml), "tsdocument.xsd"));
            source.AddData(TMessageData.TIME_SERIES_SOURCE, TTimeSeriesSourceType.XML);
            return source;
        }

        /// <summary>The values of the named series of a file written here, series by series.</summary>
        public static double[][] Read(string xml, params string[] names)
        {
            var doc = new TSDocument();
            doc.ReadXml(xml);
            return names.Select(name => doc.Observation.Where(o => o.ObservationsRow.SeriesRow.SeriesName == name).Select(o => o.Value).ToArray()).ToArray();
        }

        private static string Write(string folder, bool returns, string[] names)
        {
            var doc = new TSDocument();
            var random = new Random(names.Length);
            foreach (string name in names)
            {
                var series = doc.Series.NewSeriesRow();
                series.SeriesName = name;
                series.SeriesShortName = name;
                series.Frequency = "Monthly";
                series.AssetClass = "Other";
                series.DenominatedCurrency = "USD";
                doc.Series.AddSeriesRow(series);
                var observations = doc.Observations.NewObservationsRow();
                observations.SeriesRow = series;
                doc.Observations.AddObservationsRow(observations);
                double level = 100;
                for (int month = 0; month < 36; month++)
                {
                    var row = doc.Observation.NewObservationRow();
                    DateTime date = new DateTime(2020, 1, 1).AddMonths(month);
                    row.Time = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).ToString("yyyy-MM-dd");
                    double change = (random.NextDouble() - 0.45) / 10;
                    level *= 1 + change;
                    row.Value = returns ? change : level;
                    row.ObservationsRow = observations;
                    doc.Observation.AddObservationRow(row);
                }
            }
            string xml = Path.Combine(folder, "series.xml");
            doc.WriteXml(xml);
            doc.WriteXmlSchema(Path.Combine(folder, "tsdocument.xsd"));
            return xml;
        }
    }
}
