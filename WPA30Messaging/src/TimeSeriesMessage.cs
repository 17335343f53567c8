/*
 * Adds time-series list accessors to AssetsMessage. They read lists stored under the Data2 to
 * Data6 keys of the shared data dictionary, and none of these members stores those lists.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    [Serializable]
    public class TimeSeriesMessage : AssetsMessage, ITimeSeriesMessage
    {
        /// <summary>
        /// AssetsMessage's parameterless constructor runs first. This body then overwrites subject,
        /// action and code and replaces m_Data with a new empty dictionary, so the getters below
        /// fail until the lists have been stored.
        /// </summary>
        public TimeSeriesMessage()
        {
            m_Subject = TMessageSubject.TimeSeries;
            m_Action = TMessageAction.None;
            m_Code = TMessageResponseCode.NotHandled;
            m_Data = new Dictionary<TMessageData, object>();
        }

        public TimeSeriesMessage(Message m) : base(m)
        {
        }

        public List<string> Countries { get { return (List<string>)m_Data[TMessageData.Data2]; } }
        public List<string> AssetClasses { get { return (List<string>)m_Data[TMessageData.Data3]; } }
        /// <summary>
        /// Frequencies reads Data6 while FirstTimes and LastTimes use Data4 and Data5, so the keys
        /// do not follow declaration order.
        /// </summary>
        public List<TFrequency> Frequencies { get { return (List<TFrequency>)m_Data[TMessageData.Data6]; } }
        public List<DateTime> FirstTimes { get { return (List<DateTime>)m_Data[TMessageData.Data4]; } }
        public List<DateTime> LastTimes { get { return (List<DateTime>)m_Data[TMessageData.Data5]; } }
    }
}
