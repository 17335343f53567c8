/*
 * Loads a schema-checked XML time series file into a typed TSDocument dataset and serves it as a
 * time series catalogue. LoadXML must run first. It builds the fixed column list, validates the
 * file against the XSD, reads it into the dataset, and indexes every series row by name and
 * frequency, with a second index for Factor rows. Listings walk one index and build one object
 * array per series. GetITimeSeriesData wraps a found row in an XMLTimeSeries.
 * ExportSelectTimeSeries copies chosen rows into a new document, reusing the XSD path stored by
 * LoadXML.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;
using BelteTroTypes;
using TimeSeriesUT;

namespace BelteTro
{
    public class XMLDatabaseBrowser : ITimeSeriesBrowser
    {
        /// <summary>
        /// Column descriptors in the order LoadXML fills them; GetAttributeValues returns row
        /// arrays in this order. Null until LoadXML runs.
        /// </summary>
        BrowserAttribute[] m_Attributes = null;
        /// <summary>
        /// Every series row keyed by name and frequency; built by a successful LoadXML and needed
        /// by lookup, listing and export.
        /// </summary>
        Dictionary<Key, TSDocument.SeriesRow> m_XMLIndex = null;
        /// <summary>
        /// Subset of m_XMLIndex holding only rows whose AssetClass is the text Factor; walked when
        /// a listing filters on AssetClass.
        /// </summary>
        Dictionary<Key, TSDocument.SeriesRow> m_FactorXMLIndex = null;
        TSDocument m_TSDocument = null;
        /// <summary>
        /// Value reported for any requested Source column; the only constructor always overwrites
        /// the default.
        /// </summary>
        TTimeSeriesSource m_Source = TTimeSeriesSource.WPA;

        private string m_XML_path;
        private string m_XSD_path;
        /// <summary>
        /// Messages gathered by ValidateXML and its event handler, one per line; empty means the
        /// file passed.
        /// </summary>
        private string m_timeSeriesXmlValidationErrors;

        #region Constructor
        public XMLDatabaseBrowser (TTimeSeriesSource source)
        {
            m_Source = source; 
        }
        #endregion
        #region XML Loading

        /// <summary>
        /// Replaces earlier catalogue state. On failed validation m_TSDocument is cleared and a
        /// WPAException carrying the collected messages is thrown, while both indexes keep their
        /// previous contents (null on a first call).
        /// </summary>
        public void LoadXML (string xsdPath, string xmlPath)
        {
            m_XML_path = xmlPath;
            m_XSD_path = xsdPath; 

            // Twelve fixed columns. No Source column is listed, so Source appears only when a
            // caller passes it in its own column array. The long and DateTime locals below exist
            // only to supply Int64 and DateTime as column types.
            m_Attributes = new BrowserAttribute[12];
            System.Type sType = "".GetType();
            m_Attributes[0] = new BrowserAttribute(); 
            m_Attributes[0].Name = "SeriesName"; m_Attributes[0].Type = sType;
            m_Attributes[0].EnumType = TBrowserAttribute.SeriesName;
            m_Attributes[1] = new BrowserAttribute(); 
            m_Attributes[1].Name = "SeriesShortName"; m_Attributes[1].Type = sType;
            m_Attributes[1].EnumType = TBrowserAttribute.SeriesShortName;
            m_Attributes[2] = new BrowserAttribute(); 
            m_Attributes[2].Name = "AssetClass"; m_Attributes[2].Type = sType;
            m_Attributes[2].EnumType = TBrowserAttribute.AssetClass;
            m_Attributes[3] = new BrowserAttribute(); 
            m_Attributes[3].Name = "Country"; m_Attributes[3].Type = sType;
            m_Attributes[3].EnumType = TBrowserAttribute.Country;
            m_Attributes[4] = new BrowserAttribute(); 
            m_Attributes[4].Name = "Currency"; m_Attributes[4].Type = sType;
            m_Attributes[4].EnumType = TBrowserAttribute.Currency;
            m_Attributes[5] = new BrowserAttribute(); 
            m_Attributes[5].Name = "DenominatedCurrency"; m_Attributes[5].Type = sType;
            m_Attributes[5].EnumType = TBrowserAttribute.DenominatedCurrency;
            m_Attributes[6] = new BrowserAttribute(); 
            m_Attributes[6].Name = "CountryBlock"; m_Attributes[6].Type = sType;
            m_Attributes[6].EnumType = TBrowserAttribute.CountryBlock;
            m_Attributes[7] = new BrowserAttribute(); 
            m_Attributes[7].Name = "CurrencyBlock"; m_Attributes[7].Type = sType;
            m_Attributes[7].EnumType = TBrowserAttribute.CurrencyBlock;
            m_Attributes[8] = new BrowserAttribute();
            m_Attributes[8].Name = "Frequency"; m_Attributes[8].Type = typeof(TFrequency);
            m_Attributes[8].EnumType = TBrowserAttribute.Frequency;
            long sComparison = 0;
            m_Attributes[9] = new BrowserAttribute();
            m_Attributes[9].Name = "NumObservations"; m_Attributes[9].Type = sComparison.GetType();
            m_Attributes[9].EnumType = TBrowserAttribute.NumObservations;
            DateTime dtTime = System.DateTime.Now;            
            m_Attributes[10] = new BrowserAttribute(); 
            m_Attributes[10].Name = "FirstTime"; m_Attributes[10].Type = dtTime.GetType();
            m_Attributes[10].EnumType = TBrowserAttribute.FirstTime;
            m_Attributes[11] = new BrowserAttribute(); 
            m_Attributes[11].Name = "LastTime"; m_Attributes[11].Type = dtTime.GetType();
            m_Attributes[11].EnumType = TBrowserAttribute.LastTime;

            m_TSDocument = new TSDocument();
            // Turns off constraint checking so rows read in are not checked against the dataset's
            // keys and relations.
            m_TSDocument.EnforceConstraints = false;

            // Validation reads the file once through a schema-validating reader; the file is read
            // a second time into the dataset only if no errors were collected.
            if (ValidateXML() == true)
            {
                foreach (DataTable table in m_TSDocument.Tables)
                {
                    // BeginLoadData suspends notifications, index upkeep and constraint checks per
                    // table until the matching EndLoadData below.
                    table.BeginLoadData();
                }

                // Read the Time Series file into memory.
                using (FileStream readFileStream = File.Open(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    XmlTextReader xmlReader = new XmlTextReader(readFileStream);
                    // With Prohibit, the reader throws if the file contains a DTD.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    m_TSDocument.ReadXml(xmlReader);
                    xmlReader.Close();
                }
                
                foreach (DataTable table in m_TSDocument.Tables)
                {
                    table.EndLoadData();
                }

                m_XMLIndex = new Dictionary<Key, TSDocument.SeriesRow>();
                m_FactorXMLIndex = new Dictionary<Key, TSDocument.SeriesRow>();
                foreach (TSDocument.SeriesRow sr in m_TSDocument.Series)
                {
                    string identifier = sr.SeriesName;
                    string freqString = sr.Frequency;
                    // The same name at two frequencies gives two entries. The same name and
                    // frequency twice makes Dictionary.Add throw an ArgumentException.
                    TFrequency frequency = Utility.StringToFrequency(freqString);
                    m_XMLIndex.Add(new Key(identifier, frequency), sr);
                    // CompareTo is culture-aware and case-sensitive, so only the exact text Factor
                    // also places the row in the factor index.
                    if (sr.AssetClass.CompareTo("Factor") == 0)
                    {
                        m_FactorXMLIndex.Add(new Key(identifier, frequency), sr);
                    }
                }
            }
            else
            {
                m_TSDocument = null;
                throw new SoldaNor.WPAException("TimeSeries file " + xmlPath + " had these XML validation errors:" + m_timeSeriesXmlValidationErrors);
            }
        }

        /// <summary>
        /// Returns true only when no schema error and no exception were recorded. Exceptions from
        /// loading the schema, opening the file or malformed XML are caught and kept as messages,
        /// so LoadXML reports them together in one WPAException.
        /// </summary>
        private bool ValidateXML()
        {
            try
            {
                var readerSettings = new XmlReaderSettings();
                readerSettings.Schemas.Add("http://tempuri.org/TSDocument.xsd", m_XSD_path);
                readerSettings.ValidationType = ValidationType.Schema;
                readerSettings.ValidationEventHandler += TimeSeriesXmlValidationEventHandler;

                m_timeSeriesXmlValidationErrors = string.Empty;

                XmlDocument doc = new XmlDocument();
                // The reader is closed after the check, so the file can be written again (Refresh reloads it).
                using (XmlReader reader = XmlReader.Create(m_XML_path, readerSettings))
                    doc.Load(reader);

            }
            catch (Exception ex)
            {
                m_timeSeriesXmlValidationErrors += ex.Message + "\n";
            }
            return m_timeSeriesXmlValidationErrors.Length == 0;
        }

        /// <summary>
        /// Only Error severity is recorded; warnings do not fail validation.
        /// </summary>
        private void TimeSeriesXmlValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
            {
                m_timeSeriesXmlValidationErrors += e.Message + "\n";
            }
        }

        #endregion
        #region ITimeSeriesBrowser Members

        public IBrowserAttribute[] GetAttributes()
        {
            return this.m_Attributes;
        }

        /// <summary>
        /// Lists every non-empty series with all twelve loaded columns, unfiltered.
        /// </summary>
        public List<object[]> GetAttributeValues ()
        {
            return GetAttributeValuesByColumn (this.m_Attributes); 
        }

        /// <summary>
        /// Builds a new XMLTimeSeries on each call, or returns null when no row has that exact name
        /// and frequency.
        /// </summary>
        public ITimeSeriesData GetITimeSeriesData(string identifier, TFrequency frequency)
        {
            Key key = new Key(identifier, frequency);
            if (m_XMLIndex.ContainsKey(key))
            {
                return new XMLTimeSeries(m_XMLIndex[key], identifier, frequency); 
            }
            return null;
        }

        public List<object[]> GetAttributeValuesByColumn(IBrowserAttribute[] columns)
        {
            return GetAttributeValuesByColumn(columns, null, null);
        }

        /// <summary>
        /// Builds one object array per series holding the requested columns in the requested order.
        /// With a filter, a series is kept only if the requested column whose enum equals
        /// filter_attribute has text equal to filter_value's text. If no requested column has that
        /// enum, nothing is dropped.
        /// </summary>
        public List<object[]> GetAttributeValuesByColumn(IBrowserAttribute[] columns, TBrowserAttribute? filter_attribute, object filter_value)
        {
            Dictionary<Key, TSDocument.SeriesRow> series_index = m_XMLIndex;

            // An AssetClass filter first narrows the walk to Factor rows, and the text test still
            // applies. So filtering AssetClass on Equity with the AssetClass column requested
            // returns no rows.
            if ((filter_attribute != null) && 
                filter_attribute == TBrowserAttribute.AssetClass)
                series_index = m_FactorXMLIndex;

            List<object[]> queryResults = new List<object[]> (series_index.Count);

            foreach (KeyValuePair <Key, TSDocument.SeriesRow> kvp in series_index)
            {
                // if there is no data don't add the series
                if (kvp.Value.GetObservationsRows()[0].GetObservationRows().Length <= 0)
                    continue; 

                // The empty-series skip above lets the FirstTime and LastTime branches index the
                // first and last observation. Every series still needs at least one Observations
                // child row for the [0] access.
                object [] returnValue = new object[columns.Length]; 
                // Stays true unless the filter column's text differs; columns with no matching
                // branch leave null in their slot.
                bool addSeries = true;

                for (int i = 0; i < columns.Length; i++)
                {
                    if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.SeriesName)
                    {
                        returnValue[i] = kvp.Value.SeriesName;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.SeriesShortName)
                    {
                        returnValue[i] = kvp.Value.SeriesShortName;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.AssetClass)
                    {
                        returnValue[i] = kvp.Value.AssetClass;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.Country)
                    {
                        returnValue[i] = kvp.Value.Country;
                    } 
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.Currency)
                    {
                        returnValue[i] = kvp.Value.Currency;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.DenominatedCurrency)
                    {
                        returnValue[i] = kvp.Value.DenominatedCurrency;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.CountryBlock)
                    {
                        returnValue[i] = kvp.Value.CountryBlock;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.CurrencyBlock)
                    {
                        returnValue[i] = kvp.Value.CurrencyBlock;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.Frequency)
                    {
                        // Taken from the index key, that is, the parsed Frequency text.
                        returnValue[i] = kvp.Key.m_Frequency;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.NumObservations)
                    {
                        // Stored as long to match the Int64 type declared for this column in
                        // LoadXML.
                        long count = kvp.Value.GetObservationsRows()[0].GetObservationRows().Length;
                        returnValue[i] = count;
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.FirstTime)
                    {
                        // Daily and weekly text is parsed directly, monthly and yearly text is
                        // parsed and then passed to the Utility helpers, and quarterly text uses
                        // Utility's quarterly parser. Any other frequency keeps the current time.
                        DateTime dt = DateTime.Now;
                        switch (kvp.Key.m_Frequency)
                        {
                            case TFrequency.Daily:
                                dt = DateTime.Parse (kvp.Value.GetObservationsRows()[0].GetObservationRows()[0].Time);
                                break;
                            case TFrequency.Weekly:
                                dt = DateTime.Parse (kvp.Value.GetObservationsRows()[0].GetObservationRows()[0].Time);
                                break; 
                            case TFrequency.Monthly:
                                dt = DateTime.Parse(kvp.Value.GetObservationsRows()[0].GetObservationRows()[0].Time);
                                Utility.ValidateMonthlyDate(ref dt);
                                break;
                            case TFrequency.Quarterly:
                                dt = Utility.QuarterlyStringToDateTime(kvp.Value.GetObservationsRows()[0].GetObservationRows()[0].Time); 
                                break;
                            case TFrequency.Yearly:
                                dt = DateTime.Parse (kvp.Value.GetObservationsRows()[0].GetObservationRows()[0].Time);
                                Utility.ValidateAnnualDate(ref dt);
                                break;
                        }
                        returnValue[i] = dt; 

                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.LastTime)
                    {
                        // Same conversion as FirstTime, applied to the last observation in
                        // document order, not the latest date.
                        DateTime dt = DateTime.Now;
                        switch (kvp.Key.m_Frequency)
                        {
                            case TFrequency.Daily:
                                dt = DateTime.Parse (kvp.Value.GetObservationsRows()[0].GetObservationRows()[kvp.Value.GetObservationsRows()[0].GetObservationRows().Length - 1].Time);
                                break;
                            case TFrequency.Weekly:
                                dt = DateTime.Parse (kvp.Value.GetObservationsRows()[0].GetObservationRows()[kvp.Value.GetObservationsRows()[0].GetObservationRows().Length - 1].Time);
                                break; 
                            case TFrequency.Monthly:
                                dt = DateTime.Parse(kvp.Value.GetObservationsRows()[0].GetObservationRows()[kvp.Value.GetObservationsRows()[0].GetObservationRows().Length - 1].Time);
                                Utility.ValidateMonthlyDate(ref dt);
                                break;
                            case TFrequency.Quarterly:
                                dt = Utility.QuarterlyStringToDateTime(kvp.Value.GetObservationsRows()[0].GetObservationRows()[kvp.Value.GetObservationsRows()[0].GetObservationRows().Length - 1].Time); 
                                break;
                            case TFrequency.Yearly:
                                dt = DateTime.Parse(kvp.Value.GetObservationsRows()[0].GetObservationRows()[kvp.Value.GetObservationsRows()[0].GetObservationRows().Length - 1].Time);
                                Utility.ValidateAnnualDate(ref dt);
                                break;
                        }

                        returnValue[i] = dt; 
                       
                    }
                    else if (columns [i].GetAttributeNameEnum() == TBrowserAttribute.Source)
                    {
                        returnValue [i] = m_Source; 
                    } 

                    if (filter_attribute != null)
                    {
                        // If the filter enum appears twice among the columns, the last occurrence
                        // decides.
                        if (columns[i].GetAttributeNameEnum() == filter_attribute)
                        {
                            // Both sides are compared as text, so the filter value Monthly matches
                            // a Frequency column holding TFrequency.Monthly, whose ToString is
                            // also Monthly.
                            addSeries = (returnValue[i].ToString().CompareTo(filter_value.ToString()) == 0); 
                        }
                    }
                }
                if (addSeries)
                {
                    queryResults.Add(returnValue); 
                }
            }
            return queryResults; 
        }

        /// <summary>
        /// Writes chosen series to a new XML file at destination. Each item is matched back to a
        /// loaded row through its DatabaseID and Frequency metadata, which XMLTimeSeries fills with
        /// the series name and frequency. Items with no matching row are skipped silently. Only the
        /// first Observations row of each series is copied.
        /// </summary>
        public string[] ExportSelectTimeSeries(string destination, ITimeSeriesData[] time_series)
        {
            string[] rc = null; 
            TSDocument outputDocument = new TSDocument();
            outputDocument.EnforceConstraints = false;
            foreach (DataTable table in outputDocument.Tables)
            {
                table.BeginLoadData();
            }
            // Uses the XSD path saved by LoadXML, so LoadXML must have run first.
            outputDocument.ReadXmlSchema(m_XSD_path); 

            foreach (ITimeSeriesData item in time_series)
            {
                // The cast expects a TFrequency stored under Frequency; any other object makes it
                // throw.
                Key indexKey = new Key (item.GetMetadata()[TTimeSeriesMetadata.DatabaseID].ToString(), 
                                        (TFrequency)item.GetMetadata()[TTimeSeriesMetadata.Frequency]);
                if (m_XMLIndex.ContainsKey(indexKey))
                {
                    TSDocument.SeriesRow seriesToAdd = (TSDocument.SeriesRow)outputDocument.Series.Rows.Add (m_XMLIndex[indexKey].ItemArray);
                    // One new Observations row per copied series, linked to it as parent, holds
                    // all of that series' copied observations.
                    TSDocument.ObservationsRow obToAdd = outputDocument.Observations.NewObservationsRow();
                    obToAdd.SetParentRow(seriesToAdd);
                    outputDocument.Observations.AddObservationsRow(obToAdd); 

                    foreach (TSDocument.ObservationRow ob in m_XMLIndex[indexKey].GetObservationsRows()[0].GetObservationRows())
                    {
                        // Each observation is copied by ItemArray, then SetParentRow links it
                        // under the new Observations row.
                        TSDocument.ObservationRow obsToAdd = (TSDocument.ObservationRow)outputDocument.Observation.Rows.Add(ob.ItemArray);
                        obsToAdd.SetParentRow(obToAdd);
                    }

                }

            }

            // Ends load mode on the output document's tables, started above.
            foreach (DataTable table in outputDocument.Tables)
            {
                table.EndLoadData();
            }

            // Treats destination as a file path, creating or overwriting that file.
            outputDocument.WriteXml(destination);

            return rc; 
        }
        #endregion
        #region Properties
        /// <summary>
        /// Same array object as GetAttributes, typed as BrowserAttribute. It is null before
        /// LoadXML, and element changes made through it affect later listings.
        /// </summary>
        public BrowserAttribute[] Attributes
        {
            get
            {
                return m_Attributes;
            }
        }
        #endregion
        #region Structures
        /// <summary>
        /// Has no Equals or GetHashCode of its own, so dictionary lookups compare both fields
        /// through default value-type equality.
        /// </summary>
        public struct Key
        {
            public string m_SeriesName;
            public TFrequency m_Frequency;
            public Key (string seriesName, TFrequency freq)
            {
                this.m_SeriesName = seriesName;
                this.m_Frequency = freq;  
            }
        }
        #endregion
    }
}
