/*
 * Pairs a time series source with its source type to form one collection key.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public struct TimeSeriesSourceKey : ICollectionKey
    {
        #region accessors
        public TTimeSeriesSource m_Source;
        public TTimeSeriesSourceType m_SourceType;
        #endregion

        public TimeSeriesSourceKey(TTimeSeriesSource source, TTimeSeriesSourceType type)
        {            
            m_Source = source;
            m_SourceType = type;
        }

        public string GetModelKey()
        {
            // Enum names cannot contain "|", so different named pairs always give different keys.
            // An unnamed value appears as its number.
            return m_Source.ToString() + "|" + m_SourceType.ToString();
        }
    }
}
