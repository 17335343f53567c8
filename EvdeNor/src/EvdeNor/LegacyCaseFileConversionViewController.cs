/*
 * Converts a legacy XML case file into the current model by sending messages through the inherited
 * view-controller handlers. LoadLegacyCaseFile deserializes the file into a Document, asks for the
 * first scenario's instruments' time series, and lets the user cancel if any are missing. Once
 * that check passes, it resets the model and runs each scenario through ProcessAssets,
 * ProcessScenarioVariables, ProcessPortfolios and ProcessConstraints, in that order. ProcessAssets
 * must run first: it fills the instrument-id-to-asset-name map that the later steps read, and it
 * reads the missing-series list that CheckTimeSeries stores. The Convert* helpers map file enums
 * onto model enums, and most of them throw on values they do not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Reflection.Emit;
using log4net;
using BelteTroTypes;
using WPA30Messaging;
using SoldaNor;
using WPA30Session;
using Message = WPA30Messaging.Message;

using EvdeNor;
using EvdeNor.Data.ModelX;
using Applications.Objects;

namespace EvdeNor
{
    /// <summary>
    /// Built with a session and a case file path; the caller then calls LoadLegacyCaseFile once to
    /// run the whole conversion.
    /// </summary>
    public class LegacyCaseFileConversionViewController : ViewController
    {
        /// <summary>
        /// Set only by the constructor. Read by LoadLegacyCaseFile and ValidateXml and exposed
        /// through FilePath.
        /// </summary>
        private string m_filePath = string.Empty;
        /// <summary>
        /// Built up by ValidateXml and its validation event handler. It is reset to empty at the
        /// start of each validation run.
        /// </summary>
        private string m_validationErrors;
        /// <summary>
        /// Time series keys that the time series Get request reported, stored by CheckTimeSeries.
        /// It stays null until CheckTimeSeries runs, so ProcessAssets depends on that call having
        /// happened first.
        /// </summary>
        List<BelteTro.TimeSeries.Key> missingTimeSeries;

        /// <summary>
        /// Maps each instrument id in the file to the asset name returned when that asset was
        /// created. Instruments skipped for a missing time series get no entry.
        /// </summary>
        Dictionary<string, string> m_instrumentIdToAssetModelId;

        public LegacyCaseFileConversionViewController(WPA30Session.Session session, string filePath)
            : base(session)
        {
            m_filePath = filePath;
            // The map is created once here and cleared per scenario in LoadLegacyCaseFile, so the
            // same instance is reused across scenarios.
            m_instrumentIdToAssetModelId = new Dictionary<string, string>();
        }


        ~LegacyCaseFileConversionViewController()
        {
        }

        /// <summary>
        /// Returns true only when every scenario was processed without an exception. It returns
        /// false when the file has no scenarios, when the user cancels at the missing-series
        /// prompt, or when any step throws; a thrown exception is reported through the session
        /// alert handler.
        /// </summary>
        public bool LoadLegacyCaseFile()
        {
            bool load = false;
            string timeSeriesErrorString = string.Empty;

            if (timeSeriesErrorString.Length == 0)
            {
                try
                {
                    // FileMode.Open throws when the file does not exist. That exception lands in
                    // the catch below and becomes a conversion alert.
                    XmlReader reader = XmlReader.Create(new FileStream(m_filePath, FileMode.Open, FileAccess.Read));

                    // Deserialization XML
                    XmlSerializer serializer = new XmlSerializer(typeof(Document));

                    // XmlSerializer throws when the XML does not match the Document shape, and the
                    // catch below reports that the same way.
                    Document doc = (Document)serializer.Deserialize(reader);

                    // Only the first scenario's instruments are checked for time series. An empty
                    // Scenario array returns false before ResetModel, so nothing is sent to the
                    // model.
                    if (doc.Workspace.Scenario.Length > 0)
                    {
                        // A false result means at least one key came back as missing.
                        // timeSeriesErrorString then lists those keys for the prompt.
                        if (!CheckTimeSeries(doc.Workspace.Scenario[0], out timeSeriesErrorString))
                        {
                            // OK continues the conversion, and ProcessAssets skips every
                            // instrument whose series is in missingTimeSeries. Cancel returns
                            // false before ResetModel runs.
                            DialogResult res = MessageBox.Show(String.Format("Attention: the following time series were not found in the database:\n\n{0}\n" + 
                                                               "To proceed and exclude the missing time series from your case file, click OK. To find the missing time series file click Cancel and go to File->Options->Custom Time Series Location", timeSeriesErrorString),
                                                               "Attention: Missing Time Series", 
                                                               MessageBoxButtons.OKCancel, 
                                                               MessageBoxIcon.Warning);
                            if(res == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                    else
                        return false;

                    // Runs only after the scenario-count and time-series checks have passed. An
                    // empty file or a cancelled conversion therefore leaves the current model
                    // alone.
                    ResetModel();

                    foreach (DocumentWorkspaceScenario scenario in doc.Workspace.Scenario)
                    {
                        // Cleared per scenario, so instrument ids resolve only to assets created
                        // for the scenario being processed.
                        m_instrumentIdToAssetModelId.Clear();

                        // Assets come first because variables, portfolios and constraints all look
                        // up asset names through the map this call fills.
                        ProcessAssets(scenario);
                        ProcessScenarioVariables(scenario);
                        ProcessPortfolios(scenario);
                        ProcessConstraints(scenario);
                        // Notes are written after the other steps and record the local conversion
                        // time and the running application's product version.
                        SetScenarioVariableNoCallback(TScenarioParameterID.SCENARIO_NOTES, new StringData(String.Format("Converted from 2.5 at {0} using v{1}.\n" , DateTime.Now.ToString(), Application.ProductVersion.ToString())));
 
                    }
                    load = true;
                }
                catch (Exception ex)
                {
                    // Any exception ends the loop, including the NotImplementedException thrown by
                    // the Convert* helpers for unlisted values. load stays false, and messages
                    // already sent for earlier steps are not reverted here.
                    m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_CONVERT_ERROR, new string[] { ex.Message });
                }
            }


            return (load);
        }

        /// <summary>
        /// Builds one time series key per instrument and sends a synchronous Get carrying all keys
        /// and the scenario frequency. The keys returned in the response are taken as the missing
        /// ones, stored in missingTimeSeries and formatted into errorString.
        /// </summary>
        private bool CheckTimeSeries(DocumentWorkspaceScenario sc, out string errorString)
        {
            bool retVal = true;
            errorString = string.Empty;

            List<BelteTro.TimeSeries.Key> tsKeys = new List<BelteTro.TimeSeries.Key>();
            for (int i = 0; i < sc.Instruments.Instrument.Length; i++)
            {
                var instrument = sc.Instruments.Instrument[i];
                // The supplied flag picks the series source. ProcessAssets uses the same rule, so
                // keys built there compare against keys built here.
                TTimeSeriesSource source = instrument.m_zenrifen_supplied ? TTimeSeriesSource.ZENRIFEN_SUPPLIED_TIME_SERIES : TTimeSeriesSource.USER_TIME_SERIES;
                tsKeys.Add(new BelteTro.TimeSeries.Key(instrument.m_time_series_name, source));
            }
            Message message = new Message { Subject = TMessageSubject.TimeSeries, Action = TMessageAction.Get };
            message.AddData(TMessageData.TIME_SERIES_KEYS, tsKeys);
            // ConvertFrequency throws for a periodicity it does not list, and the exception
            // propagates out to LoadLegacyCaseFile's catch.
            message.AddData(TMessageData.Frequency, ConvertFrequency(sc.Instruments.m_periodicity));
            Message wpaMessage = HandleMessageSynchronous(message);
            // The returned list is stored in the field as well as checked here, because
            // ProcessAssets later uses it to decide which instruments to create.
            missingTimeSeries = (List<BelteTro.TimeSeries.Key>)wpaMessage.GetData(TMessageData.TIME_SERIES_KEYS);
            if (missingTimeSeries.Count > 0)
            {
                retVal = false;
                // Only a non-empty missing list produces text and a false result; with none
                // missing the method returns true with errorString empty.
                errorString = ConstructStringFromTimeSeriesKeyList(missingTimeSeries);
            }

            return retVal;
        }

        /// <summary>
        /// For each instrument whose time series is present, creates an asset and sets its type,
        /// name, cost and tax attributes, view confidence, and pretax risk and return views. After
        /// the instrument loop it builds the pretax-views correlation matrix for all instruments
        /// and sends it once, reordered against the created subset.
        /// </summary>
        private void ProcessAssets(DocumentWorkspaceScenario sc)
        {

            // Holds a key for every instrument in file order, created or not, so its positions
            // match the rows and columns of correl2D.
            List<BelteTro.Asset.Key> assetKeys = new List<BelteTro.Asset.Key>();
            // Holds only the instruments that actually become assets, in the same file order.
            List<BelteTro.Asset.Key> assetKeysToCreate = new List<BelteTro.Asset.Key>();

            for (int i = 0; i < sc.Instruments.Instrument.Length; i++)
            {
                var asset = sc.Instruments.Instrument[i];

                TTimeSeriesSource source = asset.m_zenrifen_supplied ? TTimeSeriesSource.ZENRIFEN_SUPPLIED_TIME_SERIES : TTimeSeriesSource.USER_TIME_SERIES;
                BelteTro.TimeSeries.Key key = new BelteTro.TimeSeries.Key(asset.m_time_series_name, source);

                // m_display_order is converted with Convert.ToInt32, which throws on non-numeric
                // text.
                assetKeys.Add(new BelteTro.Asset.Key(asset.m_instrument_id, Convert.ToInt32(asset.m_display_order)));

                // A skipped instrument gets no asset, attributes, views or map entry. Later
                // lookups of its id therefore return an empty string.
                if (!missingTimeSeries.Contains(key))
                {
                    assetKeysToCreate.Add(new BelteTro.Asset.Key(asset.m_instrument_id, Convert.ToInt32(asset.m_display_order)));
                    // ElementAt(0) takes the first tax entry with a matching instrument id. It
                    // throws ArgumentOutOfRangeException when the instrument has no tax entry.
                    InstrumentTaxType firmInstrumentTax = sc.Taxes.InstrumentTax.Where(tax => tax.m_instrument_id == asset.m_instrument_id).ElementAt(0);
                    Dictionary<TAssetAttributeType, ObjectModelData> attributeMap = new Dictionary<TAssetAttributeType, ObjectModelData>();

                    // The asset is created synchronously so its name is known before any attribute
                    // message is sent. Attribute messages address the asset by that name.
                    Message assetCreatedMessage = CreateAssetSynchronous(asset.m_time_series_name, source.ToString(), Convert.ToInt32(asset.m_display_order));
                    string assetName = (string)assetCreatedMessage.GetData(TMessageData.ASSET_NAME);
                    // Dictionary.Add throws ArgumentException if the same instrument id appears
                    // twice in one scenario.
                    m_instrumentIdToAssetModelId.Add(asset.m_instrument_id, assetName);

                    // Enum.Parse is case-sensitive here and throws when m_type is not a TAssetType
                    // member name or number.
                    attributeMap[TAssetAttributeType.AssetType] = new EnumData(typeof(TAssetType), (int)Enum.Parse(typeof(TAssetType), asset.m_type));
                    attributeMap[TAssetAttributeType.NAME] = new StringData(asset.m_name);
                    attributeMap[TAssetAttributeType.COST_OF_TRANSACTION] = new DoubleData(asset.m_transaction_cost);
                    attributeMap[TAssetAttributeType.FEDERAL_TAX_RATE] = new DoubleData(firmInstrumentTax.m_federal_rate);
                    attributeMap[TAssetAttributeType.STATE_TAX_RATE] = new DoubleData(firmInstrumentTax.m_state_rate);
                    attributeMap[TAssetAttributeType.ORDINARY_TAX_RATE] = new DoubleData(firmInstrumentTax.m_ordinary_income);
                    attributeMap[TAssetAttributeType.QUALIFIED_DIVIDEND_RATE] = new DoubleData(firmInstrumentTax.m_qualified_dividends);
                    attributeMap[TAssetAttributeType.CAPITAL_GAINS_RATE] = new DoubleData(firmInstrumentTax.m_capital_gains);
                    attributeMap[TAssetAttributeType.USER_EFFECTIVE_TAX_RATE] = new DoubleData(firmInstrumentTax.m_user_effective_tax_rate);

                    // Every return estimation with a specified view confidence writes the same
                    // key, so the last one wins. For example, values 0.4 then 0.7 leave 0.7.
                    foreach (ReturnEstimationTypeReturnEstimation returnEstimate in asset.ReturnEstimations.ReturnEstimation)
                    {
                        if (returnEstimate.m_view_confidenceSpecified)
                        {
                            attributeMap[TAssetAttributeType.VIEW_CONFIDENCE] = new DoubleData(returnEstimate.m_view_confidence);
                        }
                    }

                    // Sends one Set message per collected attribute, addressed by the asset name
                    // returned at creation.
                    foreach (var attribute in attributeMap)
                    {
                        AssetAttributeMessage attributeMessage = new AssetAttributeMessage();
                        attributeMessage.Action = TMessageAction.Set;
                        attributeMessage.AssetName = assetName;
                        attributeMessage.AttributeType = attribute.Key;
                        attributeMessage.AddData(TMessageData.OBJECT_MODEL_DATA, attribute.Value);
                        HandleMessage(attributeMessage);
                    }


                    // Only pretax-views risk estimates are forwarded; risk estimates with other
                    // bases are not read in this loop.
                    foreach (RiskEstimationTypeRiskEstimation riskEstimate in asset.RiskEstimations.RiskEstimation)
                    {
                        if (riskEstimate.m_estimate_basis == RiskEstimationBasisType.PreTaxViews)
                        {
                            SetRiskViews(assetName, riskEstimate.m_risk_estimate, TAssetRiskEstimates.PRETAX_VIEWS);
                        }
                    }

                    // Only pretax-views return estimates are forwarded, as with risk above.
                    foreach (ReturnEstimationTypeReturnEstimation returnEstimate in asset.ReturnEstimations.ReturnEstimation)
                    {
                        if (returnEstimate.m_estimate_basis == ReturnEstimationBasisType.PreTaxViews)
                        {
                            SetReturnViews(assetName, returnEstimate.m_return_estimate, TAssetReturnEstimates.PRETAX_VIEWS);
                        }
                    }
                }
            }

            // Sized by all instruments, including skipped ones. If no correlation entry has a
            // pretax-views basis, it stays all zeros.
            Double[,] correl2D;
            int numAssets = sc.Instruments.Instrument.Length;
            correl2D = new Double[numAssets, numAssets];
            foreach (CorrelationEstimationType correlEstimate in sc.Instruments.CorrelationEstimations.Correlation)
            {
                if (correlEstimate.m_estimate_basis == CorrelationEstimationBasisType.PreTaxViews)
                {

                    // The coefficients are a pipe-separated flat list of n*n values. Element j +
                    // i*n lands at correl2D[j, i], which transposes the flat order. For n=2,
                    // "1|0.3|0.5|1" puts 0.3 at [1,0] and 0.5 at [0,1]. A list shorter than n*n
                    // throws IndexOutOfRangeException, and a later pretax-views entry overwrites
                    // an earlier one.
                    string[] coeffs = correlEstimate.m_coefficients.Split(@"|".ToCharArray());

                    for (int i = 0; i < numAssets; i++)
                    {
                        for (int j = 0; j < numAssets; j++)
                        {
                            // The literal text "NaN" becomes Double.NaN. Every other entry is
                            // parsed with the invariant culture, so '.' is the decimal separator
                            // whatever the machine locale.
                            if (coeffs[j + i * numAssets].CompareTo("NaN") == 0)
                            {
                                correl2D[j, i] = Double.NaN;
                            }
                            else
                            {
                                correl2D[j, i] = Convert.ToDouble(coeffs[j + i * numAssets], System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }

            // The utility receives the full matrix along with both key lists, so it can relate
            // each matrix row to the created subset.
            Double[,] orderedMatrix = BelteTro.Utility.ReorderCorrelationMatrix(assetKeys, assetKeysToCreate, correl2D);

            CorrelationMessage correlationMessage = new CorrelationMessage();
            correlationMessage.Action = TMessageAction.UPDATE;
            correlationMessage.RiskType = TAssetRiskEstimates.PRETAX_VIEWS;
            correlationMessage.Correlation2D = new MatrixData(orderedMatrix);
            MatrixData matrix = correlationMessage.Correlation2D;
            // Dimensions are set on the MatrixData instance the message already holds, taken from
            // the reordered matrix rather than from correl2D.
            matrix.Dimensions = new int[] { orderedMatrix.GetLength(0), orderedMatrix.GetLength(1) };
            // Sent once per scenario, even when no pretax-views correlation entry matched.
            HandleMessage(correlationMessage);
        }

        /// <summary>
        /// Creates each portfolio in the file, records its role in scenario variables, and sets its
        /// asset weights and display order. It then creates a separate "Market" portfolio from beta
        /// market weights. Instrument ids are resolved through the asset map, so this must run
        /// after ProcessAssets.
        /// </summary>
        private void ProcessPortfolios(DocumentWorkspaceScenario sc)
        {
            // The selected type and id come from the portfolio-level risk analysis section.
            // Together they mark one portfolio as the risk analysis selection below.
            PortfolioAnalysisSelectedPortfolioType selectedPortfolioType = sc.PortfolioLevelRiskAnalysis.m_selected_porfolio;
            int selectedPortfolio = Convert.ToInt32(sc.PortfolioLevelRiskAnalysis.m_portfolioID);

            foreach (PortfolioType portfolioType in sc.Portfolios)
            {
                var portfolioMessage = new PortfoliosMessage();
                portfolioMessage.Action = TMessageAction.Create;
                // Optimal and OptimalAlternative names get " (2.5)" appended, so "Growth" becomes
                // "Growth (2.5)". Every other type keeps its display name unchanged.
                if (portfolioType.m_portfolioType == PortfolioAnalysisSelectedPortfolioType.Optimal ||
                    portfolioType.m_portfolioType == PortfolioAnalysisSelectedPortfolioType.OptimalAlternative)
                {
                    portfolioMessage.AddData(TMessageData.PORTFOLIO_NAME, portfolioType.m_displayName + " (2.5)");
                }
                else
                {
                    portfolioMessage.AddData(TMessageData.PORTFOLIO_NAME, portfolioType.m_displayName);
                }

                // Sent synchronously because the new portfolio id is needed for every follow-up
                // message. A failed create skips that portfolio's roles, weights and display
                // order.
                Message response = m_Session.HandleSynchronousMessage(portfolioMessage);

                if (response.Successful)
                {
                    int id = (int)response.GetData(TMessageData.ID);

                    // Exactly one role variable is set per portfolio type. OptimalAlternative and
                    // any unlisted type set none.
                    if (portfolioType.m_portfolioType == PortfolioAnalysisSelectedPortfolioType.Current)
                    {
                        SetScenarioVariableNoCallback(TScenarioParameterID.CurrentPortfolioID, new IntData(id));
                    }
                    else if (portfolioType.m_portfolioType == PortfolioAnalysisSelectedPortfolioType.Benchmark)
                    {
                        // Benchmark ids 1 and 2 map to the two benchmark slots; any other
                        // benchmark id sets no benchmark variable.
                        if (Convert.ToInt32(portfolioType.m_portfolioID) == 1)
                        {
                            SetScenarioVariableNoCallback(TScenarioParameterID.BenchmarkOnePortfolioID, new IntData(id));
                        }
                        else if (Convert.ToInt32(portfolioType.m_portfolioID) == 2)
                        {
                            SetScenarioVariableNoCallback(TScenarioParameterID.BenchmarkTwoPortfolioID, new IntData(id));
                        }
                    }
                    else if (portfolioType.m_portfolioType == PortfolioAnalysisSelectedPortfolioType.Optimal)
                    {
                        SetScenarioVariableNoCallback(TScenarioParameterID.OPTIMIZED_PORTFOLIO, new IntData(id));
                    }

                    // Both type and file id must match the selection. Matching the type alone is
                    // not enough, because two benchmarks share a type and differ only by id.
                    if (portfolioType.m_portfolioType == selectedPortfolioType &&
                        Convert.ToInt32(portfolioType.m_portfolioID) == selectedPortfolio)
                    {
                        SetScenarioVariableNoCallback(TScenarioParameterID.SELECTED_RISK_ANALYSIS_PORTFOLIO, new IntData(id));
                    }

                    List<string> assetIDs = new List<string>();
                    List<double> weights = new List<double>();

                    // The asset-id and weight lists are filled in step so their positions stay
                    // paired. A NaN weight is replaced by 0.0 rather than dropped, which would
                    // misalign them.
                    foreach (PortfolioInstrumentType portInstrument in portfolioType.PortfolioInstruments.PortfolioInstrument)
                    {
                        // Instruments skipped for missing time series resolve to an empty string
                        // here but still keep their slot in the list.
                        assetIDs.Add(GetAssetModelIdFromInstrumentId(sc, portInstrument.m_instrument_id));
                        if (!Double.IsNaN(portInstrument.m_weight))
                            weights.Add(portInstrument.m_weight);
                        else weights.Add(0.0);
                    }

                    SetPortfolioAssetWeights(id, assetIDs.ToArray(), weights.ToArray());

                    var portfolioOrderMessage = new PortfolioAttributeMessage();
                    portfolioOrderMessage.Action = TMessageAction.Set;
                    portfolioOrderMessage.PortfolioID = id;
                    portfolioOrderMessage.AttributeType = TPortfolioAttributeType.DisplayOrder;
                    // m_displayOrder is converted with Convert.ToInt32, so non-numeric text throws
                    // and aborts the load.
                    portfolioOrderMessage.IntValue = Convert.ToInt32(portfolioType.m_displayOrder);
                    HandleMessage(portfolioOrderMessage);
                }

            }

            // Also, set default market portfolio
            var marketPortfolioMessage = new PortfoliosMessage();
            marketPortfolioMessage.Action = TMessageAction.Create;
            marketPortfolioMessage.AddData(TMessageData.PORTFOLIO_NAME, "Market");

            // A "Market" portfolio is created for each scenario, whether or not any beta
            // estimation exists. If the create fails, no market weights or variable are set.
            Message marketResponse = m_Session.HandleSynchronousMessage(marketPortfolioMessage);
            if (marketResponse.Successful)
            {
                int id = (int)marketResponse.GetData(TMessageData.ID);

                List<string> assetIDs = new List<string>();
                List<double> weights = new List<double>();

                foreach (InstrumentType asset in sc.Instruments.Instrument)
                {
                    // Only beta-basis return estimations contribute, using their market portfolio
                    // weight. An instrument with none is left out, and one with several beta
                    // entries is added once per entry.
                    foreach (ReturnEstimationTypeReturnEstimation returnEstimate in asset.ReturnEstimations.ReturnEstimation)
                    {
                        if (returnEstimate.m_estimate_basis == ReturnEstimationBasisType.Beta)
                        {
                            assetIDs.Add(GetAssetModelIdFromInstrumentId(sc, asset.m_instrument_id));
                            weights.Add(returnEstimate.m_market_portfolio_weight);
                        }
                    }
                }

                SetPortfolioAssetWeights(id, assetIDs.ToArray(), weights.ToArray());


                // The market portfolio variable is set only after its weights have been sent.
                SetScenarioVariableNoCallback(TScenarioParameterID.MARKET_PORTFOLIO, new IntData(id));
            }
        }

        /// <summary>
        /// Collects every scenario setting into a dictionary keyed by parameter id and sends them
        /// all at the end. A later assignment to the same key replaces an earlier one, so only the
        /// last value for each id is sent.
        /// </summary>
        private void ProcessScenarioVariables(DocumentWorkspaceScenario sc)
        {
            Dictionary<TScenarioParameterID, ObjectModelData> toSet = new Dictionary<TScenarioParameterID, ObjectModelData>();

            // FREQ is set only when the file marks periodicity as specified. The date conversion
            // below calls ConvertFrequency on m_periodicity regardless of that flag.
            if (sc.Instruments.m_periodicitySpecified)
            {
                toSet[TScenarioParameterID.FREQ] = new EnumData(typeof(TFrequency), (int)ConvertFrequency(sc.Instruments.m_periodicity));
            }

            DateTime startDate;
            DateTime endDate;
            // Quarterly dates go through the quarterly string parser. Every other frequency, daily
            // and yearly included, is parsed with Convert.ToDateTime under the current culture and
            // then passed through ValidateMonthlyDate.
            if (ConvertFrequency(sc.Instruments.m_periodicity) == TFrequency.Quarterly)
            {
                startDate = BelteTro.Utility.QuarterlyStringToDateTime(sc.m_start_date);
                endDate = BelteTro.Utility.QuarterlyStringToDateTime(sc.m_end_date);
            }
            else
            {
                startDate = Convert.ToDateTime(sc.m_start_date);
                endDate = Convert.ToDateTime(sc.m_end_date);
                startDate = ValidateMonthlyDate(startDate);
                endDate = ValidateMonthlyDate(endDate);
            }
            toSet[TScenarioParameterID.StartDate] = new DateData(startDate);
            toSet[TScenarioParameterID.EndDate] = new DateData(endDate);

            toSet[TScenarioParameterID.APPLY_TAXES] = new BoolData(sc.Instruments.m_is_aftertax);

            TCurrency cur;
            // Enum.TryParse is case-sensitive. Text that is not a TCurrency member name or number
            // falls back to USD, so "xyz" yields USD.
            bool parse = Enum.TryParse(sc.m_base_currency, out cur);
            if (!parse)
                cur = TCurrency.USD;
            toSet[TScenarioParameterID.BaseCurrency] = new StringData(cur.ToString());
            toSet[TScenarioParameterID.SET_PORTFOLIO_VALUE] = new DoubleData(sc.PortfolioLevelRiskAnalysis.m_porfolio_value);
            toSet[TScenarioParameterID.INVESTMENT_HORIZON] = new DoubleData(sc.PortfolioLevelRiskAnalysis.m_time_horizon);


            toSet[TScenarioParameterID.FEDERAL_QUALIFIED_DIVIDEND_RATE] = new DoubleData(sc.Taxes.m_qualified_dividend_federal_tax_rate);
            toSet[TScenarioParameterID.CAPITAL_GAINS_RATE]              = new DoubleData(sc.Taxes.m_capital_gains_tax_rate);

            if (sc.Taxes.m_effective_tax_modeSpecified)
            {
                toSet[TScenarioParameterID.EFFECTIVE_TAX_TYPE] = new EnumData(typeof(TEffectiveTaxRate), (int)ConvertActiveTaxRateType(sc.Taxes.m_effective_tax_mode));
            }

            // The active risk type combines the file's active basis with the after-tax flag; see
            // ConvertActiveRiskType for the pairs.
            toSet[TScenarioParameterID.ACTIVE_RISK_ESTIMATE_TYPE] = new EnumData(typeof(TAssetRiskEstimates), (int)ConvertActiveRiskType(sc.Instruments.m_active_risk_estimation, sc.Instruments.m_is_aftertax));

            // Risk settings are read only from the first instrument's risk estimations. When
            // several estimations set the same id, the last one wins.
            if (sc.Instruments.Instrument.Length > 0)
            {
                InstrumentType instrument = sc.Instruments.Instrument[0];
                foreach (RiskEstimationTypeRiskEstimation riskEstimate in instrument.RiskEstimations.RiskEstimation)
                {
                    if (riskEstimate.m_estimate_basis == RiskEstimationBasisType.Exponential &&
                        riskEstimate.m_decay_factorSpecified)
                    {
                        toSet[TScenarioParameterID.EXPONENTIAL_DECAY_FACTOR] = new DoubleData(riskEstimate.m_decay_factor);
                    }
                    if (riskEstimate.m_is_risk_mle_checkedSpecified)
                    {
                        // The MLE flag is converted to 0 or 1 and used directly as the
                        // THistoricalEstimationType value.
                        toSet[TScenarioParameterID.HISTORICAL_ESTIMATION_TYPE] = new EnumData(typeof(THistoricalEstimationType), Convert.ToInt32(riskEstimate.m_is_risk_mle_checked));
                    }

                    if (riskEstimate.m_outlier_forecastSpecified)
                    {
                        toSet[TScenarioParameterID.OUTLIER_FORECAST] = new DoubleData(riskEstimate.m_outlier_forecast);
                    }

                    // The outlier threshold is taken only from inlier or outlier estimations that
                    // specify it.
                    if (riskEstimate.m_outlier_thresholdSpecified &&
                        (riskEstimate.m_estimate_basis == RiskEstimationBasisType.Inlier ||
                        riskEstimate.m_estimate_basis == RiskEstimationBasisType.Outlier))
                    {
                        toSet[TScenarioParameterID.RISK_OUTLIER_THRESHOLD] = new DoubleData(riskEstimate.m_outlier_threshold);
                    }

                    if (riskEstimate.m_estimate_basis == RiskEstimationBasisType.Threshold)
                    {
                        // m_threshold_index is 1-based, so index "1" selects Instrument[0]. Zero
                        // or an index past the end throws, and a skipped instrument resolves to an
                        // empty asset id.
                        toSet[TScenarioParameterID.THRESH_ASSET_ID] = new StringData(GetAssetModelIdFromInstrumentId(sc, sc.Instruments.Instrument[Convert.ToInt32(riskEstimate.m_threshold_index) - 1].m_instrument_id));
                        // ConvertOperatorType falls back to EQUAL_TO for unknown text, whereas
                        // ConvertSeriesThresholdType throws for unknown text.
                        toSet[TScenarioParameterID.RISK_THRESH_OPERATOR] = new EnumData(typeof(TOperators), (int)ConvertOperatorType(riskEstimate.m_threshold_operator));
                        toSet[TScenarioParameterID.THRESH_TYPE] = new EnumData(typeof(TSeriesThresholdType), (int)ConvertSeriesThresholdType(riskEstimate.m_threshold_type));
                        toSet[TScenarioParameterID.THRESH_VALUE] = new DoubleData(riskEstimate.m_threshold_value);

                    }
                }
            }

            toSet[TScenarioParameterID.ACTIVE_RETURN_ESTIMATE_TYPE] = new EnumData(typeof(TAssetReturnEstimates), (int)ConvertActiveReturnType(sc.Instruments.m_active_return_estimation, sc.Instruments.m_is_aftertax));
            toSet[TScenarioParameterID.USE_MARKET_PORTFOLIO] = new BoolData(sc.Instruments.m_use_rendalin_portfolio);

            // Return settings are likewise read only from the first instrument's return
            // estimations.
            if (sc.Instruments.Instrument.Length > 0)
            {
                InstrumentType instrument = sc.Instruments.Instrument[0];
                foreach (ReturnEstimationTypeReturnEstimation returnEstimate in instrument.ReturnEstimations.ReturnEstimation)
                {
                    if (returnEstimate.m_risk_free_rateSpecified)
                    {
                        toSet[TScenarioParameterID.RiskFreeRate] = new DoubleData(returnEstimate.m_risk_free_rate);
                    }

                    if (returnEstimate.m_market_returnSpecified)
                    {
                        toSet[TScenarioParameterID.MARKET_RETURN_ESTIMATE] = new DoubleData(returnEstimate.m_market_return);
                    }
                    if (returnEstimate.m_bl_tauSpecified)
                    {
                        toSet[TScenarioParameterID.BL_TAU] = new DoubleData(returnEstimate.m_bl_tau);
                    }

                    // RETURN_ASSET_ID is set only when some instrument id equals m_min_index. If
                    // several estimations match, the last match wins; if none match, the key is
                    // not set.
                    foreach (InstrumentType eachInstrument in sc.Instruments.Instrument)
                    {
                        if (eachInstrument.m_instrument_id == returnEstimate.m_min_index)
                        {
                            toSet[TScenarioParameterID.RETURN_ASSET_ID] = new StringData(GetAssetModelIdFromInstrumentId(sc, eachInstrument.m_instrument_id));
                        }
                    }

                    if (returnEstimate.m_risk_aversionSpecified)
                    {
                        toSet[TScenarioParameterID.RiskAversion] = new DoubleData(returnEstimate.m_risk_aversion);
                    }
                    if (returnEstimate.m_min_returnSpecified)
                    {
                        toSet[TScenarioParameterID.MINIMUM_RETURN] = new DoubleData(returnEstimate.m_min_return);
                    }
                }
            }

            // The three optimization aversion values are always written, with no specified-flag
            // check.
            toSet[TScenarioParameterID.FSO_RISK_AVERSION] = new DoubleData(sc.Optimization.m_risk_aversion);
            toSet[TScenarioParameterID.FSO_TE_AVERSION1] = new DoubleData(sc.Optimization.m_te_aversion);
            toSet[TScenarioParameterID.FSO_TE_AVERSION2] = new DoubleData(sc.Optimization.m_te_aversion2);
            if (sc.Optimization.m_optimization_typeSpecified)
            {
                toSet[TScenarioParameterID.OptimizationType] = new EnumData(typeof(TOptimizationType), (int)ConvertActiveOptimizationType(sc.Optimization.m_optimization_type));
            }

            toSet[TScenarioParameterID.ACTIVE_EXPOSURE_TO_LOSS_TYPE] = new EnumData(typeof(TExposureToLossAnalysisType), (int)ConvertActiveExposureToLossType(sc.PortfolioLevelRiskAnalysis.m_analysis_method));
            toSet[TScenarioParameterID.VAR1_PROBABILITY] = new DoubleData(sc.PortfolioLevelRiskAnalysis.m_var_threshold);
            toSet[TScenarioParameterID.POL1_ABSOLUTE] = new DoubleData(sc.PortfolioLevelRiskAnalysis.m_absolute_loss);
            toSet[TScenarioParameterID.POL1_RELATIVE] = new DoubleData(sc.PortfolioLevelRiskAnalysis.m_relative_loss);

            if (sc.AssetLevelRiskAnalysis.m_deltaSpecified)
            {
                toSet[TScenarioParameterID.ASSET_LEVEL_RISK_DELTA] = new DoubleData(sc.AssetLevelRiskAnalysis.m_delta);
            }

            // This comes after the risk loop, so the asset-level threshold is the value finally
            // sent for OUTLIER_FORECAST.
            toSet[TScenarioParameterID.OUTLIER_FORECAST] = new DoubleData(sc.AssetLevelRiskAnalysis.m_threshold);

            // Parametric calculation always stores Bootstrap. Only other calculation methods
            // convert the file's simulation method.
            if (sc.PortfolioLevelRiskAnalysis.m_calculationMethod == CalculationMethodType.PARAMETRIC)
            {
                toSet[TScenarioParameterID.SIMULATION_METHOD] = new EnumData(typeof(TSimulationType), (int)TSimulationType.Bootstrap);
            }
            else
            {
                toSet[TScenarioParameterID.SIMULATION_METHOD] = new EnumData(typeof(TSimulationType), (int)ConvertActiveSimulationType(sc.SimulationAnalysis.m_simulation_method));
            }

            // m_simulation_paths is converted with Convert.ToInt32, which throws on non-numeric
            // text.
            toSet[TScenarioParameterID.NUM_SIM_PATHS] = new IntData(Convert.ToInt32(sc.SimulationAnalysis.m_simulation_paths));

            foreach (var obj in toSet)
            {
                SetScenarioVariableNoCallback(obj.Key, obj.Value);
            }
        }

        /// <summary>
        /// Creates min-max bounds, asset groups, portfolio constraints, asset constraints and group
        /// constraints, in that order. A section is skipped when it or its inner array is null.
        /// Groups are created before group constraints because those look groups up by display
        /// name.
        /// </summary>
        private void ProcessConstraints(DocumentWorkspaceScenario sc)
        {
            //create min-max constraints for each asset
            if (sc.Optimization.Constraints.WeightsBounds != null &&
                sc.Optimization.Constraints.WeightsBounds.WBConstraint != null)
            {
                foreach (WBConstraintType constraint in sc.Optimization.Constraints.WeightsBounds.WBConstraint)
                {
                    // Each bound names its asset by model name. An instrument skipped for a
                    // missing series passes an empty string.
                    SetMinMaxConstraintNoCallback(GetAssetModelIdFromInstrumentId(sc, constraint.m_instrument_id) , constraint.m_min_weight, constraint.m_max_weight);

                }
            }

            //create asset groups
            if (sc.Optimization.Constraints.GroupDefinitions != null &&
                sc.Optimization.Constraints.GroupDefinitions.GroupDefinition != null)
            {
                foreach (GroupDefinitionType group in sc.Optimization.Constraints.GroupDefinitions.GroupDefinition)
                {
                    List<string> assetIDs = new List<string>();
                    List<double> scalars = new List<double>();
                    List<bool> fixedWeight = new List<bool>();

                    // Each group member contributes its asset id, its scalar, and a fixed-weight
                    // flag in matching positions.
                    foreach (AssetScalarType assetScalar in group.AssetScalar)
                    {
                        assetIDs.Add(GetAssetModelIdFromInstrumentId(sc, assetScalar.m_instrument_id));
                        scalars.Add(assetScalar.m_scalar);
                        // A zero scalar gives a false flag and any other scalar gives true, so
                        // scalars 0.5 and 0 give true and false.
                        if (assetScalar.m_scalar == 0)
                            fixedWeight.Add(false);
                        else
                            fixedWeight.Add(true);
                    }
                    CreateGroupDefinition(assetIDs, scalars, fixedWeight, group.m_group_name, true);
                }
            }

            if (sc.Optimization.Constraints.PortfolioConstraints != null &&
               sc.Optimization.Constraints.PortfolioConstraints.PortfolioConstraint != null)
            {
                foreach (PortfolioConstraintType constraint in sc.Optimization.Constraints.PortfolioConstraints.PortfolioConstraint)
                {
                    // Portfolio constraints carry no asset or second operand; only the operator,
                    // right-hand side and value type are sent.
                    CreateConstraint(TConstraintType.PortfolioConstraint, null, ConvertConstraintOperatorType(constraint.m_operator), null, constraint.m_rhs, ConvertConstraintValueType(constraint.m_portfolio_constraint_type));
                }
            }

            if (sc.Optimization.Constraints.AssetConstraints != null &&
               sc.Optimization.Constraints.AssetConstraints.AssetConstraint != null)
            {
                foreach (AssetConstraintType constraint in sc.Optimization.Constraints.AssetConstraints.AssetConstraint)
                {
                    CreateConstraint(TConstraintType.AssetConstraint, GetAssetModelIdFromInstrumentId(sc, constraint.m_instrument_id), ConvertConstraintOperatorType(constraint.m_operator), null, constraint.m_rhs, ConvertConstraintValueType(constraint.m_asset_constraint_type));

                }
            }

            if (sc.Optimization.Constraints.GroupConstraints != null &&
               sc.Optimization.Constraints.GroupConstraints.GroupConstraint != null)
            {

                // Fetches every group definition, including those just created above, to map
                // display names to group ids.
                GroupDefinitionsMessage message = new GroupDefinitionsMessage();
                message.Action = TMessageAction.Get;
                GroupDefinitionsMessage returnMessage = new GroupDefinitionsMessage(m_Session.HandleSynchronousMessage(message));

                if (returnMessage.Successful)
                {
                    Dictionary<string, long> nameToIDMap = new Dictionary<string, long>();
                    for (int j = 0; j < returnMessage.GroupDisplayNames.Count; j++)
                    {
                        // Add throws ArgumentException if two groups share a display name.
                        // GroupIDs is indexed by the same position as GroupDisplayNames.
                        nameToIDMap.Add(returnMessage.GroupDisplayNames[j], returnMessage.GroupIDs[j]);
                    }

                    foreach (GroupConstraintType constraint in sc.Optimization.Constraints.GroupConstraints.GroupConstraint)
                    {

                        // The dictionary indexer throws KeyNotFoundException when the constraint
                        // names a group that is not defined.
                        long group1ID = nameToIDMap[constraint.Group[0].m_group_definition_name];   

                        // Ratio constraints relate two groups, so they also resolve the second
                        // group's name. Every other type constrains the first group alone.
                        if (constraint.m_group_constraint_type == PortfolioConstraintTypeType.Ratio)
                        {
                            long group2ID = nameToIDMap[constraint.Group[1].m_group_definition_name];  
                            CreateConstraint(TConstraintType.RelativeGroupConstraint, group1ID, ConvertConstraintOperatorType(constraint.m_operator), group2ID, constraint.m_rhs, ConvertConstraintValueType(constraint.m_group_constraint_type));
                        }
                        else
                        {
                            CreateConstraint(TConstraintType.GroupConstraint, group1ID, ConvertConstraintOperatorType(constraint.m_operator), null, constraint.m_rhs, ConvertConstraintValueType(constraint.m_group_constraint_type));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the case file against an XSD loaded from an absolute path by reading the whole
        /// document, so every validation event fires. It returns the accumulated warnings and
        /// errors, or an empty string when there are none. Any exception, including a missing file
        /// or schema, is returned as text instead of being thrown.
        /// </summary>
        private String ValidateXml()
        {
            m_validationErrors = string.Empty;
            try
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                xmlSettings.Schemas.Add(null, @"C:\dev\optimizer\WPA30\GUIClient\CaseFileConversion\LegacyCaseFile.xsd");
                xmlSettings.ValidationType = ValidationType.Schema;
                xmlSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(xmlSettings_ValidationEventHandler);

                XmlReader xmlParser = XmlReader.Create(new FileStream(m_filePath, FileMode.Open, FileAccess.Read), xmlSettings);

                // Read is called only to drive the reader to the end; validation happens as a side
                // effect and is reported through the handler.
                while (xmlParser.Read())
                    continue;

            }
            catch (Exception e)
            {
                m_validationErrors = "Validation Exception " + e.Message + e.StackTrace;
            }
            return m_validationErrors;
        }

        /// <summary>
        /// Appends each warning or error on its own line with a severity prefix. Events of any
        /// other severity are ignored.
        /// </summary>
        private void xmlSettings_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                m_validationErrors += "\r\n WARNING: " + e.Message;
            }
            else if (e.Severity == System.Xml.Schema.XmlSeverityType.Error)
            {
                m_validationErrors += "\r\n ERROR: " + e.Message;
            }
        }

        /// <summary>
        /// Maps the four listed periodicities one to one. Any other value throws, so the Monthly
        /// initial value is never returned for an unlisted input.
        /// </summary>
        private TFrequency ConvertFrequency(PeriodicityType periodicity)
        {
            TFrequency frequency = TFrequency.Monthly;
            switch (periodicity)
            {
                case PeriodicityType.Daily:
                    frequency = TFrequency.Daily;
                    break;
                case PeriodicityType.Monthly:
                    frequency = TFrequency.Monthly;
                    break;
                case PeriodicityType.Quarterly:
                    frequency = TFrequency.Quarterly;
                    break;
                case PeriodicityType.Yearly:
                    frequency = TFrequency.Yearly;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert periodicity " + periodicity.ToString() + " to frequency");
            }
            return frequency;
        }

        /// <summary>
        /// Calculated and user-defined modes map directly; any other mode throws.
        /// </summary>
        private TEffectiveTaxRate ConvertActiveTaxRateType(EffectiveTaxRateCalculationMode taxMode)
        {
            TEffectiveTaxRate rate = TEffectiveTaxRate.CALCULATED;

            switch (taxMode)
            {
                case EffectiveTaxRateCalculationMode.Calculated:
                    rate = TEffectiveTaxRate.CALCULATED;
                    break;
                case EffectiveTaxRateCalculationMode.UserDefined:
                    rate = TEffectiveTaxRate.USER_DEFINED;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert effective tax rate type " + taxMode.ToString());
            }

            return rate;
        }

        /// <summary>
        /// Pairs each risk basis with its pretax or after-tax model value according to useAfterTax.
        /// MLEHistorical shares Historical's mapping. PreTaxViews and None ignore the flag and
        /// always give a pretax value. Unlisted bases throw.
        /// </summary>
        private TAssetRiskEstimates ConvertActiveRiskType(RiskEstimationBasisType riskEstimationBasisType, bool useAfterTax)
        {
            TAssetRiskEstimates attributeMode = TAssetRiskEstimates.HISTORICAL_PRETAX;
            switch (riskEstimationBasisType)
            {
                case RiskEstimationBasisType.Blend:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.BLEND_PRETAX;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.BLEND_AFTERTAX;
                    }
                    break;
                case RiskEstimationBasisType.Exponential:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.EXPONENTIAL_PRETAX;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.ExponentialAfterTax;
                    }
                    break;
                case RiskEstimationBasisType.Historical:
                case RiskEstimationBasisType.MLEHistorical:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.HISTORICAL_PRETAX;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.HistoricalAfterTax;
                    }
                    break;
                case RiskEstimationBasisType.Inlier:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.INLIER_PRETAX;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.INLIER_AFTERTAX;
                    }
                    break;
                case RiskEstimationBasisType.Outlier:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.OUTLIER_PRETAX;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.OUTLIER_AFTERTAX;
                    }
                    break;
                case RiskEstimationBasisType.Threshold:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.THRESHOLD_PRETAX;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.THRESHOLD_AFTERTAX;
                    }
                    break;
                case RiskEstimationBasisType.PreTaxViews:
                    attributeMode = TAssetRiskEstimates.PRETAX_VIEWS;
                    break;
                case RiskEstimationBasisType.Views:
                    if (!useAfterTax)
                    {
                        attributeMode = TAssetRiskEstimates.PRETAX_VIEWS;
                    }
                    else
                    {
                        attributeMode = TAssetRiskEstimates.AFTERTAX_VIEWS;
                    }
                    break;
                case RiskEstimationBasisType.None:
                    attributeMode = TAssetRiskEstimates.HISTORICAL_PRETAX;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert risk estimation type " + riskEstimationBasisType.ToString());
            }
            return attributeMode;
        }

        /// <summary>
        /// Pairs each return basis with its pretax or after-tax model value. MLEHistorical and None
        /// both share Historical's mapping and still respect useAfterTax. HistViews and BetaViews
        /// both map to the combined historical-and-beta-views value. Unlisted bases throw.
        /// </summary>
        private TAssetReturnEstimates ConvertActiveReturnType(ReturnEstimationBasisType returnEstimationBasisType, bool useAfterTax)
        {
            TAssetReturnEstimates returnType = TAssetReturnEstimates.HISTORICAL_PRETAX;
            switch (returnEstimationBasisType)
            {
                case ReturnEstimationBasisType.Beta:
                    if (!useAfterTax)
                    {
                        returnType = TAssetReturnEstimates.BETA_PRETAX;
                    }
                    else
                    {
                        returnType = TAssetReturnEstimates.BETA_AFTERTAX;
                    }
                    break;
                case ReturnEstimationBasisType.BlackLitterman:
                    if (!useAfterTax)
                    {
                        returnType = TAssetReturnEstimates.BLACKLIT_PRETAX;
                    }
                    else
                    {
                        returnType = TAssetReturnEstimates.BLACKLIT_AFTERTAX;
                    }
                    break;
                case ReturnEstimationBasisType.Historical:
                case ReturnEstimationBasisType.MLEHistorical:
                case ReturnEstimationBasisType.None:
                    if (!useAfterTax)
                    {
                        returnType = TAssetReturnEstimates.HISTORICAL_PRETAX;
                    }
                    else
                    {
                        returnType = TAssetReturnEstimates.HistoricalAfterTax;
                    }
                    break;
                case ReturnEstimationBasisType.HistViews:
                case ReturnEstimationBasisType.BetaViews:
                    if (!useAfterTax)
                    {
                        returnType = TAssetReturnEstimates.HISTORICAL_AND_BETA_VIEWS_PRETAX;
                    }
                    else
                    {
                        returnType = TAssetReturnEstimates.HISTORICAL_AND_BETA_VIEWS_AFTERTAX;
                    }
                    break;
                case ReturnEstimationBasisType.Implied:
                    if (!useAfterTax)
                    {
                        returnType = TAssetReturnEstimates.IMPLIED_PRETAX;
                    }
                    else
                    {
                        returnType = TAssetReturnEstimates.ImpliedAfterTax;
                    }
                    break;
                case ReturnEstimationBasisType.Views:
                    if (!useAfterTax)
                    {
                        returnType = TAssetReturnEstimates.PRETAX_VIEWS;
                    }
                    else
                    {
                        returnType = TAssetReturnEstimates.AFTERTAX_VIEWS;
                    }
                    break;
                default:
                    throw new NotImplementedException("Could not convert return estimation type " + returnEstimationBasisType.ToString());
            }
            return returnType;
        }

        /// <summary>
        /// Maps the three operator strings. Unlike the other converters, unknown or null text
        /// silently returns EQUAL_TO instead of throwing.
        /// </summary>
        private TOperators ConvertOperatorType(string operatorString)
        {
            TOperators retVal = TOperators.EQUAL_TO;
            switch (operatorString)
            {
                case "EQ":
                    retVal = TOperators.EQUAL_TO;
                    break;
                case "LEEQ":
                    retVal = TOperators.NOT_GREATER_THAN_OR_EQUAL_TO;
                    break;
                case "LGEQ":
                    retVal = TOperators.GREATER_THAN_OR_EQUAL_TO;
                    break;
                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts only the two exact strings; anything else, including a different case, throws.
        /// </summary>
        private TSeriesThresholdType ConvertSeriesThresholdType(string threshTypeString)
        {
            TSeriesThresholdType retVal = TSeriesThresholdType.EXPECTED_RETURN;
            switch (threshTypeString)
            {
                case "EXPECTED_RETURN":
                    retVal = TSeriesThresholdType.EXPECTED_RETURN;
                    break;
                case "STANDARD_DEVIATION":
                    retVal = TSeriesThresholdType.StandardDeviation;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert series threshold type " + threshTypeString);
            }

            return retVal;
        }

        /// <summary>
        /// Maps each of the five optimization codes to its model type; any other code throws.
        /// </summary>
        private TOptimizationType ConvertActiveOptimizationType(OptimizationTypeType optTypeType)
        {
            TOptimizationType type = TOptimizationType.MINIMUM_VARIANCE;

            switch (optTypeType)
            {
                case OptimizationTypeType.FSO:
                    type = TOptimizationType.FSO;
                    break;
                case OptimizationTypeType.MV:
                    type = TOptimizationType.MINIMUM_VARIANCE;
                    break;
                case OptimizationTypeType.MTE:
                    type = TOptimizationType.MINIMUM_TRACKING_ERROR;
                    break;
                case OptimizationTypeType.MVTE:
                    type = TOptimizationType.ACTIVE_RISK_RETURN;
                    break;
                case OptimizationTypeType.MTT:
                    type = TOptimizationType.MINIMUM_TOTAL_RISK;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert optimization type " + optTypeType.ToString());
            }
            return type;
        }

        /// <summary>
        /// None and VAR both map to value at risk; any unlisted method throws.
        /// </summary>
        private TExposureToLossAnalysisType ConvertActiveExposureToLossType(PortfolioLevelRiskAnalysisMethodType portfolioLevelType)
        {
            TExposureToLossAnalysisType type = TExposureToLossAnalysisType.ValueAtRisk;

            switch (portfolioLevelType)
            {
                case PortfolioLevelRiskAnalysisMethodType.CONDITIONALVAR:
                    type = TExposureToLossAnalysisType.CONDITIONAL;
                    break;

                case PortfolioLevelRiskAnalysisMethodType.JPOL:
                    type = TExposureToLossAnalysisType.JOINT;
                    break;

                case PortfolioLevelRiskAnalysisMethodType.POL:
                    type = TExposureToLossAnalysisType.POSITIONAL;
                    break;

                case PortfolioLevelRiskAnalysisMethodType.None:
                case PortfolioLevelRiskAnalysisMethodType.VAR:
                    type = TExposureToLossAnalysisType.ValueAtRisk;
                    break;


                default:
                    throw new NotImplementedException("Unable to convert portfolio level risk analysis type " + portfolioLevelType.ToString());
            }
            return type;
        }

        /// <summary>
        /// Bootstrap and Monte Carlo map directly; any other method throws.
        /// </summary>
        private TSimulationType ConvertActiveSimulationType(SimulationMethodType simMethodType)
        {
            TSimulationType simType = TSimulationType.Bootstrap;

            switch (simMethodType)
            {
                case SimulationMethodType.BOOTSTRAP:
                    simType = TSimulationType.Bootstrap;
                    break;
                case SimulationMethodType.MONTE_CARLO:
                    simType = TSimulationType.MonteCarlo;
                    break;

                default:
                    throw new NotImplementedException("Unable to convert simulation type " + simMethodType.ToString());
            }
            return simType;
        }

        /// <summary>
        /// The three enum operators map to equal, less-or-equal and greater-or-equal; any other
        /// value throws.
        /// </summary>
        private TConstraintOperator ConvertConstraintOperatorType(ConstraintOperatorType constraintOperatorType)
        {
            TConstraintOperator opType = TConstraintOperator.Equal;

            switch (constraintOperatorType)
            {
                case ConstraintOperatorType.EQ:
                    opType = TConstraintOperator.Equal;
                    break;
                case ConstraintOperatorType.LEEQ:
                    opType = TConstraintOperator.LessOrEqual;
                    break;
                case ConstraintOperatorType.LGEQ:
                    opType = TConstraintOperator.GreaterOrEqual;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert constraint operator type " + constraintOperatorType.ToString());
            }

            return opType;
        }

        /// <summary>
        /// Weight, ratio, return and risk map directly; any other type throws.
        /// </summary>
        private TConstraintValueType ConvertConstraintValueType(PortfolioConstraintTypeType constraintType)
        {
            TConstraintValueType opType = TConstraintValueType.Weight;

            switch(constraintType)
            {
                case PortfolioConstraintTypeType.Weight:
                    opType = TConstraintValueType.Weight;
                    break;
                case PortfolioConstraintTypeType.Ratio:
                    opType = TConstraintValueType.RATIO;
                    break;
                case PortfolioConstraintTypeType.Return:
                    opType = TConstraintValueType.Return;
                    break;
                case PortfolioConstraintTypeType.Risk:
                    opType = TConstraintValueType.Risk;
                    break;
                default:
                    throw new NotImplementedException("Unable to convert constraint type " + constraintType.ToString());
            }
            return opType;
        }

        /// <summary>
        /// Targets the model scenario and goes through HandleMessage rather than the synchronous
        /// path, so no response is inspected for success.
        /// </summary>
        private void SetScenarioVariableNoCallback(TScenarioParameterID parameterID, ObjectModelData data)
        {
            ScenarioVariableMessage message = new ScenarioVariableMessage();
            message.Action = TMessageAction.Set;
            message.ParameterID = parameterID;
            message.ScenarioID = TScenarioID.MODEL_SCENARIO;
            message.AddData(TMessageData.OBJECT_MODEL_DATA, data);

            HandleMessage(message);
        }

        /// <summary>
        /// Sends one Set message with the asset's lower and upper weight bounds; like the scenario
        /// setter, it does not wait for a response.
        /// </summary>
        public void SetMinMaxConstraintNoCallback(string assetID, double lowerBound, double upperBound)
        {
            MinMaxConstraintsMessage message = new MinMaxConstraintsMessage();
            message.Subject = TMessageSubject.MinMaxConstraint;
            message.Action = TMessageAction.Set;
            message.AssetID = assetID;
            message.Min = lowerBound;
            message.Max = upperBound;
            HandleMessage(message);
        }


        /// <summary>
        /// Returns the asset name recorded by ProcessAssets for this scenario, or an empty string
        /// when the id was never mapped.
        /// </summary>
        private string GetAssetModelIdFromInstrumentId(DocumentWorkspaceScenario sc, string instrumentId)
        {
            string retVal = string.Empty;
            if (m_instrumentIdToAssetModelId.ContainsKey(instrumentId))
                retVal = m_instrumentIdToAssetModelId[instrumentId];
            return retVal;
        }


        /// <summary>
        /// Read-only access to the path given at construction.
        /// </summary>
        public string FilePath
        {
            get { return m_filePath; }
        }
    }
}
