/*
 * Represents one time series in the object model as a set of data readers keyed by frequency,
 * together with per-frequency start and end DateData objects and the series' identifying and
 * display strings. A nested Key pairs the model ID with the source and can be produced implicitly
 * from a TimeSeries. SetKey derives this object's key from its parent's and pushes it down to each
 * data reader, and OutputToModelOutput writes the series ID and the frequency of each reader to
 * the output queue.
 */
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;

namespace BelteTro
{
    public class TimeSeries : ObjectModelData
    {
        public struct Key : BelteTroTypes.ICollectionKey
        {
            public string m_TimeSeriesModelID;
            public TTimeSeriesSource m_Source;

            public Key(string k, TTimeSeriesSource s)
            {
                m_TimeSeriesModelID = k;
                m_Source = s;
            }


            public string GetModelKey()
            {
                // The two parts are joined with a bar: model ID abc gives abc| followed by the
                // source enum's name.
                return m_TimeSeriesModelID + "|" + m_Source.ToString();
            }
        }

        /// <summary>
        /// No constructor creates the start and end date dictionaries, so StartDates and EndDates
        /// must be assigned before AddStartDate or AddEndDate is used.
        /// </summary>
        public TimeSeries()
        {
            m_Data = new Dictionary<TFrequency, ITimeSeriesData>();
        }

        public TimeSeries(TTimeSeriesSource source)
        {
            m_Data = new Dictionary<TFrequency, ITimeSeriesData>();
            m_Source = source;
        }

        public TimeSeries(TTimeSeriesSource source, string dbID)
        {
            m_Data = new Dictionary<TFrequency, ITimeSeriesData>();
            m_Source = source;
            m_TimeSeriesDatabaseID = dbID;
            // The model ID starts equal to the database ID and can later be changed through
            // TimeSeriesModelID.
            m_TimeSeriesModelID = m_TimeSeriesDatabaseID;
        }

        public void AddStartDate(TFrequency f, DateData date)
        {
            // Dictionary.Add throws if a start date for this frequency already exists; the date is
            // also registered through the inherited AddDependant.
            m_StartDates.Add(f, date);
            AddDependant(date);
        }
        public void AddEndDate(TFrequency f, DateData date)
        {
            m_EndDates.Add(f, date);
            AddDependant(date);
        }
        public void SetData(TFrequency f, ITimeSeriesData m)
        {
            // Replaces any existing reader for the frequency, so there is at most one reader per
            // frequency.
            if (m_Data.ContainsKey(f))
            {
                m_Data[f] = m;
            }
            else
            {
                m_Data.Add(f, m);
            }
        }

        public static implicit operator Key(TimeSeries ts)
        {
            // Built from the current model ID and source, so the key differs if either is
            // reassigned later.
            return new TimeSeries.Key (ts.TimeSeriesModelID, ts.Source);
        }

        //***************************************************************************
        //********* SetKey
        //***************************************************************************
        override public void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#TS";
            m_LongKey = ObjectModelData.LongKeyCounter;

            // Each reader's key is built on this object's own, so keys nest from parent to child.
            foreach (var iter in m_Data.Values)
            {
                iter.SetKey(m_Key);
            }
        }

        public override void OutputToModelOutput(int tabs)
        {
            // Writes one header line per series, followed by one tab-indented line per reader
            // giving its frequency.
            ModelOutput.OutputQueue.Enqueue(this.GetType().ToString()+"\t" + m_TimeSeriesModelID);
            foreach (var iter in m_Data.Values)
            {
                // Every data object must have a Frequency metadata entry holding a TFrequency, or
                // this cast fails.
                ModelOutput.OutputQueue.Enqueue("\t\t" + (TFrequency)iter.GetMetadata()[BelteTroTypes.TTimeSeriesMetadata.Frequency]);
            }
        }

        // Public properties

        public TTimeSeriesSource Source
        {
            get { return m_Source; }
            set { m_Source = value; }
        }
        public Dictionary<TFrequency, ITimeSeriesData> Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        public TFrequency[] AvaiableFrequencies
        {
            // ToArray copies the keys, so the returned array does not change when readers are
            // added later.
            get { return m_Data.Keys.ToArray(); }
        }
        public Dictionary<TFrequency, DateData> StartDates
        {
            get { return m_StartDates; }
            set { m_StartDates = value; }
        }
        public Dictionary<TFrequency, DateData> EndDates
        {
            get { return m_EndDates; }
            set { m_EndDates = value; }
        }
        public string TimeSeriesModelID
        {
            get { return m_TimeSeriesModelID; }
            set { m_TimeSeriesModelID = value; }
        }
        public string TimeSeriesDatabaseID
        {
            get { return m_TimeSeriesDatabaseID; }
            set { m_TimeSeriesDatabaseID = value; }
        }
        public string TimeSeriesDatabaseName
        {
            get { return m_TimeSeriesDatabaseName; }
            set { m_TimeSeriesDatabaseName = value; }
        }
        public string TimeSeriesDatabaseDisplayName
        {
            get { return m_TimeSeriesDatabaseDisplayName; }
            set { m_TimeSeriesDatabaseDisplayName = value; }
        }
        public string TimeSeriesModelDisplayName
        {
            get { return m_TimeSeriesModelDisplayName; }
            set { m_TimeSeriesModelDisplayName = value; }
        }
        public BelteTroTypes.TAssetClasses AssetClass
        {
            get { return m_AssetClass; }
            set { m_AssetClass = value; }
        }

        // Private variables

        private Dictionary<TFrequency, ITimeSeriesData> m_Data;
        private Dictionary<TFrequency, DateData> m_StartDates;
        private Dictionary<TFrequency, DateData> m_EndDates;
        private string m_TimeSeriesModelID;
        // This unique string that identifies the time series is the parent database - used to call commands to load the time series
        // when required (delayed load)
        private string m_TimeSeriesDatabaseID;
        private string m_TimeSeriesDatabaseName;
        private string m_TimeSeriesDatabaseDisplayName;
        private string m_TimeSeriesModelDisplayName;
        /// <summary>
        /// Used in Key together with the model ID, so two series with the same model ID but
        /// different sources get different keys.
        /// </summary>
        private TTimeSeriesSource m_Source;
        private BelteTroTypes.TAssetClasses m_AssetClass;
        
    }
}
