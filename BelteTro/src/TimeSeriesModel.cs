/*
 * Keeps the program's loaded time series and the browsers that read them from SQLite or XML
 * sources, and answers model messages about them. The constructor puts six handlers in a list and
 * registers with the model's validator the data each message must carry; HandleMessage then tries
 * the handlers in that order. Loading a source rebuilds the whole series collection from every
 * browser, reattaches or destroys the selected assets that pointed at the old series objects, and
 * asks the analysis to publish. An answer to the unfiltered series-list request is cached until
 * the next load clears it. Export groups the selected series by source and hands each group to the
 * browsers for that source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

using System.Diagnostics;
using System.IO;
using System.Data;
using System.Data.SQLite;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// Implements the intra-model dispatch interface through HandleMessage; all series and browser
    /// state is per instance, and other code reaches it through the three properties at the end.
    /// </summary>
    public class TimeSeriesModel : IIntraModelMessagingDispatch
    {
        /// <summary>
        /// Every loaded series, keyed by name and source. LoadTimeSeries clears and refills it with
        /// new TimeSeries objects, so objects held elsewhere no longer belong to it after a load;
        /// this is why the load handler reattaches assets.
        /// </summary>
        protected CollectionData<TimeSeries.Key, TimeSeries> m_TimeSeries = null;

        /// <summary>
        /// Handlers in the order they are tried; the first one whose response code is not
        /// NotHandled wins, so a second handler matching the same subject and action would never be
        /// reached.
        /// </summary>
        protected List<IntraModelMessageHandlerDelegate> m_MessageHandlers = null;

        /// <summary>
        /// One browser per source and source type. LoadTimeSeries adds or replaces entries, or
        /// removes one when an XML database file is gone; every reload and every uncached list
        /// request walks all of them.
        /// </summary>
        protected Dictionary<TimeSeriesSourceKey, ITimeSeriesBrowser> m_TimeSeriesBrowsers = null;

        /// <summary>
        /// Last unfiltered response to the TimeSeries Get request; null means it must be rebuilt
        /// from the browsers. Only the load handler sets it back to null.
        /// </summary>
        private Message m_CachedMessageGetTimeSeriesList = null;

        /// <summary>
        /// The owning model, used for the scenario, asset and validator services and for posting
        /// follow-on messages.
        /// </summary>
        protected Model m_Model = null;

        public TimeSeriesModel(Model m)
        {
            m_Model = m;

            m_TimeSeries = new CollectionData<TimeSeries.Key, TimeSeries>();

            m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();
            // Each handler is added next to its validator entry; a Triplet names a data key and
            // the type its value must have.
            m_MessageHandlers.Add(MessageSelectTimeSeriesAsAsset);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.TimeSeries,
                TMessageAction.TRead,
                new MessageValidator.Triplet(TMessageData.Name, typeof(string), true),
                new MessageValidator.Triplet(TMessageData.TIME_SERIES_SOURCE, typeof(TTimeSeriesSource), true));
            m_MessageHandlers.Add(MessageLoadTimeSeriesFromSource);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.TimeSeriesModel,
                TMessageAction.Load,
                new MessageValidator.Triplet(TMessageData.Object, typeof(TTimeSeriesSource), true),
                new MessageValidator.Triplet(TMessageData.Value, typeof(string), true),
                new MessageValidator.Triplet(TMessageData.TIME_SERIES_SOURCE, typeof(TTimeSeriesSourceType), true));
            // The list answers the TimeSeries subject's Get, as the views ask for it; the next two
            // handlers use the View subject and are told apart by action (Export, OverwriteCheck).
            m_MessageHandlers.Add(MessageGetTimeSeriesList);
            // Get and Export are registered with no required data; the Factor filter on Get and
            // the export folder on Export are read only when present.
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.TimeSeries,
                TMessageAction.Get);
            m_MessageHandlers.Add(MessageExportSelectedTimeSeries);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.View,
                TMessageAction.Export);
            // OverwriteCheck also reads a frequency from Value, which is not among the validated
            // data.
            m_MessageHandlers.Add(MessageCheckTimeSeriesExist);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.View,
                TMessageAction.OverwriteCheck,
                new MessageValidator.Triplet(TMessageData.Object, typeof(List<TimeSeries.Key>), true));

            m_MessageHandlers.Add(MessageCheckTimeSeriesInLocation);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.MSIDataRetrieval,
                TMessageAction.SetupDataRetrieval,
                new MessageValidator.Triplet(TMessageData.DatabasePath, typeof(string), true),
                new MessageValidator.Triplet(TMessageData.TIME_SERIES_SOURCE, typeof(TTimeSeriesSource), true));

            m_TimeSeriesBrowsers = new Dictionary<TimeSeriesSourceKey, ITimeSeriesBrowser>();
        }

        public Message HandleMessage(Message m)
        {
            // Starts as NotHandled, so a message no handler matches returns that value. Handlers
            // are called in turn until one returns another code, and later handlers are then
            // skipped.
            Message response = Message.NotHandledMessage;
            foreach (IntraModelMessageHandlerDelegate d in m_MessageHandlers)
            {
                response = d(m);
                if (response.Code != TMessageResponseCode.NotHandled)
                {
                    break;
                }
            }
            return response;
        }

        #region Message Handlers

        /** Clicked by the user on the time series list.  Creates a new time series asset. **/

        protected Message MessageSelectTimeSeriesAsAsset(Message m)
        {
            // Returns the new asset under Object without adding it to any collection; the key is
            // built from the Name and source data, and SelectTimeSeriesAsAsset does the series
            // lookup.
            Message response = Message.NotHandledMessage;
            TMessageSubject s = m.Subject;
            if(s == TMessageSubject.TimeSeries && m.Action == TMessageAction.TRead)
            {
                response = new Message();
                response.Code = TMessageResponseCode.Success;
                response.AddData(TMessageData.Object, SelectTimeSeriesAsAsset(new TimeSeries.Key((string)m.GetData(TMessageData.Name), (TTimeSeriesSource)m.GetData(TMessageData.TIME_SERIES_SOURCE))));
            }

            return response;
        }

        /* Responds to a message that tells the model to load a given source.  Message contains a string with a source location and a source type. */

        protected Message MessageLoadTimeSeriesFromSource(Message m)
        {
            Message response = Message.NotHandledMessage;
            TMessageSubject s = m.Subject;
            if(s == TMessageSubject.TimeSeriesModel && m.Action == TMessageAction.Load)
            {
                // Dropping the cache forces the next unfiltered list request to read the browsers
                // again, so the list reflects the new source.
                m_CachedMessageGetTimeSeriesList = null;
                /** Add/update time series source in scenario **/
                TimeSeriesSourceKey source_key = new TimeSeriesSourceKey((TTimeSeriesSource)m.GetData(TMessageData.Object), (TTimeSeriesSourceType)m.GetData(TMessageData.TIME_SERIES_SOURCE));
                StringData source_location = new StringData((string)m.GetData(TMessageData.Value));
                // The location is written to the primary scenario's source collection, which is
                // created here on first use, under the source key, replacing any earlier location
                // for that key. LoadTimeSeries reads it back from there, so this step must come
                // before the load.
                if (!m_Model.ScenarioModel.HasScenarioVariable(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TimeSeriesSources))
                {
                    m_Model.ScenarioModel.AddScenarioVariable(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TimeSeriesSources, new CollectionData<TimeSeriesSourceKey, StringData>());
                }
                ((CollectionData<TimeSeriesSourceKey, StringData>)m_Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TimeSeriesSources)])[source_key] = source_location;
                // The response copies the request's subject and action; its code is set only after
                // the load attempt.
                response = new Message();
                response.Action = m.Action;
                response.Subject = m.Subject;

                /** Ensure that currently selected time series cached so we can remove unused time series **/
                Dictionary<Asset, TimeSeries.Key> s_list = new Dictionary<Asset, TimeSeries.Key>();
                // Keys are taken before loading because LoadTimeSeries builds fresh TimeSeries
                // objects; without this snapshot the assets would keep pointing at series that are
                // no longer in the collection.
                foreach(Asset aset in m_Model.AssetModel.SelectedAssets.Collection)
                {
                    s_list.Add(aset, new TimeSeries.Key(aset.TimeSeries.TimeSeriesModelID, aset.TimeSeries.Source));
                }
                if(m_Model.AssetModel.MarketPortfolioAsset != null)
                {
                    s_list.Add(m_Model.AssetModel.MarketPortfolioAsset, new TimeSeries.Key(m_Model.AssetModel.MarketPortfolioAsset.TimeSeries.TimeSeriesModelID, m_Model.AssetModel.MarketPortfolioAsset.TimeSeries.Source));
                }

                /** Attempt to load time series from source **/
                try
                {
                    // A failure is reported in the response as Error with the exception text. The
                    // reattachment below still runs, so assets whose series did not come back are
                    // destroyed.
                    LoadTimeSeries(source_key);
                    response.Code = TMessageResponseCode.Success;
                }
                catch (Exception e)
                {
                    response.Code = TMessageResponseCode.Error;
                    response.AddData(TMessageData.Message, e.Message);
                }

                /** Fetch models for currently selected assets.  If no time series available after reload, then remove asset **/
                foreach (KeyValuePair<Asset, TimeSeries.Key> kp in s_list)
                {
                    // Matched by model ID and source: an asset on series X from source S receives
                    // the new X object if X from S is still loaded.
                    if (TimeSeries.Contains(kp.Value))
                    {
                        kp.Key.TimeSeries = TimeSeries[kp.Value];
                    }
                    else
                    {
                        // If the asset being removed is the scenario's evaluation asset, the
                        // market portfolio reference is cleared before the asset is destroyed.
                        if (kp.Key.AssetModelID == (string)(StringData)m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.EvaluationAsset))
                        {
                            m_Model.AssetModel.MarketPortfolioAsset = null;
                        }
                        kp.Key.Destroy();
                    }
                }
                // Asks the analysis to publish again because asset series may have changed; this
                // runs whether or not the load succeeded.
                Message m1 = new Message() { Subject = TMessageSubject.Analysis, Action = TMessageAction.Publish };
                m_Model.ModelManagerMessageHandler(m1);
            }
            return response;
        }

        /* Responds to a message to export time series to file. */

        private Message MessageExportSelectedTimeSeries(Message m)
        {
            // Works on the incoming message itself and returns it as the response; the code is
            // reset to NotHandled first, so a message meant for another handler passes on with
            // that code.
            m.Code = TMessageResponseCode.NotHandled;
            if (m.Subject == TMessageSubject.View && m.Action == TMessageAction.Export && m.HasData(TMessageData.Object))
            {
                /** Export the currently selected time series.  Returns true if the export was successful **/
                string[] data = ExportedSelectedTimeSeries(m.GetData(TMessageData.Object).ToString());

                // An empty array means no series group matched a loaded browser, for example when
                // no browser is loaded for any source in use, and it is reported as Error.
                if (data != null && data.Length > 0)
                {
                    /** Returns the time series source db and time series ids **/
                    m.AddData(TMessageData.Data, data);

                    m.Code = TMessageResponseCode.Success;
                }
                else
                {
                    m.Code = TMessageResponseCode.Error;
                }
            }
            return m;
        }

        /* Responds to a message to return a list of time series given a filter */

        private Message MessageGetTimeSeriesList(Message m)
        {
            // Builds parallel lists with one entry per browser row, so index i in every list
            // describes the same series.
            Message response = Message.NotHandledMessage;

            // The cache is used only for the unfiltered request; a Factor request always reads the
            // browsers afresh and is never cached.
            bool cache_results = false;
            if (m.Subject == TMessageSubject.TimeSeries && m.Action == TMessageAction.Get)
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                /** Get attributes, filtered by factors only if requested **/
                List<object[]> atts = new List<object[]>(m_TimeSeries.Collection.Count);

                EnumData freq_enum;
                // Active frequency of the message's own scenario; only the Factor branch uses it
                // to filter rows.
                m_Model.ScenarioModel.ScenarioLookup(m.ScenarioID, TScenarioParameterID.ActiveFrequency, out freq_enum);
                TFrequency freq = (TFrequency)freq_enum.Value.Value;

                TBrowserAttribute? attKey = null;
                object attValue = null;
                bool includeFactors = false;
                // A Type equal to "Factor" makes the browsers return only rows whose AssetClass is
                // Factor.
                if (m.HasData(TMessageData.Type) && m.GetData(TMessageData.Type).ToString().CompareTo("Factor") == 0)
                {
                    attKey = TBrowserAttribute.AssetClass;
                    attValue = "Factor";
                    includeFactors = true;
                }
                else
                {
                    cache_results = m_CachedMessageGetTimeSeriesList != null;
                }

                if (!cache_results)
                {
                    foreach (ITimeSeriesBrowser browser in m_TimeSeriesBrowsers.Values)
                    {
                        browser.GetAttributes();
                        // Column order here fixes the row indexes read below: 0 long name, 1
                        // descriptive name, 2 model ID, 3 start, 4 end, 5 category, 6 source, 7
                        // frequency, 8 country.
                        List<object[]> atts_loop = browser.GetAttributeValuesByColumn(new IBrowserAttribute[] { new BrowserAttribute(TBrowserAttribute.SeriesName), new BrowserAttribute(TBrowserAttribute.SeriesShortName),
                                                                                                                new BrowserAttribute(TBrowserAttribute.AssetClass), new BrowserAttribute(TBrowserAttribute.FirstTime),
                                                                                                                new BrowserAttribute(TBrowserAttribute.LastTime), new BrowserAttribute(TBrowserAttribute.SeriesShortName),
                                                                                                                new BrowserAttribute(TBrowserAttribute.Source), new BrowserAttribute(TBrowserAttribute.Frequency),
                                                                                                                new BrowserAttribute(TBrowserAttribute.Country)}, attKey, attValue);
                        atts.AddRange(atts_loop);
                    }
                    List<string> longNames = new List<string>(atts.Count);
                    List<string> descriptiveNames = new List<string>(atts.Count);
                    List<string> modelIDs = new List<string>(atts.Count);
                    List<DateTime> startDates = new List<DateTime>(atts.Count);
                    List<DateTime> endDates = new List<DateTime>(atts.Count);
                    List<string> categories = new List<string>(atts.Count);
                    List<string> countries = new List<string>(atts.Count);
                    List<TTimeSeriesSource> sources = new List<TTimeSeriesSource>(atts.Count);
                    List<TFrequency> freqs = new List<TFrequency>(atts.Count);
                    if (includeFactors)
                    {
                        // Keeps only rows at the active frequency; with Monthly active, a factor
                        // row reported as Daily is skipped. The unfiltered branch below keeps rows
                        // of every frequency.
                        for (int row = 0; row < atts.Count; row++)
                        {
                            if ((TFrequency)atts[row][7] == freq)
                            {
                                longNames.Add((string)atts[row][0]);
                                descriptiveNames.Add((string)atts[row][1]);
                                modelIDs.Add((string)atts[row][2]);
                                startDates.Add((DateTime)atts[row][3]);
                                endDates.Add((DateTime)atts[row][4]);
                                categories.Add((string)atts[row][5]);
                                sources.Add((TTimeSeriesSource)atts[row][6]);
                                freqs.Add((TFrequency)atts[row][7]);
                                countries.Add((string)atts[row][8]);
                            }
                        }
                    }
                    else
                    {
                        for (int row = 0; row < atts.Count; row++)
                        {
                            longNames.Add((string)atts[row][0]);
                            descriptiveNames.Add((string)atts[row][1]);
                            modelIDs.Add((string)atts[row][2]);
                            startDates.Add((DateTime)atts[row][3]);
                            endDates.Add((DateTime)atts[row][4]);
                            categories.Add((string)atts[row][5]);
                            sources.Add((TTimeSeriesSource)atts[row][6]);
                            freqs.Add((TFrequency)atts[row][7]);
                            countries.Add((string)atts[row][8]);
                        }
                    }
                    // Most lists are stored under two keys so both sets of readers find them; long
                    // names go under three keys, and categories and countries under one each.
                    response = Message.GenericSuccessMessage(m);
                    response.AddData(TMessageData.TimeSeriesLongNames, longNames);
                    response.AddData(TMessageData.Name, longNames);
                    response.AddData(TMessageData.Object, categories);
                    response.AddData(TMessageData.TIME_SERIES_SOURCE, sources);
                    response.AddData(TMessageData.Value, descriptiveNames);
                    response.AddData(TMessageData.TimeSeriesModelIDs, modelIDs);
                    response.AddData(TMessageData.StartDate, startDates);
                    response.AddData(TMessageData.EndDate, endDates);
                    response.AddData(TMessageData.Frequency, freqs);
                    // The same lists under the keys the views' TimeSeriesMessage reads them by.
                    response.AddData(TMessageData.AssetID, longNames);
                    response.AddData(TMessageData.Data, descriptiveNames);
                    response.AddData(TMessageData.Data2, countries);
                    response.AddData(TMessageData.Data3, modelIDs);
                    response.AddData(TMessageData.Data4, startDates);
                    response.AddData(TMessageData.Data5, endDates);
                    response.AddData(TMessageData.Data6, freqs);
                    response.AddData(TMessageData.Source, sources);


                    // cache the unfiltered response
                    TBrowserAttribute? attKey2 = attKey;
                    // Only an unfiltered response is kept, since a Factor response holds a subset
                    // of the rows.
                    if (!attKey2.HasValue)
                    {
                        m_CachedMessageGetTimeSeriesList = response;
                    }

                    sw.Stop();
                    long ms = sw.ElapsedMilliseconds;
                }
                else
                {
                    // Builds a new response for this request but fills it key by key from the
                    // cached message, so the keys here must match the ones written above.
                    response = Message.GenericSuccessMessage(m);
                    response.AddData(TMessageData.TimeSeriesLongNames, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.TimeSeriesLongNames));
                    response.AddData(TMessageData.Name, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.Name));
                    response.AddData(TMessageData.Object, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.Object));
                    response.AddData(TMessageData.TIME_SERIES_SOURCE, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.TIME_SERIES_SOURCE));
                    response.AddData(TMessageData.Value, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.Value));
                    response.AddData(TMessageData.TimeSeriesModelIDs, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.TimeSeriesModelIDs));
                    response.AddData(TMessageData.StartDate, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.StartDate));
                    response.AddData(TMessageData.EndDate, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.EndDate));
                    response.AddData(TMessageData.Frequency, m_CachedMessageGetTimeSeriesList.GetData(TMessageData.Frequency));
                    foreach (TMessageData typedKey in new[] { TMessageData.AssetID, TMessageData.Data, TMessageData.Data2, TMessageData.Data3, TMessageData.Data4, TMessageData.Data5, TMessageData.Data6, TMessageData.Source })
                        response.AddData(typedKey, m_CachedMessageGetTimeSeriesList.GetData(typedKey));
                }
            }

            return response;
        }

        /// <summary>
        /// Reuses the incoming message as its response, replacing the key list in Object with the
        /// keys that need loading. A key counts as missing when no series has it or its series
        /// lacks the requested frequency: asking Monthly for keys A and B, where A is loaded with
        /// Monthly and B is not loaded, leaves [B].
        /// </summary>
        private Message MessageCheckTimeSeriesExist(Message m)
        {
            m.Code = TMessageResponseCode.NotHandled;
            if (m.Subject == TMessageSubject.View && m.Action == TMessageAction.OverwriteCheck)
            {
                List<TimeSeries.Key> tsKeys = (List<TimeSeries.Key>)m.GetData(TMessageData.Object);
                TFrequency freq = (TFrequency)m.GetData(TMessageData.Value);
                List<TimeSeries.Key> notExisting = new List<TimeSeries.Key>();

                foreach (TimeSeries.Key tsKey in tsKeys)
                {
                    if (!this.TimeSeries.Contains(tsKey) || !this.TimeSeries[tsKey].AvaiableFrequencies.Contains(freq))
                    {
                        // ok time series isn't in our model already, or in our model but it doesn't have the time series we need.
                        notExisting.Add(tsKey);
                    }
                }

                m.SetData(TMessageData.Object, notExisting);
                m.Code = TMessageResponseCode.Success;
            }
            return m;
        }

        /* Responds to a message asking, before a new location of a source is loaded, which series of the selected assets from that
         * source the file there lacks (all of them when there is no file).  A file that cannot be read is refused with its reason. */

        private Message MessageCheckTimeSeriesInLocation(Message m)
        {
            // Returns early with RejectedFailure when reading the file throws. File.Exists returns
            // false for a missing, null or empty path, which leaves the name set empty.
            Message response = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.MSIDataRetrieval && m.Action == TMessageAction.SetupDataRetrieval)
            {
                TTimeSeriesSource source = (TTimeSeriesSource)m.GetData(TMessageData.TIME_SERIES_SOURCE);
                string path = (string)m.GetData(TMessageData.DatabasePath);
                HashSet<string> names = new HashSet<string>();
                try
                {
                    if (File.Exists(path))
                    {
                        TimeSeriesUT.TSDocument doc = new TimeSeriesUT.TSDocument();
                        doc.ReadXml(path);
                        // Names come from each series' SeriesName and are compared below against
                        // the assets' model IDs.
                        names.UnionWith(doc.Series.Select(series => series.SeriesName));
                    }
                }
                catch (Exception e)
                {
                    response = new Message(m) { Code = TMessageResponseCode.RejectedFailure };
                    response.AddData(TMessageData.DescriptionString, e.Message);
                    return response;
                }
                response = Message.GenericSuccessMessage(m);
                // Only selected assets are checked, not the market portfolio asset. With selected
                // series X and Y from this source and a file listing only X, the result holds the
                // key for Y.
                response.AddData(TMessageData.TIME_SERIES_KEYS, m_Model.AssetModel.SelectedAssets.Collection
                    .Where(asset => asset.TimeSeries.Source == source && !names.Contains(asset.TimeSeries.TimeSeriesModelID))
                    .Select(asset => new TimeSeries.Key(asset.TimeSeries.TimeSeriesModelID, source)).ToList());
            }
            return response;
        }
        #endregion

        /** Exports the currently selected time series to file **/
        
        public string[] ExportedSelectedTimeSeries(string destination)
        {
            // Collects one "Source|SourceType" entry for each browser that exported, so a source
            // loaded through two browser types gives two entries.
            List<string> exportedTS = new List<string>();

            TFrequency freq;
            EnumData freq_data;
            // Every series is exported at the primary scenario's active frequency; each asset's
            // data is read with Data[freq].
            m_Model.ScenarioModel.GetActiveFrequency(ObjectModelData.PrimaryScenarioID, out freq_data, out freq);

            List<Asset> assets_list = new List<Asset>();
            // Selected assets come sorted, and the market portfolio asset is appended last.
            assets_list.AddRange(m_Model.AssetModel.SelectedAssets.GetSortedList());
            if (m_Model.AssetModel.MarketPortfolioAsset != null)
            {
                assets_list.Add(m_Model.AssetModel.MarketPortfolioAsset);
            }
            Asset[] assets = assets_list.ToArray();

            // Groups series data by source so that each source's browsers get one export call with
            // all of that source's series.
            Dictionary<TTimeSeriesSource, List<ITimeSeriesData>> ts_list = new Dictionary<TTimeSeriesSource, List<ITimeSeriesData>>();
            for (int i = 0; i < assets.Count(); i++)
            {
                List<ITimeSeriesData> ts;
                if (!ts_list.ContainsKey(assets[i].TimeSeries.Source))
                {
                    ts = new List<ITimeSeriesData>();
                    ts_list[assets[i].TimeSeries.Source] = ts;
                }
                else
                {
                    ts = ts_list[assets[i].TimeSeries.Source];
                }
                ts.Add(assets[i].TimeSeries.Data[freq]);
            }

            // This series is looked up only under the Weldatra source, whatever source the
            // scenario series really came from.
            TTimeSeriesSource export_source = TTimeSeriesSource.Weldatra;
            StringData rfr_name;
            m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TimeSeriesModelID, out rfr_name);
            TimeSeries rfr_ts = m_Model.TimeSeriesModel.TimeSeries[new TimeSeries.Key((string)rfr_name, export_source)];

            // Adds the series to the Weldatra group, creating the group if needed.
            if(rfr_ts != null)
            {
                List<ITimeSeriesData> ts;
                if (!ts_list.ContainsKey(export_source))
                {
                    ts = new List<ITimeSeriesData>();
                    ts_list[export_source] = ts;
                }
                else
                {
                    ts = ts_list[export_source];
                }
                ts.Add(rfr_ts.Data[freq]);
            }

            // Custom assumptions are read from the primary scenario as a collection of strings.
            CollectionData<LongKey, StringData> customAssets = (CollectionData<LongKey, StringData>)m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.CustomAssumptions);

            foreach (StringData sd in customAssets.Collection)
            {
                // Each custom assumption is split on "^^" as name then source, e.g. "X^^Weldatra"
                // gives name "X" and source Weldatra. An entry without "^^" has no second part and
                // fails at data[1].
                string[] data = sd.Value.Split(new string[]{"^^", }, StringSplitOptions.None);

                TTimeSeriesSource src;
                // If the second part does not parse as a source, the entry is skipped. A parsed
                // source gets a group even when its series is not loaded.
                if (Enum.TryParse(data[1], out src))
                {
                    List<ITimeSeriesData> ts;
                    if (!ts_list.ContainsKey(src))
                    {
                        ts = new List<ITimeSeriesData>();
                        ts_list[src] = ts;
                    }
                    else
                    {
                        ts = ts_list[src];
                    }

                    if (m_TimeSeries.Contains(new TimeSeries.Key(data[0], src)))
                    {
                        // Skips data already in the group, so a custom series that is also a
                        // selected asset's series at this frequency is written once.
                        if (!ts.Contains(m_TimeSeries[new TimeSeries.Key(data[0], src)].Data[freq]))
                        {
                            ts.Add(m_TimeSeries[new TimeSeries.Key(data[0], src)].Data[freq]);
                        }
                    }
                }
            }

            var tsbrowsers_key = this.TimeSeriesBrowsers.Keys;
            // Each group is exported by every browser whose key has the same source, to a path
            // made of the destination, a backslash and the source name; destination D:\out and
            // source Weldatra give D:\out\Weldatra. A group whose source has no browser is left
            // out.
            foreach (KeyValuePair<TTimeSeriesSource, List<ITimeSeriesData>> pair in ts_list)
            {
                foreach (var key in tsbrowsers_key)
                {
                    if (key.m_Source == pair.Key)
                    {
                        m_TimeSeriesBrowsers[key].ExportSelectTimeSeries(destination + "\\" + pair.Key.ToString(), pair.Value.ToArray());
                        exportedTS.Add(key.m_Source.ToString() + "|" + key.m_SourceType.ToString());
                    }
                }
            }
            
            return exportedTS.ToArray();
        }

        /** Functions to load time series from various sources **/

        public void LoadTimeSeries(TimeSeriesSourceKey source)
        {
            // Throws when the scenario has no source collection. A source key that is not in the
            // collection returns without touching the browsers or the series.
            CollectionData<TimeSeriesSourceKey, StringData> ts = null;
            Message m = m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TimeSeriesSources, out ts);

            if(!m.Successful)
            {
                throw new Exception("The provided time series source location was not present in the dictionary");
            }

            if(ts.Contains(source))
            {
                string source_location = ts[source].Value;

                //## The source location for a File source is of the form: <source_location_1>|<source_location_2>.  source_location_1 is the
                // location of the database, and source_location_2 is the location of the files.  <source_location_2> can be empty string,
                // but <source_location_1> must be present if the source exists.
                switch (source.m_SourceType)
                {
                    // A SQLite browser is always created and stored, replacing any earlier one for
                    // this key.
                    case TTimeSeriesSourceType.SQLite:
                        m_TimeSeriesBrowsers[source] = new SQLDatabaseBrowser(source_location, source.m_Source);
                        break;
                    case TTimeSeriesSourceType.XML:
                        // Part one is the database file and part two the files location. If the
                        // database file does not exist, the browser for this key is removed, so
                        // its series drop out in the rebuild below.
                        string[] locations = source_location.Split("|".ToCharArray());
                        if (File.Exists(locations[0]))
                        {
                            XMLDatabaseBrowser db_browser = new XMLDatabaseBrowser(source.m_Source);
                            db_browser.LoadXML(locations[1], locations[0]);
                            if (!m_TimeSeriesBrowsers.ContainsKey(source))
                            {
                                m_TimeSeriesBrowsers.Add(source, db_browser);
                            }
                            else
                            {
                                m_TimeSeriesBrowsers[source] = db_browser;
                            }
                        }
                        else
                        {
                            if (m_TimeSeriesBrowsers.ContainsKey(source))
                            {
                                m_TimeSeriesBrowsers.Remove(source);
                            }
                        }
                        break;
                }

                // Collection updates are paused across the clear and refill so the rebuild lands
                // as one change; ResumeUpdating at the end must be reached to restore them.
                m_TimeSeries.PauseUpdating();

                // reload the browser
                m_TimeSeries.Clear();

                // Rebuilds from every registered browser, not only the one just loaded, because
                // the collection was emptied.
                foreach (KeyValuePair<TimeSeriesSourceKey, ITimeSeriesBrowser> kp2 in m_TimeSeriesBrowsers)
                {
                    ITimeSeriesBrowser browser = kp2.Value;

                    IBrowserAttribute[] attributes = browser.GetAttributes();

                    // Fixed slots hold name (0), frequency (1), asset class (2) and short name
                    // (3), and the row values below are read by these indexes. A browser lacking
                    // one of these attributes leaves its slot null.
                    IBrowserAttribute[] attributesToGet = new IBrowserAttribute[4];
                    for (int i = 0; i < attributes.Length; i++)
                    {
                        switch (attributes[i].GetAttributeNameEnum())
                        {
                            case TBrowserAttribute.SeriesName: attributesToGet[0] = attributes[i]; break;
                            case TBrowserAttribute.Frequency: attributesToGet[1] = attributes[i]; break;
                            case TBrowserAttribute.AssetClass: attributesToGet[2] = attributes[i]; break;
                            case TBrowserAttribute.SeriesShortName: attributesToGet[3] = attributes[i]; break;
                            default: break;
                        }
                    }

                    List<object[]> attributeValuesFlat = browser.GetAttributeValuesByColumn(attributesToGet);

                    for (int i = 0; i < attributeValuesFlat.Count; i++)
                    {
                        // A series offered at several frequencies arrives as several rows. The
                        // first row creates the TimeSeries and later rows only add their
                        // frequency, so rows for X Daily and then X Monthly give one series with
                        // both.
                        ITimeSeriesData data = browser.GetITimeSeriesData((string)attributeValuesFlat[i][0], (TFrequency)attributeValuesFlat[i][1]);
                        // The key uses the DatabaseID from the data's metadata and the browser's
                        // source, not the name column.
                        TimeSeries.Key tsKey = new TimeSeries.Key((string)data.GetMetadata()[TTimeSeriesMetadata.DatabaseID], kp2.Key.m_Source);


                        if (m_TimeSeries.Contains(tsKey))
                        {
                            m_TimeSeries[tsKey].SetData((TFrequency)data.GetMetadata()[TTimeSeriesMetadata.Frequency], data);
                        }
                        else
                        {
                            m_TimeSeries.Add(tsKey, new TimeSeries(kp2.Key.m_Source, (string)data.GetMetadata()[TTimeSeriesMetadata.DatabaseID]), false);
                            m_TimeSeries[tsKey].SetData((TFrequency)data.GetMetadata()[TTimeSeriesMetadata.Frequency], data);
                            TAssetClasses aClass = TAssetClasses.Loads;

                            try
                            {
                                // Spaces are removed before parsing, so "Real Estate" would match
                                // a member named RealEstate; a parse failure, or a null value
                                // throwing on Replace, falls back to Loads.
                                aClass = (TAssetClasses)Enum.Parse(typeof(TAssetClasses), ((string)attributeValuesFlat[i][2]).Replace(" ", ""));
                            }
                            catch
                            {
                                aClass = TAssetClasses.Loads;
                            }

                            m_TimeSeries[tsKey].AssetClass = aClass;

                            // The display name is taken from the short-name column.
                            m_TimeSeries[tsKey].TimeSeriesDatabaseDisplayName = (string)attributeValuesFlat[i][3];
                        }
                    }
                }

                m_TimeSeries.ResumeUpdating();
            }
        }

        /** Called by the message module to create a new time series asset.  This creates a new asset that uses the specified time series, and returns this
         * asset to the message handler, which adds it to the model. **/

        public Asset SelectTimeSeriesAsAsset(TimeSeries.Key timeSeriesKey)
        {
            // The indexer lookup happens here, and the Asset is built around the stored series
            // object.
            return new Asset(m_TimeSeries[timeSeriesKey]);
        }

        /// <summary>
        /// Passes the key on to the series collection's own SetKey.
        /// </summary>
        public void SetKey(string key)
        {
            m_TimeSeries.SetKey(key);
        }

        /// <summary>
        /// Asks every loaded series to write itself to model output, passing 0 each time.
        /// </summary>
        public void OutputModel()
        {
            foreach(TimeSeries ts in m_TimeSeries.Dictionary.Values)
            {
                ts.OutputToModelOutput(0);
            }
        }

        #region Accessors/Mutators

        /// <summary>
        /// Returns the live collection; the handlers and export read and index it directly.
        /// </summary>
        public CollectionData<TimeSeries.Key, TimeSeries> TimeSeries
        {
            get { return m_TimeSeries; }
        }

        /// <summary>
        /// Returns the live dictionary, so changes made through it are seen by list requests,
        /// reloads and export.
        /// </summary>
        public Dictionary<TimeSeriesSourceKey, ITimeSeriesBrowser> TimeSeriesBrowsers
        {
            get { return m_TimeSeriesBrowsers; }
        }

        public Dictionary<TimeSeriesSourceKey, ITimeSeriesBrowser>.KeyCollection TimeSeriesBrowsersKeys
        {
            get { return m_TimeSeriesBrowsers.Keys; }
        }
        #endregion
    }
}
