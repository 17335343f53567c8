/*
 * Loads time series files into the session and turns user selections into asset create, clear and
 * date messages sent through the ViewController message handlers. InitiateLoadAvailableTimeSeries
 * reads the DeploymentMode app setting and calls LoadTimeSeries once per source. LoadTimeSeries
 * builds a load message, waits for the reply and shows an alert when the reply reports an analysis
 * error. The selection methods send one message per asset ID, and RemoveMultipleAssets detaches
 * the main window's asset observer during bulk clears. Derived classes read the two
 * TimeSeriesDataSet fields through GetTimeSeriesRows and the accessors, and the selected-assets
 * set is created on first read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using System.Linq;

using BelteTroTypes;
using SoldaNor;
using WPA30Session;
using WPA30Messaging;
using Message = WPA30Messaging.Message;
using EvdeNor.Datasets;
using log4net;

namespace EvdeNor
{
    public class SelectAssetsViewController : ViewController
    {
        private static readonly log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(SelectAssetsViewController));

        /// <summary>
        /// Source table for GetTimeSeriesRows. It stays null until InitializeTimeSeriesDataSet or
        /// the TimeSeriesDataSet setter assigns it.
        /// </summary>
        private TimeSeriesDataSet m_TimeSeriesDataSet;
        /// <summary>
        /// Created on the first read of SelectedAssetsDataSet, so that accessor never returns null.
        /// </summary>
        private TimeSeriesDataSet m_SelectedAssetsDataSet;
        string m_timeSeriesXmlValidationErrors;

        public SelectAssetsViewController(Session session) : base(session)
        {
        }

        #region initializing methods
        /// <summary>
        /// Creates the dataset only when none exists, so a second call keeps the rows already
        /// loaded or a set assigned through the setter.
        /// </summary>
        protected void InitializeTimeSeriesDataSet()
        {
            if (m_TimeSeriesDataSet == null)
            {
                m_TimeSeriesDataSet = new TimeSeriesDataSet();
            }
        }

        private void InitializeSelectedAssetsDataSet()
        {
            if (m_SelectedAssetsDataSet == null)
            {
                m_SelectedAssetsDataSet = new TimeSeriesDataSet();
            }
        }

        #endregion

        #region data loading methods
        /// <summary>
        /// Desktop mode loads four sources in order: monthly, quarterly, then the two from Options,
        /// each from a path held in the system preferences. WebService mode loads only the monthly
        /// source, from a fixed file. Any other DeploymentMode value loads nothing.
        /// </summary>
        public void InitiateLoadAvailableTimeSeries()
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat("Entering: {0}.InitiateLoadAvailableTimeSeries(this = {{{1}}})",
                    this.GetType().Name, this);
            }

            if (ConfigurationManager.AppSettings["DeploymentMode"].Equals("Desktop"))
            {
                string monthlyPath = (string)Session.Preferences.GetSystemPreference(
                    UserPreferences.TSystemPreferences.ModeledReturnDefaultMonthlyPath);
                string quarterlyPath = (string)Session.Preferences.GetSystemPreference(
                    UserPreferences.TSystemPreferences.ModeledReturnDefaultQuarterlyPath);
                LoadTimeSeries(TTimeSeriesSource.AvailableMonthlyVelveno,
                    TTimeSeriesSourceType.XML, monthlyPath);
                LoadTimeSeries(TTimeSeriesSource.AvailableQuarterlyVelveno,
                    TTimeSeriesSourceType.XML, quarterlyPath);
                // Then the series files the Options name: the Zenrifen and the custom location.
                LoadTimeSeries(TTimeSeriesSource.Zenrifen, TTimeSeriesSourceType.XML,
                    (string)Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.ZenrifenTimeSeriesLocation));
                LoadTimeSeries(TTimeSeriesSource.Custom, TTimeSeriesSourceType.XML,
                    (string)Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.CustomTimeSeriesLocation));
            }
            else if (ConfigurationManager.AppSettings["DeploymentMode"].Equals("WebService"))
            {
                // The path is built by string concatenation, not Path.Combine, so
                // App_Data\tsdocument.xml is appended directly to BaseDirectory with no separator
                // added.
                LoadTimeSeries(TTimeSeriesSource.AvailableMonthlyVelveno,
                    TTimeSeriesSourceType.XML,
                    System.AppDomain.CurrentDomain.BaseDirectory + @"App_Data\tsdocument.xml");
            }
        }

        public void LoadTimeSeries(TTimeSeriesSource source, TTimeSeriesSourceType type, string tsPath)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.LoadTimeSeries(this = {{{1}}}, {{{2}}}, {{{3}}}, \"{4}\")",
                    this.GetType().Name, this, source, type, tsPath);
            }

            // Only XML datasets and ExpectedReturn are handled; any other source type does
            // nothing. Datasets go through a synchronous round trip so schema errors can be
            // reported here.
            if (type == TTimeSeriesSourceType.XML)
            {
                Message msg = new Message();
                msg.Action = TMessageAction.Load;
                msg.Subject = TMessageSubject.TimeSeriesModel;

                // The schema location follows the same mode split: DataFiles under the base
                // directory for Desktop, and App_Data for every other mode.
                string xsdPath;
                if (ConfigurationManager.AppSettings["DeploymentMode"].Equals("Desktop"))
                {
                    xsdPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DataFiles", "tsdocument.xsd");
                }
                else
                {
                    xsdPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "App_Data", "tsdocument.xsd");
                }

                msg.AddData(TMessageData.Object, source);
                msg.AddData(TMessageData.TIME_SERIES_SOURCE, type);
                // The data path and the schema path travel as one value joined by a pipe, for
                // example monthly.xml|...\DataFiles\tsdocument.xsd.
                msg.AddData(TMessageData.Value, tsPath + "|" + xsdPath);
                // The reply replaces msg, so the code checks below read the handler's response
                // rather than the request.
                msg = HandleMessageSynchronous(msg);
                // Only AnalysisError raises an alert, and every other code returns silently. The
                // alert text is the schema validation message when the reply carries one.
                if (msg.Code == TMessageResponseCode.AnalysisError)
                {
                    if (msg.HasData(TMessageData.XmlSchemaValidationErrorMessage))
                    {
                        m_Session.AlertCustomHandler(
                            (string)msg.GetData(TMessageData.XmlSchemaValidationErrorMessage),
                            "Error Loading Time Series",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        m_Session.AlertCustomHandler("No error information provided", "Error Loading Time Series",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else if (type == TTimeSeriesSourceType.ExpectedReturn)
            {
                // Sent without waiting, so no error is reported here. The keys differ from the XML
                // branch: the source goes under SeriesSource, and TIME_SERIES_SOURCE holds the
                // path instead of the type.
                Message msg = new Message();
                msg.Action = TMessageAction.TQuery;
                msg.Subject = TMessageSubject.TimeSeriesDataSource;
                msg.AddData(TMessageData.SeriesSource, source);
                msg.AddData(TMessageData.TimeSeriesSourceType, type);
                msg.AddData(TMessageData.TIME_SERIES_SOURCE, tsPath);
                HandleMessage(msg);
            }
        }
        #endregion

        /// <summary>
        /// Sets the frequency of the modeled returns to monthly or quarterly
        /// </summary>
        /// <param name="frequency">string containing either 'monthly' or 'quarterly'</param>
        public void SetActiveFrequency(string frequency)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SetActiveFrequency(this = {{{1}}}, \"{2}\")",
                    this.GetType().Name, this, frequency);
            }

            // Enum.Parse is case-sensitive here and throws ArgumentException when frequency names
            // no TFrequency member. The parsed member is sent as an int together with its enum
            // type.
            this.SetScenarioVariable(
                TScenarioParameterID.ActiveFrequency,
                TGUIElementID.RadarChartFrequencyButtonGroup,
                typeof(TFrequency),
                (int)Enum.Parse(typeof(TFrequency), frequency),
                TScenarioID.Default);
        }


        /// <summary>
        /// Pairs timeSeriesIDs[i] with sources[i] for every ID but the last, then pairs the last ID
        /// with the last entry of sources. An empty ID list sends nothing. Unlike
        /// RemoveMultipleAssets, the asset observer stays attached throughout.
        /// </summary>
        public void SelectMultipleAssets(System.Collections.Generic.List<string> timeSeriesIDs, System.Collections.Generic.List<string> sources)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SelectMultipleAssets(this = {{{1}}}, {{{2}}}, {{{3}}})",
                    this.GetType().Name, this, timeSeriesIDs, sources);
            }

            if (timeSeriesIDs.Count > 0)
            {
                if (timeSeriesIDs.Count > 1)
                {
                    for (int i = 0; i < timeSeriesIDs.Count - 1; i++)
                    {
                        CreateAsset(timeSeriesIDs[i], sources[i]);
                    }
                }
                CreateAsset(timeSeriesIDs[timeSeriesIDs.Count - 1], sources[sources.Count - 1]);
            }
        }

        public void RemoveMultipleAssets(System.Collections.Generic.List<string> timeSeriesIDs)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.RemoveMultipleAssets(this = {{{1}}}, {{{2}}})",
                    this.GetType().Name, this, timeSeriesIDs);
            }

            if (timeSeriesIDs.Count > 0)
            {
                if (timeSeriesIDs.Count > 1)
                {
                    // For two or more IDs, every ID but the last is cleared while the main
                    // window's Assets observer is detached, and the observer is reattached before
                    // the final ClearAsset. With IDs a, b, c: a and b are cleared while detached,
                    // and c is cleared while attached.
                    RemoveExternalObserver((int)TGUIElementID.MainWindow, TExternalObserverObject.Assets);
                    for (int i = 0; i < timeSeriesIDs.Count - 1; i++)
                    {
                        ClearAsset(timeSeriesIDs[i]);
                    }
                    SetExternalObserver((int)TGUIElementID.MainWindow, TExternalObserverObject.Assets);
                }
                ClearAsset(timeSeriesIDs[timeSeriesIDs.Count - 1]);
            }
        }

        /// <summary>
        /// Remove asset from collection
        /// </summary>
        /// <param name="assetId">the asset assetId</param>
        public void ClearAsset(string assetId)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.ClearAsset(this = {{{1}}}, \"{2}\")",
                    this.GetType().Name, this, assetId);
            }

            // Each call sends a separate Clear message naming one asset, with the main window as
            // callback target. It goes through HandleMessage, so no reply is read here.
            AssetsMessage am = new AssetsMessage();
            am.Action = TMessageAction.Clear;
            am.AssetNames.Add(assetId);
            am.CallbackID = TGUIElementID.MainWindow;
            this.HandleMessage(am);
        }

        /// <summary>
        /// Get Time Series for asset name and source
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="source">source</param>
        /// <returns>TimeSeries Rows</returns>
        protected IEnumerable<DataRow> GetTimeSeriesRows(string name, string source)
        {
            // Filters lazily: rows are tested only when the result is enumerated, but
            // m_TimeSeriesDataSet is read at call time, so it must already be set. Field<string>
            // yields null for DBNull, so rows with an empty name or source match only a null
            // argument.
            return m_TimeSeriesDataSet.TimeSeries.Cast<DataRow>().Where(
                row => row.Field<string>(
                    m_TimeSeriesDataSet.TimeSeries.SeriesNameColumn.ColumnName.ToString() ) == name && 
                       row.Field<string>(
                           m_TimeSeriesDataSet.TimeSeries.SourceColumn.ColumnName ) == source);
        }

        /// <summary>
        /// Sets the dates to the maximum common dates between user-selcted
        /// assets
        /// </summary>
        protected void SetDatesToMaximum()
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SetDatesToMaximum(this = {{{1}}})",
                    this.GetType().Name, this);
            }

            // The message holds only a subject and an action; whichever handler takes it works out
            // the common date range, and no reply is read here.
            Message msg = new Message();
            msg.Subject = TMessageSubject.SetDatesToMaximum;
            msg.Action = TMessageAction.Set;
            this.HandleMessage(msg);
        }

        #region accessors
        /// <summary>
        /// Unlike SelectedAssetsDataSet, this getter creates nothing and can return null.
        /// </summary>
        protected TimeSeriesDataSet TimeSeriesDataSet
        {
            get { return m_TimeSeriesDataSet; }
            set { m_TimeSeriesDataSet = value; }
        }

        protected TimeSeriesDataSet SelectedAssetsDataSet
        {
            get { InitializeSelectedAssetsDataSet(); return m_SelectedAssetsDataSet; }
        }
        
        #endregion
    }
}
