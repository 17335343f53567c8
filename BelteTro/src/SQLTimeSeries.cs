/*
 * Reads one stored series, identified by name and frequency number, from the SQLite database
 * behind a shared connection. The constructor looks up its TS_Info row once, keeping the blob IDs,
 * observation count, first and last times and currency, and fills a metadata dictionary from them.
 * Range requests load the whole Dates blob of 8-byte time values, binary-search the start and end
 * dates to indexes, and slice either the dates or the matching 8-byte doubles from the Data blob
 * with the same inclusive indexes. Each query opens the connection and closes it again before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.SQLite;
using BelteTroTypes;

namespace BelteTro
{
    public class SQLTimeSeries : ITimeSeriesData
    {
        protected Dictionary<TTimeSeriesMetadata, object> m_Metadata;

        public SQLTimeSeries(SQLiteConnection conn, string seriesName, int frequency)
        {
            m_Connection = conn;
            m_SeriesName = seriesName;
            m_Frequency = frequency;
            m_Metadata = new Dictionary<TTimeSeriesMetadata, object>();
            // The lookup runs inside the constructor, so the fields and metadata are filled as
            // soon as the object exists.
            InitSQLTimeSeries();
        }
        //***************************************************************************
        //********* GetDates
        //***************************************************************************
        public DateTime[] GetDates(DateTime StartDate, DateTime EndDate)
        {
            // Both ends are snapped to stored observations: each index is that of the last date
            // not after the requested one, or 0 when every date is later, and the result includes
            // both ends.
            Int64[] allDates = GetAllDates();

            int startIndex = GetDateIndex(allDates, StartDate);
            int endIndex = GetDateIndex(allDates, EndDate);

            return ConvertToDateTime(allDates, startIndex, endIndex);
        }
        //***************************************************************************
        //********* GetAllDates
        //***************************************************************************
        private Int64[] GetAllDates()
        {
            Open();
            // The blob is read as m_TotalNumObservations consecutive 8-byte values; the buffer is
            // sized from the stored count, not from the blob length.
            byte[] dates = new byte[m_TotalNumObservations * 8];
            Int64[] outDates = new Int64[m_TotalNumObservations];
            SQLiteCommand Command = new SQLiteCommand("SELECT Dates FROM Dates where BlobID =@DateID" , m_Connection);
            SQLiteParameter Para = new SQLiteParameter("@DateID");
            Para.Value = m_DateID;
            Command.Parameters.Add(Para);
            SQLiteDataReader Reader = Command.ExecuteReader();

            if (Reader.Read())
            {
                // GetBytes copies from offset 0 of the Dates column into the buffer, up to the
                // stored count times 8 bytes.
                Reader.GetBytes(0, 0, dates, 0, m_TotalNumObservations * 8);
            }

            for (int i = 0; i < m_TotalNumObservations; i++)
            {
                // Value i occupies bytes i*8 to i*8+7; for three observations the blob holds 24
                // bytes read at offsets 0, 8 and 16.
                outDates[i] = BitConverter.ToInt64(dates, i * 8);
            }

            Close();
            return outDates;
        }

        //***************************************************************************
        //********* ConvertToDateTime
        //***************************************************************************
        private DateTime[] ConvertToDateTime(Int64[] inputDates, int startIndex = 0, int endIndex = -1)
        {
            if (endIndex == -1)
            {
                endIndex = inputDates.Length;
            }

            // Indexes are inclusive, so start 1 and end 3 yield three dates, taken from input
            // positions 1, 2 and 3.
            DateTime[] returnDates = new DateTime[(1 + endIndex - startIndex)];

            for (int i = 0; i <= endIndex-startIndex; i++)
            {
                returnDates[i] = DateTime.FromBinary(inputDates[i+startIndex]);
            }

            return returnDates;
        }
        //***************************************************************************
        //********* GetDateIndex
        //***************************************************************************
        private int GetDateIndex(Int64[] dates, DateTime date)
        {
            int low = 0;
            // The search bounds come from the stored observation count rather than from
            // dates.Length.
            int high = (m_TotalNumObservations - 1);
            int returnValue = 0;
            // The loop stops as soon as high and low are adjacent, whatever the resulting index.
            // A single observation returns 0 at once.
            while (high != low && returnValue == 0)
            {
                if (DateTime.FromBinary(dates[(high + low) / 2]) > date)
                {
                    high = (high + low) / 2;
                }
                else
                {
                    low = (high + low) / 2;
                }
                // When the bounds are adjacent the answer is high if its date is not after the
                // target, otherwise low. Tracing five daily dates d0 to d4 with target d2: mid 2
                // is not later, so low becomes 2; mid 3 is later, so high becomes 3; d3 is after
                // d2, so 2 is returned. A target after d4 ends with low 3, high 4 and returns 4;
                // one before d0 ends with low 0, high 1 and returns 0.
                if ((high - low) == 1)
                {
                    if (DateTime.FromBinary(dates[high]) <= date)
                    {
                        returnValue = high;
                    }
                    else
                    {
                        returnValue = low;
                    }
                    break;
                }

            }

            return returnValue;
        }
        //***************************************************************************
        //********* GetValues
        //***************************************************************************
        public double[] GetValues(DateTime StartDate, DateTime EndDate)
        {
            Int64[] allDates = GetAllDates();
            int startIndex = GetDateIndex(allDates, StartDate);
            int endIndex = GetDateIndex(allDates, EndDate);
            // Values are sliced with the same inclusive indexes as GetDates, so value i belongs to
            // date i of that call.
            double[] values = new double[(1 + endIndex - startIndex)];
            byte[] dates = new byte[m_TotalNumObservations * 8];

            // GetAllDates has already opened and closed the connection, so it is opened again for
            // the Data query.
            Open();
            SQLiteCommand Command = new SQLiteCommand("SELECT Data FROM Data WHERE BlobID=@BlobID", m_Connection);
            SQLiteParameter Para = new SQLiteParameter("@BlobID");
            Para.Value = m_BlobID;
            Command.Parameters.Add(Para);
            SQLiteDataReader Reader = Command.ExecuteReader();

            if (Reader.Read())
            {
                // The whole Data blob is read, one 8-byte double per observation, into a buffer
                // sized from the stored count.
                Reader.GetBytes(0, 0, dates, 0, m_TotalNumObservations * 8);
            }

           for (int i = 0; i < values.Length; i++)
           {
               // Value i is read at byte offset (startIndex + i) * 8; with startIndex 2 and three
               // values the offsets are 16, 24 and 32.
               values[i] = BitConverter.ToDouble(dates, (startIndex+i) * 8);
                   
           }

           Close();
           return values;
        }

        //***************************************************************************
        //********* GetDatesAndValues
        //***************************************************************************
        public bool GetDatesAndValues(DateTime StartDate, DateTime EndDate, out DateTime[] Dates, out double[] Values)
        {
            // Each call loads the date blob and searches the indexes separately, so the two arrays
            // come from independent reads of the same rows.
            Dates = GetDates(StartDate, EndDate);
            Values = GetValues(StartDate, EndDate);

            // Both lengths are 1 + endIndex - startIndex, so they agree whenever both calls found
            // the same indexes.
            bool dataValid = (Dates.Length == Values.Length);
            return dataValid;
        }

        public int GetNumberOfObservations(DateTime StartDate, DateTime EndDate)
        {
            long[] dates = GetAllDates();
            int startIndex = GetDateIndex(dates, StartDate);
            int endIndex = GetDateIndex(dates, EndDate);
            // The count includes both snapped ends, the same length GetDates and GetValues return
            // for these dates.
            return 1 + endIndex - startIndex;
            
        }

        //***************************************************************************
        //********* GetStartDate
        //***************************************************************************
        public DateTime GetStartDate()
        {
            return m_StartDate;
        }
        //***************************************************************************
        //********* GetEndDate
        //***************************************************************************
        public DateTime GetEndDate()
        {
            return m_EndDate;
        }
        //***************************************************************************
        //********* GetDenominatedCurrency
        //***************************************************************************
        public TCurrency GetDenominatedCurrency()
        {
            // The stored currency string is converted on each call rather than kept as an enum.
            return Utility.StringToCurrencyEnumData(m_DenominatedCurrency);
        }
        //***************************************************************************
        //********* GetMetadata
        //***************************************************************************
        public Dictionary<TTimeSeriesMetadata, object> GetMetadata()
        {
            return m_Metadata;
        }

        //***************************************************************************
        //********* InitSQLTimeSeries
        //***************************************************************************
        private void InitSQLTimeSeries()
        {
            Open();
            // Frequency is matched in the integer form passed in by the browser, so the same name
            // can have one row per frequency.
            SQLiteCommand Command = new SQLiteCommand("SELECT Blob_ID, Date_ID,NumObservations,FirstTime,LastTime,DenominatedCurrency FROM TS_Info WHERE SeriesName=@SeriesName AND Frequency=@Frequency", m_Connection);
            SQLiteParameter Para1 = new SQLiteParameter("@SeriesName");
            SQLiteParameter Para2 = new SQLiteParameter("@Frequency");
            Para1.DbType = DbType.String;
            Para1.Value = m_SeriesName;
            Para2.DbType = DbType.Int64;
            Para2.Value = m_Frequency;
            Command.Parameters.Add(Para1);
            Command.Parameters.Add(Para2);
            SQLiteDataReader Reader = Command.ExecuteReader();

            byte[] date = new byte[8];

            if (Reader.Read())
            {
                // If no row matches, these fields keep their defaults: IDs and count 0, both dates
                // default DateTime and the currency null, and the metadata below is filled with
                // those.
                m_BlobID = Reader.GetInt32(0);
                m_DateID = Reader.GetInt32(1);
                m_TotalNumObservations = Reader.GetInt32(2);
                // The first and last times are 8-byte blobs decoded the same way as the Dates
                // table values.
                Reader.GetBytes(3, 0, date, 0, 8);
                m_StartDate = DateTime.FromBinary(System.BitConverter.ToInt64(date, 0));
                Reader.GetBytes(4, 0, date, 0, 8);
                m_EndDate = DateTime.FromBinary(System.BitConverter.ToInt64(date, 0));
                m_DenominatedCurrency = Reader.GetString(5);
            }

            Close();

            // Now initiate Meta-data dictionary
            m_Metadata.Add(TTimeSeriesMetadata.DatabaseID, m_SeriesName);
            // Dictionary.Add throws on a duplicate key, so this filling may run only once; the
            // constructor is its one caller in this class.
            m_Metadata.Add(TTimeSeriesMetadata.Frequency, Utility.IntToFrequency(m_Frequency));
            m_Metadata.Add(TTimeSeriesMetadata.StartDate, m_StartDate);
            m_Metadata.Add(TTimeSeriesMetadata.EndDate, m_EndDate);
            m_Metadata.Add(TTimeSeriesMetadata.DenominatedCurrency, m_DenominatedCurrency);
        }
        //***************************************************************************
        //********* Open
        //***************************************************************************
        private void Open()
        {
            if (!m_Open)
            {
                m_Open = true;
                m_Connection.Open();
            }
        }
        //***************************************************************************
        //********* Close
        //***************************************************************************
        private void Close()
        {
            if (m_Open)
            {
                m_Connection.Close();
                m_Open = false;
            }
        }
        //***************************************************************************
        //********* GetKey
        //***************************************************************************
        public string GetKey()
        {
            return m_Key;
        }
        //***************************************************************************
        //********* SetKey
        //***************************************************************************
        public void SetKey(string parentKey)
        {
            // The suffix is appended to the parent's key, so a parent key ending in #TS gives one
            // ending in #TS#TimeSeriesData.
            m_Key = parentKey + "#TimeSeriesData";
            // Takes the current value of ObjectModelData.LongKeyCounter as this object's numeric
            // key.
            m_LongKey = ObjectModelData.LongKeyCounter;
        }

        // Private fields

        private SQLiteConnection m_Connection;
        /// <summary>
        /// Open state for this object only; the connection itself may be shared with the browser
        /// that created it.
        /// </summary>
        private bool m_Open;
        private string m_SeriesName;
        private int m_Frequency;
        private int m_BlobID;
        private int m_DateID;
        private int m_TotalNumObservations;
        private DateTime m_StartDate;
        private DateTime m_EndDate;
        private string m_DenominatedCurrency;
        private string m_Key;
        private Int64 m_LongKey;
    }
}
