/*
 * Keeps a local picture of per-asset risk estimates and of per-risk-type correlation tables, and
 * sends the messages that fetch or change risk settings through the inherited HandleMessage and
 * SetScenarioVariable calls. InitializeRiskDataSet and InitializeCorrelationsDataSet must run
 * first: the methods that loop over assets skip work while the risk set is null, while the
 * correlation and risk-type methods dereference the sets with no check. Views columns are managed
 * by rebuilding the whole label or visibility collection from the RiskTypes rows and overriding
 * one entry. The correlation copy, reset and correct methods all end by sending a table flattened
 * by SetCorrelationViews.
 */
namespace EvdeNor
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraVerticalGrid.Utils;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using WPA30Messaging;
using Message = WPA30Messaging.Message;
    using BelteTroTypes;
    using WPA30Session;
    using EvdeNor.Datasets;

    public class RiskViewController : ViewController
    {
        /// <summary>
        /// One logger shared by every instance; each public entry point writes to it only when
        /// debug logging is on, so building the format arguments costs nothing otherwise.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(RiskViewController));

        /// <summary>
        /// Null until InitializeRiskDataSet runs; AssetRisk holds one row per asset plus one double
        /// column per risk type, and RiskTypes holds one row per risk type keyed by its enum text.
        /// </summary>
        private RiskDataSet m_RiskDataSet;
        /// <summary>
        /// Null until InitializeCorrelationsDataSet runs; holds one table per risk type, named by
        /// the enum text, which SetCorrelationViews and CopyCorrelationsTable look up by name.
        /// </summary>
        private CorrelationsDataSet m_CorrelationsDataSet;
        /// <summary>
        /// Read to decide whether a views column is active (reset and correct) and whether hiding a
        /// column must also switch the active risk type; this class never assigns it.
        /// </summary>
        protected TAssetRiskEstimates m_activeRiskType;

        /// <summary>
        /// Chooses the fallback risk type when the active views column is hidden: HistoricAfterTax
        /// when true, Historic otherwise.
        /// </summary>
        protected bool m_UseAfterTax;

        public RiskViewController(Session session)
            : base(session)
        {
        }

        protected void RegisterToMonitorExternalObserverForAllAssets(TGUIElementID id, TExternalObserverObject externalObject)
        {
            // Before the risk set exists there are no assets, so nothing is registered.
            if (m_RiskDataSet != null)
            {
                foreach (RiskDataSet.AssetRiskRow asset in m_RiskDataSet.AssetRisk.Rows)
                {
                    RegisterToMonitorExternalAssetObserver(asset.SeriesName, id, externalObject);
                }
            }
        }

        /// <summary>
        /// send a message to download the correlations for the given risk type.
        /// </summary>
        protected void GetCorrelations(TAssetRiskEstimates riskType, TGUIElementID callbackID)
        {
            CorrelationMessage msg = new CorrelationMessage();
            msg.Action = TMessageAction.Get;
            msg.RiskType = riskType;
            msg.CallbackID = callbackID;
            HandleMessage(msg);
        }

        /// <summary>
        /// send messages to download the risk estimates of every risk type.
        /// </summary>
        protected void GetAllRiskEstimates(TGUIElementID id)
        {
            foreach (TAssetRiskEstimates riskType in Enum.GetValues(typeof(TAssetRiskEstimates)))
            {
                GetRiskEstimates(riskType, id);
            }
        }

        protected void GetRiskEstimates(TAssetRiskEstimates riskType, TGUIElementID id)
        {
            if (m_RiskDataSet != null)
            {
                foreach (RiskDataSet.AssetRiskRow asset in m_RiskDataSet.AssetRisk.Rows)
                {
                    // Reads the series name through the column's name, which gives the same value
                    // as asset.SeriesName; one request goes out per asset, so 5 assets give 5
                    // requests for this risk type.
                    GetRiskEstimate((string)asset[m_RiskDataSet.AssetRisk.SeriesNameColumn.ColumnName], riskType, id);
                }
            }
        }

        /// <summary>
        /// send a message to download the decay data for the half-life label
        /// </summary>
        protected void GetDecayHalfLifeLabelData()
        {
            BundledMessage msg = new BundledMessage();
            msg.Subject = TMessageSubject.BundledMessages;
            msg.Action = TMessageAction.Get;
            msg.CallbackID = TGUIElementID.GUIElementIdRiskDecayFactorHalflifeLabel;
            // The slots are [0,0] for the risk-view decay rate and [0,1] for the frequency, as the
            // half-life label's callback reads them.
            msg.MessageArray = new Message[1, 2];
            // Both parameters go in one bundled request so the label's callback receives the decay
            // rate and the frequency together.
            ScenarioVariableMessage scenario = new ScenarioVariableMessage();
            scenario.Action = TMessageAction.Get;
            scenario.ParameterID = TScenarioParameterID.RiskViewsExponentialDecayRate;
            msg.MessageArray[0, 0] = scenario;
            ScenarioVariableMessage frequency = new ScenarioVariableMessage();
            frequency.Action = TMessageAction.Get;
            frequency.ParameterID = TScenarioParameterID.ActiveFrequency;
            msg.MessageArray[0, 1] = frequency;
            HandleMessage(msg);
        }

        /// <summary>
        /// send a message to get the return dates, each period's turbulence, the turbulent cutoff & the frequency to create clipboard extraction data
        /// </summary>
        public Message GetTurbulenceChartData(bool synchronously = false)
        {
            // The doubled braces print literal braces, so "{{{0}}}" renders the value as
            // "{value}".
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.GetTurbulenceChartData(this = {{{0}}}, {1})", this, synchronously);
            }

            BundledMessage msg = new BundledMessage();
            msg.Subject = TMessageSubject.BundledMessages;
            msg.Action = TMessageAction.Get;
            msg.CallbackID = TGUIElementID.GUIElementIdRiskTurbulenceChart;
            // There is one row of four slots. Readers index the slots by position, so changing the
            // order changes what they read: the dates of the returns, each period's turbulence and
            // the turbulent cutoff as the quiet/turbulent calculation keeps them, and the frequency.
            msg.MessageArray = new Message[1, 4];
            ScenarioVariableMessage dates = new ScenarioVariableMessage();
            dates.Action = TMessageAction.Get;
            dates.ParameterID = TScenarioParameterID.ReturnDataAdjustedDates;
            msg.MessageArray[0, 0] = dates;
            ScenarioVariableMessage distances = new ScenarioVariableMessage();
            distances.Action = TMessageAction.Get;
            distances.ParameterID = TScenarioParameterID.RiskModelQuietTurbulentDistances;
            msg.MessageArray[0, 1] = distances;
            ScenarioVariableMessage cutoff = new ScenarioVariableMessage();
            cutoff.Action = TMessageAction.Get;
            cutoff.ParameterID = TScenarioParameterID.RiskModelQuietTurbulentOutlier;
            msg.MessageArray[0, 2] = cutoff;
            ScenarioVariableMessage frequency = new ScenarioVariableMessage();
            frequency.Action = TMessageAction.Get;
            frequency.ParameterID = TScenarioParameterID.ActiveFrequency;
            msg.MessageArray[0, 3] = frequency;

            Message results;
            // A synchronous call returns whatever HandleMessageSynchronous hands back; the
            // asynchronous path returns the same message object that was passed to HandleMessage.
            if (synchronously)
            {
                results = HandleMessageSynchronous(msg);
            }
            else
            {
                HandleMessage(msg);
                results = msg;
            }
            return results;
        }

        /// <summary>
        /// put the turbulence index by date into the clipboard
        /// </summary>
        public void ExtractTurbulenceChartDataToClipboard()
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.ExtractTurbulenceChartDataToClipboard(this = {{{0}}})", this);
            }

            // Runs the request synchronously so the slots can be read right away; the cast relies
            // on the synchronous reply being a BundledMessage.
            BundledMessage msg = (BundledMessage)GetTurbulenceChartData(true);
            if (msg.Successful)
            {
                // Slot [0,0] is read as the dates and slot [0,1] as the value matrix, under Data as
                // the chart's callback reads them. Their order follows the slot order built in
                // GetTurbulenceChartData.
                MatrixData dateData = msg.MessageArray[0, 0].GetData(TMessageData.Data) as MatrixData;
                MatrixData doubleMatrix = msg.MessageArray[0, 1].GetData(TMessageData.Data) as MatrixData;
                // The dates must be present and at least as many as the turbulence values, because
                // each value i is paired with date i; extra dates are left out. When either check
                // fails the clipboard is left as it was.
                if (dateData.IsValidData() && ((DateTime[])dateData.Value).Length > 0 &&  // only run if there's valid data
                    doubleMatrix.IsValidData() && ((double[])doubleMatrix.Value).Length <= ((DateTime[])dateData.Value).Length)
                {
                    // With values [1.2, 0.8] and two dates the text is the header line, then one
                    // tab-separated line per value, each ending in a newline: three lines in all.
                    double[] turbulenceData = (double[])doubleMatrix.Value;
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append("Date\tTurbulence Index\n");
                    for (int i = 0; i < turbulenceData.Length; ++i)
                    {
                        DateTime collectionDate = ((DateTime[])dateData.Value)[i];
                        // ToShortDateString and the default double ToString both use the current
                        // culture, so the text follows the user's regional settings.
                        stringBuilder.AppendFormat("{0}\t{1}\n", collectionDate.ToShortDateString(), turbulenceData[i].ToString());
                    }
                    // The clipboard is cleared before the new text is set.
                    Clipboard.Clear();
                    Clipboard.SetText(stringBuilder.ToString());
                }
            }
        }

        protected void InitializeRiskDataSet()
        {
            // Creating the set only once makes repeated calls harmless; the two table setups run
            // after the assignment because both reach the set through m_RiskDataSet, directly or
            // through the RiskDataSet property.
            if (m_RiskDataSet == null)
            {
                m_RiskDataSet = new RiskDataSet();
                InitializeAssetRiskDataTable();
                InitializeRiskTypesDataTable();
            }
        }

        private void InitializeAssetRiskDataTable()
        {
            RiskDataSet.AssetRiskDataTable riskTable = m_RiskDataSet.AssetRisk;
            DataColumn riskCol;
            foreach (TAssetRiskEstimates riskType in Enum.GetValues(typeof(TAssetRiskEstimates)))
            {
                // Skipping names that already exist keeps a repeated setup from throwing a
                // duplicate-column error; each column is named by the enum text, which is how
                // CopyRiskColumnToViews later reads it.
                if (!riskTable.Columns.Contains(riskType.ToString()))
                {
                    riskCol = new DataColumn(riskType.ToString(), typeof(double));
                    riskCol.Caption = Utility.RiskTypeToString(riskType);
                    riskTable.Columns.Add(riskCol);
                }
            }
        }

        private void InitializeRiskTypesDataTable()
        {
            // Here RiskDataSet is the property, so this reads the RiskTypes table of the set
            // created just before.
            RiskDataSet.RiskTypesDataTable table = RiskDataSet.RiskTypes;
            // Clearing first leaves exactly one row per enum value even when the table already
            // held rows.
            table.Clear();
            foreach (TAssetRiskEstimates riskType in Enum.GetValues(typeof(TAssetRiskEstimates)))
            {
                // The first value is the enum text, the key that FindByRiskType looks rows up by
                // elsewhere in this class.
                table.AddRiskTypesRow(riskType.ToString(), Utility.RiskTypeToString(riskType), true);
            }
        }

        protected void InitializeCorrelationsDataSet()
        {
            if (m_CorrelationsDataSet == null)
            {
                m_CorrelationsDataSet = new CorrelationsDataSet();
                DataTable table;
                foreach (TAssetRiskEstimates riskType in Enum.GetValues(typeof(TAssetRiskEstimates)))
                {
                    // Each table starts with only the two text columns; SetCorrelationViews treats
                    // every column from index 2 on as correlation values.
                    table = new DataTable(riskType.ToString());
                    table.Columns.Add("AssetID", typeof(string));
                    table.Columns.Add("DisplayName", typeof(string));

                    // AssetID is the primary key, so a table can hold only one row per asset, and
                    // Merge matches rows by it.
                    table.PrimaryKey = new DataColumn[1] { table.Columns["AssetID"] };

                    m_CorrelationsDataSet.Tables.Add(table);
                }
            }
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetExponentialDecayRate(double value, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetExponentialDecayRate(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            // Values are written to the Default scenario, as in every setter below; id is passed
            // along as the callback element.
            SetScenarioVariable(TScenarioParameterID.RiskViewsExponentialDecayRate, id, value, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetTurbulentThreshold(double value, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetTurbulentThreshold(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            SetScenarioVariable(TScenarioParameterID.RiskViewsTurbulentThreshold, id, value, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetTurbulentBlendProbability(double value, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetTurbulentBlendProbability(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            SetScenarioVariable(TScenarioParameterID.RiskViewsBlendProbability, id, value, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetUseHistoricalMLE(int mleType, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetUseHistoricalMLE(this = {{{0}}}, {1}, {{{2}}})", this, mleType, id);
            }
            // mleType is sent as an int tagged with the THistoricalEstimationType enum type, the
            // same pattern the enum-valued setters below use.
            SetScenarioVariable(TScenarioParameterID.RiskViewsUseHistoricalMLE, id, typeof(THistoricalEstimationType), mleType, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetRollingFrequency(TRollingFrequency value, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetRollingFrequency(this = {{{0}}}, {{{1}}}, {{{2}}})", this, value, id);
            }
            SetScenarioVariable(TScenarioParameterID.VolatilityRollingFrequency, id, typeof(TRollingFrequency), (int)value, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetSeriesThresholdAsset(int index, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetSeriesThresholdAsset(this = {{{0}}}, {1}, {{{2}}})", this, index, id);
            }
            // An index of -1 is skipped; any other index is a row position in AssetRisk, and one
            // outside the rows throws.
            if (index != -1 && m_RiskDataSet != null)
            {
                RiskDataSet.AssetRiskRow row = m_RiskDataSet.AssetRisk[index];
                SetScenarioVariable(TScenarioParameterID.ScenarioParameterBasicSelectedSeries, id, row.SeriesName, TScenarioID.Default);
            }
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetSeriesThresholdOperator(String op, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetSeriesThresholdOperator(this = {{{0}}}, \"{1}\", {{{2}}})", this, op, id);
            }
            // Any text other than ">=" maps to LessThanOrEqual.
            int operatorValue = (int)TOperators.LessThanOrEqual;
            // The comparison is ordinal and case sensitive, and op must not be null.
            if (op.Equals(">="))
            {
                operatorValue = (int)TOperators.GreaterThanOrEqual;
            }
            SetScenarioVariable(TScenarioParameterID.ScenarioParameterRiskThresholdOperator, id, typeof(TOperators), operatorValue, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetSeriesThresholdValueType(String typ, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetSeriesThresholdValueType(this = {{{0}}}, \"{1}\", {{{2}}})", this, typ, id);
            }
            // Any text other than "Standard Deviation" maps to PercentReturns.
            int valueType = (int)TSeriesThresholdType.PercentReturns;
            // Only this exact, case-sensitive text selects StandardDeviation; typ must not be
            // null.
            if (typ.Equals("Standard Deviation"))
            {
                valueType = (int)TSeriesThresholdType.StandardDeviation;
            }
            SetScenarioVariable(TScenarioParameterID.ScenarioParameterRiskThresholdType, id, typeof(TSeriesThresholdType), valueType, TScenarioID.Default);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetSeriesThresholdValue(double value, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetSeriesThresholdValue(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            SetScenarioVariable(TScenarioParameterID.ScenarioParameterRiskThresholdValue, id, value, TScenarioID.Default);
        }

        public void SetCorrelationViews(TAssetRiskEstimates viewsType, Boolean fixCorrelationViews)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetCorrelationViews(this = {{{0}}}, {{{1}}}, {2})", this, viewsType, fixCorrelationViews);
            }
            // Needs InitializeCorrelationsDataSet to have run, and a table must exist for
            // viewsType.
            DataTable table = m_CorrelationsDataSet.Tables[viewsType.ToString()]; // ToString() returns the enum text
            double[] correlations = null;
            // With no rows the message is sent with a null Correlation1D.
            if (table.Rows.Count > 0)
            {
                // generate 1D correlations data from 2D table. The 2D table doesn't store redundant values
                correlations = new double[(table.Rows.Count - 1) * table.Rows.Count / 2];
                int correlationIndex = 0;
                // The column at index c (from 2) reads rows c-1 to the last; with 4 rows column 2
                // reads rows 1-3, column 3 reads rows 2-3, column 4 reads row 3, and column 5
                // reads none, giving 3+2+1 = 6 values in column order.
                for (int columnIndex = 2; columnIndex < table.Columns.Count; columnIndex++)
                {
                    for (int rowIndex = 1 + (columnIndex - 2); rowIndex < table.Rows.Count; rowIndex++)
                    {
                        if (!table.Rows[rowIndex].IsNull(columnIndex))
                        {
                            // A filled cell must hold a double or the cast throws; empty cells are
                            // sent as NaN so each value keeps its position.
                            correlations[correlationIndex++] = (double)table.Rows[rowIndex][columnIndex];
                        }
                        else
                        {
                            correlations[correlationIndex++] = double.NaN;
                        }
                    }
                }
            }
            CorrelationMessage msg = new CorrelationMessage();
            msg.Action = TMessageAction.Set;
            msg.CallbackID = TGUIElementID.eCorrelationViewsText;
            msg.RiskType = viewsType;
            msg.Correlation1D = correlations;
            // The flag travels with the correlations; ResetActiveCorrelations and
            // CopyCorrelationsTable send false and CorrectActiveCorrelations sends true.
            msg.AddData(TMessageData.FixCorrelationViews, fixCorrelationViews);
            HandleMessage(msg);
        }

        /// <summary>
        /// Set the single value parameter value
        /// </summary>
        public void SetActiveRiskType(TAssetRiskEstimates riskType, TGUIElementID id)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetActiveRiskType(this = {{{0}}}, {{{1}}}, {{{2}}})", this, riskType, id);
            }
            // Same enum-as-int form as the other enum setters; the active type sent here is the
            // one SetRiskViewsVisibility replaces when it hides that column.
            SetScenarioVariable(TScenarioParameterID.ActiveRiskEstimationType, id, typeof(TAssetRiskEstimates), (int)riskType, TScenarioID.Default);
        }

        // copies the correlations 2D table from source to dest
        public void CopyCorrelationsTable(TAssetRiskEstimates sourceTable, TAssetRiskEstimates destTable)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.CopyCorrelationsTable(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sourceTable, destTable);
            }

            // A request for the Current correlations goes out first, with the current-cell element
            // as callback, before the local tables are copied.
            GetCorrelations(TAssetRiskEstimates.Current, TGUIElementID.eCorrelationCurrentCell);
            DataTable srcTable = m_CorrelationsDataSet.Tables[sourceTable.ToString()];
            DataTable dstTable = m_CorrelationsDataSet.Tables[destTable.ToString()];
            // BeginLoadData turns off notifications, index upkeep and constraints while rows load,
            // and EndLoadData turns them back on.
            dstTable.BeginLoadData();
            // Clearing before Merge makes the destination an exact copy of the source rows instead
            // of a mix; Merge also adds any source columns the destination lacks.
            dstTable.Clear();
            dstTable.Merge(srcTable);
            dstTable.EndLoadData();

            // Sends the copied table so the destination risk type takes the new values, without
            // the fix flag.
            SetCorrelationViews(destTable, false);
        }

        // Resets the risk type of the column to Active with their current values
        public void ResetActiveCorrelations()
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.ResetActiveCorrelations(this = {{{0}}})", this);
            }

            // Acts only while the active type is a views type; the copy goes into the pre-tax form
            // of that type, so Current overwrites the active views correlations.
            if (BelteTro.Utility.IsRiskTypeViews(m_activeRiskType, true))
            {
                CopyCorrelationsTable(TAssetRiskEstimates.Current, BelteTro.Utility.GetPreTaxRiskType(m_activeRiskType));
            }
        }

        // resends the active views correlations with the fix flag set
        public void CorrectActiveCorrelations()
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.CorrectActiveCorrelations(this = {{{0}}})", this);
            }

            // Resends the pre-tax form of the active views type with fix set to true; nothing is
            // sent when the active type is not a views type.
            if (BelteTro.Utility.IsRiskTypeViews(m_activeRiskType, true))
            {
                SetCorrelationViews(BelteTro.Utility.GetPreTaxRiskType(m_activeRiskType), true);
            }
        }
        
        public void SetRiskViewsCustomLabels(TAssetRiskEstimates changedRiskType, string newLabel)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetRiskViewsCustomLabels(this = {{{0}}}, {{{1}}}, \"{2}\")", this, changedRiskType, newLabel);
            }

            // The whole label set is sent in one value, so the current label of every views type
            // is collected from RiskTypes first and only the changed one is replaced.
            CollectionData<LongKey, StringData> labelCollection = new CollectionData<LongKey, StringData>();
            RiskDataSet.RiskTypesRow riskTypesRow;
            foreach (TAssetRiskEstimates riskType in BelteTro.Utility.RiskViewsTypes)
            {
                riskTypesRow = RiskDataSet.RiskTypes.FindByRiskType(riskType.ToString());
                if (riskTypesRow != null)
                {
                    labelCollection.Add(new LongKey((long)riskType), new StringData(riskTypesRow.StringValue), false);
                }
            }
            // The new label goes through GetUniqueRiskName before use, so the stored label can
            // differ from the text typed.
            string uniqueString = Utility.GetUniqueRiskName(newLabel, false);
            labelCollection[new LongKey((long)changedRiskType)] = new StringData(uniqueString);
            SetScenarioVariable(TScenarioParameterID.RiskViewsCustomLabels, TGUIElementID.eCorrelationViewsRetrospectiveGrid, labelCollection, TScenarioID.Default);
        }

        public void SetRiskViewsVisibility(TAssetRiskEstimates changedRiskType, bool visibility)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.SetRiskViewsVisibility(this = {{{0}}}, {{{1}}}, {2})", this, changedRiskType, visibility);
            }

            // As with labels, every views type's current visibility is collected so the message
            // carries the full set with one entry changed.
            CollectionData<LongKey, BoolData> visibilities = new CollectionData<LongKey, BoolData>();
            RiskDataSet.RiskTypesRow riskTypesRow;
            foreach (TAssetRiskEstimates riskType in BelteTro.Utility.RiskViewsTypes)
            {
                riskTypesRow = RiskDataSet.RiskTypes.FindByRiskType(riskType.ToString());
                if (riskTypesRow != null)
                {
                    visibilities.Add(new LongKey((long)riskType), new BoolData(riskTypesRow.Visible), false);
                }
            }
            visibilities[new LongKey((long)changedRiskType)] = new BoolData(visibility);
            SetScenarioVariable(TScenarioParameterID.RiskViewsVisibilities, TGUIElementID.eCorrelationViewsRetrospectiveGrid, visibilities, TScenarioID.Default);

            // Hiding the active column also sets the active risk type to the historic type that
            // matches m_UseAfterTax; showing a column or hiding one that is not active leaves it
            // unchanged.
            if (!visibility && m_activeRiskType == changedRiskType)
            {
                TAssetRiskEstimates defaultRiskType = TAssetRiskEstimates.Historic;
                if (m_UseAfterTax)
                {
                    defaultRiskType = TAssetRiskEstimates.HistoricAfterTax;
                }
                SetScenarioVariable(TScenarioParameterID.ActiveRiskEstimationType, TGUIElementID.eCorrelationViewsRetrospectiveGrid, typeof(TAssetRiskEstimates), (int)defaultRiskType, TScenarioID.Default);
            }
        }

        /// <summary>
        /// One visibility message is sent for each views type that is hidden; types already
        /// visible, or with no RiskTypes row, send nothing.
        /// </summary>
        public void ShowAllRiskViews()
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.ShowAllRiskViews(this = {{{0}}})", this);
            }

            RiskDataSet.RiskTypesRow riskTypesRow;
            foreach (TAssetRiskEstimates riskType in BelteTro.Utility.RiskViewsTypes)
            {
                riskTypesRow = RiskDataSet.RiskTypes.FindByRiskType(riskType.ToString());
                if (riskTypesRow != null && !riskTypesRow.Visible)
                {
                    SetRiskViewsVisibility(riskType, true);
                }
            }
        }

        /// <summary>
        /// One visibility message is sent for each views type that is visible, so hiding the active
        /// one also resets the active risk type.
        /// </summary>
        public void HideAllRiskViews()
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.HideAllRiskViews(this = {{{0}}})", this);
            }

            RiskDataSet.RiskTypesRow riskTypesRow;
            foreach (TAssetRiskEstimates riskType in BelteTro.Utility.RiskViewsTypes)
            {
                riskTypesRow = RiskDataSet.RiskTypes.FindByRiskType(riskType.ToString());
                if (riskTypesRow != null && riskTypesRow.Visible)
                {
                    SetRiskViewsVisibility(riskType, false);
                }
            }
        }

        /// <summary>
        /// Shows only the first hidden views type in RiskViewsTypes order and returns true; returns
        /// false when every type with a row is already visible.
        /// </summary>
        public bool ShowNewViewsColumn()
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Entering: RiskViewController.ShowNewViewsColumn(this = {{{0}}})", this);
            }

            bool showedNewViewsColumn = false;
            RiskDataSet.RiskTypesRow riskTypesRow;
            foreach (TAssetRiskEstimates riskType in BelteTro.Utility.RiskViewsTypes)
            {
                riskTypesRow = RiskDataSet.RiskTypes.FindByRiskType(riskType.ToString());
                if (riskTypesRow != null && !riskTypesRow.Visible)
                {
                    SetRiskViewsVisibility(riskType, true);
                    showedNewViewsColumn = true;
                    break;
                }
            }
            return showedNewViewsColumn;
        }

        public void CopyRiskColumnToViews(TAssetRiskEstimates sourceCol, TAssetRiskEstimates destCol)
        {
            // The values are read from the pre-tax column of the source type, whichever form was
            // passed in.
            sourceCol = BelteTro.Utility.GetPreTaxRiskType(sourceCol);
            foreach (RiskDataSet.AssetRiskRow asset in RiskDataSet.AssetRisk)
            {
                SetRiskViews(asset.SeriesName, Convert.ToDouble(asset[sourceCol.ToString()]), destCol);
            }
            RiskDataSet.RiskTypesRow riskTypesRow = RiskDataSet.RiskTypes.FindByRiskType(destCol.ToString());
            // Copying into a hidden column also makes that column visible.
            if (riskTypesRow != null && !riskTypesRow.Visible)
            {
                SetRiskViewsVisibility(destCol, true);
            }
        }

        /// <summary>
        /// Returns null until InitializeRiskDataSet has run.
        /// </summary>
        protected RiskDataSet RiskDataSet
        {
            get
            {
                return m_RiskDataSet;
            }
        }

        /// <summary>
        /// Returns null until InitializeCorrelationsDataSet has run.
        /// </summary>
        protected CorrelationsDataSet CorrelationsDataSet
        {
            get
            {
                return m_CorrelationsDataSet;
            }
        }
    }
}
