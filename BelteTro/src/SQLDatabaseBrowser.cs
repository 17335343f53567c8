/*
 * Lists the time series stored in one SQLite database file and hands out readers for single
 * series. GetAttributes describes a fixed layout of fourteen TS_Info columns, built once and
 * cached. The two attribute-value readers turn each TS_Info row into an object array, converting
 * stored frequency numbers to TFrequency and 8-byte time blobs to DateTime. GetITimeSeriesData
 * passes this browser's connection to a new SQLTimeSeries, which then queries it on its own. Both
 * value readers open the connection through Open and close it through Close before returning, so
 * it is left closed between those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using BelteTroTypes;
using BelteTro;

namespace BelteTro
{
    public class SQLDatabaseBrowser : ITimeSeriesBrowser
    {
        //***************************************************************************
        //********* SQLDatabaseBrowser_Constructor
        //***************************************************************************
        public SQLDatabaseBrowser(string databaseLocation, TTimeSeriesSource source)
        {
            // The connection string is built from the path alone; the connection is not opened
            // here, only later by Open.
            m_Connection = new SQLiteConnection("Data Source=" + databaseLocation + ";");
            // The count must match the number of entries filled in GetAttributes and is also the
            // number of leading columns GetAttributeValues copies from each TS_Info row.
            m_AttributeCount = 14;
            m_Attributes = new BrowserAttribute[m_AttributeCount];
            m_AttributesSet = false;
            m_Source = source;
        }
        //***************************************************************************
        //********* SQLDatabaseBrowser_Desstructor
        //***************************************************************************
        ~SQLDatabaseBrowser()
        {
            // Runs on the finalizer thread when the browser is collected, closing the connection
            // if the m_Open flag says it is still open.
            Close();
        }
        //***************************************************************************
        //********* GetAttributes
        //***************************************************************************
        public IBrowserAttribute[] GetAttributes()
        {
            // Assume structure of database is fixed

            if (!m_AttributesSet)
            {
                // Positions 0 to 13 follow the column order of TS_Info; GetAttributeValues relies
                // on the same positions, reading index 8 as the frequency and 10 and 11 as times.
                System.Type StringType = "".GetType();

                m_Attributes[0] = new BrowserAttribute();
                m_Attributes[0].Name = "SeriesName";
                m_Attributes[0].Type = StringType;
                m_Attributes[0].EnumType = TBrowserAttribute.SeriesName;

                m_Attributes[1] = new BrowserAttribute();
                m_Attributes[1].Name = "SeriesShortName";
                m_Attributes[1].Type = StringType;
                m_Attributes[1].EnumType = TBrowserAttribute.SeriesShortName;

                m_Attributes[2] = new BrowserAttribute();
                m_Attributes[2].Name = "AssetClass";
                m_Attributes[2].Type = StringType;
                m_Attributes[2].EnumType = TBrowserAttribute.AssetClass;

                m_Attributes[3] = new BrowserAttribute();
                m_Attributes[3].Name = "Country";
                m_Attributes[3].Type = StringType;
                m_Attributes[3].EnumType = TBrowserAttribute.Country;

                m_Attributes[4] = new BrowserAttribute();
                m_Attributes[4].Name = "Currency";
                m_Attributes[4].Type = StringType;
                m_Attributes[4].EnumType = TBrowserAttribute.Currency;

                m_Attributes[5] = new BrowserAttribute();
                m_Attributes[5].Name = "DenominatedCurrency";
                m_Attributes[5].Type = StringType;
                m_Attributes[5].EnumType = TBrowserAttribute.DenominatedCurrency;

                m_Attributes[6] = new BrowserAttribute();
                m_Attributes[6].Name = "CountryBlock";
                m_Attributes[6].Type = StringType;
                m_Attributes[6].EnumType = TBrowserAttribute.CountryBlock;

                m_Attributes[7] = new BrowserAttribute();
                m_Attributes[7].Name = "CurrencyBlock";
                m_Attributes[7].Type = StringType;
                m_Attributes[7].EnumType = TBrowserAttribute.CurrencyBlock;

                m_Attributes[8] = new BrowserAttribute();
                m_Attributes[8].Name = "Frequency";
                // Frequency is stored as a number but reported as TFrequency, matching the
                // conversion done in both readers.
                m_Attributes[8].Type = typeof(TFrequency);
                m_Attributes[8].EnumType = TBrowserAttribute.Frequency;

                Int64 I64 = 0;

                m_Attributes[9] = new BrowserAttribute();
                m_Attributes[9].Name = "NumObservations";
                m_Attributes[9].Type = I64.GetType();
                m_Attributes[9].EnumType = TBrowserAttribute.NumObservations;

                m_Attributes[10] = new BrowserAttribute();
                m_Attributes[10].Name = "FirstTime";
                // Only the type of DateTime.Now is used, which is System.DateTime;
                // GetAttributeValuesByColumn chooses blob decoding by this type.
                m_Attributes[10].Type = DateTime.Now.GetType();
                m_Attributes[10].EnumType = TBrowserAttribute.FirstTime;

                m_Attributes[11] = new BrowserAttribute();
                m_Attributes[11].Name = "LastTime";
                m_Attributes[11].Type = DateTime.Now.GetType();
                m_Attributes[11].EnumType = TBrowserAttribute.LastTime;

                m_Attributes[12] = new BrowserAttribute();
                // The two ID columns are the keys SQLTimeSeries later uses to find its value and
                // date blobs in the Data and Dates tables.
                m_Attributes[12].Name = "Blob_ID";
                m_Attributes[12].Type = I64.GetType();
                m_Attributes[12].EnumType = TBrowserAttribute.SQLiteBlobID;

                m_Attributes[13] = new BrowserAttribute();
                m_Attributes[13].Name = "Date_ID";
                m_Attributes[13].Type = I64.GetType();
                m_Attributes[13].EnumType = TBrowserAttribute.SQLiteDateID;

                // Set last so later calls return the cached array without rebuilding it; callers
                // receive the internal array itself, so changes they make to its entries are seen
                // by this browser.
                m_AttributesSet = true;
            }

            return m_Attributes;
        }
        //***************************************************************************
        //********* GetAttributeValues
        //***************************************************************************
        public List<object[]> GetAttributeValues()
        {
            Open();
            List<object[]> data;

            // The row count is read only to give the result list its initial capacity.
            SQLiteCommand Command = new SQLiteCommand("SELECT COUNT(SeriesName) FROM TS_Info", m_Connection);
            SQLiteDataReader Reader = Command.ExecuteReader();

            Int64 numSeries = 0;

            if (Reader.Read())
            {
                numSeries = Reader.GetInt64(0);
            }

            data = new List<object[]>((int)numSeries);

            // The first command is disposed before the second query is issued on the same
            // connection.
            Command.Dispose();
            // SELECT * returns columns in table order, so the loop below reads the first
            // m_AttributeCount of them by position rather than by name.
            Command = new SQLiteCommand("SELECT * FROM TS_Info", m_Connection);
            Reader = Command.ExecuteReader();

            while (Reader.Read())
            {
                object[] TSMeta = new object[m_AttributeCount];

                for (int i = 0; i < m_AttributeCount; i++)
                {
                    // The Frequency field is stored as a number
                    if (i == 8)
                    {
                        // SQLite hands integers back as boxed Int64, which must be unboxed as long
                        // before narrowing to int; a direct (int) cast of the boxed value would
                        // throw InvalidCastException.
                        TSMeta[i] = Utility.IntToFrequency((int)(long)(Reader.GetValue(i)));
                    }
                    // First and Last times are Encoded as BitArrays
                    else if (i == 10 || i == 11)
                    {
                        // Each time is an 8-byte blob that BitConverter reads in the machine's
                        // byte order as a DateTime.ToBinary value; FromBinary then restores the
                        // ticks and kind.
                        TSMeta[i] = DateTime.FromBinary(BitConverter.ToInt64(((byte[])(Reader.GetValue(i))), 0));
                    }
                    else
                    {
                        TSMeta[i] = (Reader.GetValue(i));
                    }

                }

                data.Add(TSMeta);
            }

            // Closing here leaves the connection closed for the next browser call or
            // SQLTimeSeries, which open it themselves.
            Close();
            return data;
        }
        //***************************************************************************
        //********* GetITimeSeriesData
        //***************************************************************************
        public ITimeSeriesData GetITimeSeriesData(string identifier, TFrequency freq)
        {

            // The series shares this browser's connection but keeps its own open flag, so it
            // expects the connection closed when it runs; its constructor performs the metadata
            // query at once.
            SQLTimeSeries TS_Data = new SQLTimeSeries(m_Connection, identifier, Utility.FrequencyToInt(freq));

            return TS_Data;
        }
        //***************************************************************************
        //********* GetAttributeValuesByColumn
        //***************************************************************************
        public List<object[]> GetAttributeValuesByColumn(IBrowserAttribute[] columns, TBrowserAttribute? filter_attribute, object filter_value)
        {
            throw new Exception("GetAttributeValuesByColumn filtered by enum and value not implemented in SQLDatabaseBrowser yet");
        }
        //***************************************************************************
        //********* GetAttributeValuesByColumn
        //***************************************************************************
        public List<object[]> GetAttributeValuesByColumn(IBrowserAttribute[] Attributes)
        {
            // Note - As part of the development process, enforce the assumption that the Enums in the IBrowserAttribute
            // array correspond to the columns in the database. To match will give the time series browser the flexibility
            // to draw from multiple databases

            // Open first to get number of time series
            Open();
            List<object[]> data;

            SQLiteCommand Command = new SQLiteCommand("SELECT COUNT(SeriesName) FROM TS_Info", m_Connection);
            SQLiteDataReader Reader = Command.ExecuteReader();

            Int64 numSeries = 0;

            if (Reader.Read())
            {
                numSeries = Reader.GetInt64(0);
            }

            data = new List<object[]>();

            Command.Dispose();

            // Construct Select Statement from info

            string selectStatement = "";

            // Attribute names go into the statement as column names, so they must match TS_Info
            // columns exactly; for SeriesName, Frequency and a trailing Source attribute the query
            // becomes SELECT SeriesName,Frequency FROM TS_Info.
            foreach (var iter in Attributes)
            {
                // Source is not a database column, so it is left out of the SELECT; the value
                // comes from m_Source instead.
                if (iter.GetAttributeNameEnum() != TBrowserAttribute.Source)
                {
                    selectStatement += iter.GetAttributeName() + ",";
                }
            }

            // Removes the trailing comma; if every attribute is Source the statement becomes
            // "SELECT  FROM TS_Info" and fails.
            selectStatement = selectStatement.TrimEnd(",".ToCharArray());
            Command = new SQLiteCommand("SELECT " + selectStatement + " FROM TS_Info", m_Connection);
            Reader = Command.ExecuteReader();

            while (Reader.Read())
            {
                // The row array keeps one slot per requested attribute, including Source, which
                // has no reader column.
                object[] newObject = new object[Attributes.Length];

                // Reader columns are indexed by the attribute's position, so this only lines up
                // when any Source attributes come after all database columns.
                for (int Attributenum = 0; Attributenum < Attributes.Length; Attributenum++)
                {
                    // The conversion is chosen by the attribute's declared Type before its tag is
                    // checked, so a Source attribute reaches its branch only while its Type is
                    // neither DateTime nor TFrequency, as with the string type both
                    // BrowserAttribute constructors set.
                    if (Attributes[Attributenum].GetAttributeType() == typeof(DateTime))
                        {
                        newObject[Attributenum] = DateTime.FromBinary(BitConverter.ToInt64(((byte[])(Reader.GetValue(Attributenum))), 0));
                        }
                    else if (Attributes[Attributenum].GetAttributeType() == typeof(TFrequency))
                    {
                        newObject[Attributenum] = Utility.IntToFrequency((int)(long)(Reader.GetValue(Attributenum)));
                    }
                    // Special case of source
                    else if (Attributes[Attributenum].GetAttributeNameEnum() == TBrowserAttribute.Source)
                    {
                        newObject[Attributenum] = m_Source;
                    }
                    else
                    {
                        // Any other column is stored unconverted, exactly as the reader returns
                        // it.
                        newObject[Attributenum] = Reader.GetValue(Attributenum);
                    }

                }

                data.Add(newObject);
            }

            Close();
            return data;
        }
        //***************************************************************************
        //********* Open
        //***************************************************************************
        private void Open()
        {
            // Open and Close are guarded by m_Open, so a second Open or a second Close in a row
            // does nothing.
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

        public string[] ExportSelectTimeSeries(string destination, ITimeSeriesData[] time_series)
        {
            return null;
        }

        // Private fields

        private SQLiteConnection m_Connection;
        /// <summary>
        /// Tracks whether this browser opened the connection; it is separate from the flag each
        /// SQLTimeSeries keeps for the same connection.
        /// </summary>
        private bool m_Open;
        private BrowserAttribute[] m_Attributes;
        /// <summary>
        /// False until GetAttributes first fills m_Attributes.
        /// </summary>
        private bool m_AttributesSet;
        private int m_AttributeCount;
        /// <summary>
        /// Returned as the value of every Source attribute in GetAttributeValuesByColumn, since the
        /// table holds no source column.
        /// </summary>
        private TTimeSeriesSource m_Source;
    }

}
