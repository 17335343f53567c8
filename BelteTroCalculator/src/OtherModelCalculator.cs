/*
 * Handles four kinds of model messages, each registered in the constructor together with validator
 * rules for the data it reads; every handler checks subject and action and otherwise returns
 * NotHandledMessage so other handlers can try. The save and export handlers read scenario,
 * portfolio and simulation state from m_Model and write it through m_UtilityCalculator to a MAT
 * file or an Excel workbook. The scenario-variable and checksum handlers derive values (available
 * frequencies, common date bounds, MD5 checksums of return matrices) and store them back into the
 * scenario model as derived variables. Preparation and recalculation go through
 * m_ModelCalculatorUtility, and one static lock serializes matrix serialization across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BelteTroCalculator;
using BelteTroCalculator.ExtensionMethods;
using BelteTro;
using WPA30MatlabCalculator;
using WPA30Messaging;
using BelteTroTypes;
using WPA30FormStatus;
using System.Security.Cryptography;


namespace BelteTroCalculator
{
    /// <summary>
    /// Message-driven calculator whose handlers are added to the base class's m_MessageHandlers
    /// list, so they run only when the model routes a matching message here.
    /// </summary>
    public class OtherModelCalculator : BaseModelCalculator
    {
        /// <summary>
        /// Static, so the lock in ObjectToByteArray is shared by every instance of this class, not
        /// just one.
        /// </summary>
        private static readonly object locker = new object();
        
        /// <summary>
        /// Source of the asset, scenario, portfolio and time series models, the message validator,
        /// and ModelManagerMessageHandler for sending messages to other models.
        /// </summary>
        private Model m_Model;

        private ModelCalculator m_ModelCalculator;
        /// <summary>
        /// Every MAT-file and Excel write in this class goes through this object.
        /// </summary>
        private IUtilityCalculator m_UtilityCalculator;
        /// <summary>
        /// Supplies prepared assets, time series, adjusted returns, wealth and cash-flow matrices
        /// and estimates, recalculating them where the method name says so.
        /// </summary>
        private ModelCalculatorUtility m_ModelCalculatorUtility;

        public OtherModelCalculator(Model m, ModelCalculator mc, IUtilityCalculator utilCalc, ModelCalculatorUtility modelUtil)
        {
            m_Model = m;
            m_ModelCalculator = mc;
            m_UtilityCalculator = utilCalc;
            m_ModelCalculatorUtility = modelUtil;

            // Each handler is paired with a validator entry naming the message data key and the
            // type it must carry, so a message is described by its subject, action and data.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSaveToMATFile));
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.Utility, TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.SaveFileName, typeof(string), true));

            // The export handler checks for SaveFileName itself as well, and returns
            // NotHandledMessage rather than an error when it is absent.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageExportWealthMatrixToExcel));
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.WealthMatrix, TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.SaveFileName, typeof(string), true));

            // ScenarioModel
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCalculateScenarioVariable));
            // ParameterID picks which derived scenario variable is computed; see
            // MessageCalculateScenarioVariable for which IDs are acted on.
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.ScenarioVariable, TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true),
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCalculateTimeSeriesChecksum));
            // Same validator call as above, but given an explicit array with a single
            // optional-looking ScenarioID entry.
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.TimeSeries, TMessageAction.Calculate,
                new MessageValidator.Triplet[]
                {
                    new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), false)
                });
        }

        /// <summary>
        /// Dispatches on ParameterID. AvailableFrequencies is handled only for Calculate, while the
        /// two common-date parameters are handled for both Calculate and Refresh; any other
        /// parameter leaves NotHandledMessage.
        /// </summary>
        private Message MessageCalculateScenarioVariable(Message m)
        {
            Message ret_msg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.ScenarioVariable)
            {
                if (m.Action == TMessageAction.Calculate)
                {
                    TScenarioParameterID param = (TScenarioParameterID)m.GetData(TMessageData.ParameterID);
                    if (param == TScenarioParameterID.AvailableFrequencies)
                    {
                        // For AvailableFrequencies the switch below matches no case, so this
                        // result is what is returned.
                        ret_msg = this.MessageCalculateAvailableFrequencies(m);
                    }
                }
                if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Refresh)
                {
                    TScenarioParameterID param = (TScenarioParameterID)m.GetData(TMessageData.ParameterID);
                    switch (param)
                    {
                        case TScenarioParameterID.MaximumCommonTimeSeriesDate:
                            // The flag passed here selects the key and the bound used in
                            // MessageCalculateCommonDates: true stores under
                            // MaximumCommonTimeSeriesDate using the start-date comparison, false
                            // under MinimumCommonTimeSeriesDate using the end-date comparison.
                            ret_msg = MessageCalculateCommonDates(m, true);
                            break;
                        case TScenarioParameterID.MinimumCommonTimeSeriesDate:
                            ret_msg = MessageCalculateCommonDates(m, false);
                            break;
                    }
                }
            }

            return ret_msg;
        }

        /// <summary>
        /// Writes the scenario variables, portfolios and their attributes, active estimates,
        /// simulation matrices and adjusted time series data into one MAT file, one named group per
        /// save call. The returned message reflects only the final preparation and lookup steps;
        /// earlier writes do not change it.
        /// </summary>
        private Message MessageSaveToMATFile(Message m)
        {
            Message ret_msg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.Utility && m.Action == TMessageAction.Calculate)
            {
                if (m.HasData(TMessageData.SaveFileName))
                {
                    string file_name = (string)m.GetData(TMessageData.SaveFileName);
                    List<Asset.Key> asset_keys;
                    // assets is overwritten later by the out argument of
                    // PrepareAssetsAndTimeSeries before the time series block uses it.
                    Asset[] assets = m_Model.AssetModel.SelectedAssets.GetSortedList(out asset_keys).ToArray();

                    // ScenarioID is read by direct cast from the message data; it decides which
                    // scenario's time series settings are looked up and saved.
                    TScenarioID scenario_id = (TScenarioID)m.GetData(TMessageData.ScenarioID);

                    try
                    {
                        // Every save call below targets the same file_name, so any existing file
                        // is removed once before the first group is written.
                        File.Delete(file_name);
                    }
                    catch
                    {
                        // Just continue, save to file function will display that it couldn't save the file
                    }

                    // Save the scenario variables.
                    foreach (KeyValuePair<ScenarioModel.Key, ObjectModelData> kvp in m_Model.ScenarioModel.ScenarioVariables)
                    {
                        // Group names are dot-joined paths built from the key fields, e.g.
                        // scenario S and parameter P give "Scenario.S.P", so each scenario's
                        // variables form a separate branch.
                        string group_name = "Scenario." + kvp.Key.m_ScenarioID + "." + kvp.Key.m_ParameterID;
                        WriteOMDToMat(file_name, group_name, kvp.Value);
                    }
                    // Save the portfolio IDs and their weights.              
                    PortfoliosMessage portfolios_msg = new PortfoliosMessage();
                    // Asks the portfolio model, through the model manager, for every portfolio of
                    // the default scenario, regardless of the scenario requested in m.
                    portfolios_msg.Subject = TMessageSubject.Portfolio;
                    portfolios_msg.Action = TMessageAction.GetAllPortfolios;
                    portfolios_msg.ScenarioID = TScenarioID.Default;
                    Message pm = m_Model.ModelManagerMessageHandler(portfolios_msg);
                    if (pm.Code == TMessageResponseCode.Success)
                    {
                        // The lists are read from portfolios_msg itself, so this relies on the
                        // handler filling in the request object it was given; pm is consulted only
                        // for its Code.
                        PortfoliosMessage response_msg = portfolios_msg;
                        // PortfolioIDs, PortfolioNames and Weights are indexed in parallel by i; a
                        // portfolio named X gets groups "Portfolio.X.id" and
                        // "Portfolio.X.weights".
                        for (int i = 0; i < response_msg.PortfolioIDs.Count; i++)
                        {
                            string group_name = "Portfolio." + response_msg.PortfolioNames[i] + ".id";
                            m_UtilityCalculator.SaveToMATFile(file_name, group_name, response_msg.PortfolioIDs[i]);

                            // Weights[i] is copied into a list and back to an array before saving,
                            // giving a double[] of the same length.
                            List<double> weights = new List<double>();
                            for (int j = 0; j < response_msg.Weights[i].Length; j++)
                            {
                                weights.Add(response_msg.Weights[i][j]);
                            }
                            group_name = "Portfolio." + response_msg.PortfolioNames[i] + ".weights";
                            m_UtilityCalculator.SaveToMATFile(file_name, group_name, weights.ToArray());

                            Portfolio.Key pk = new Portfolio.Key(response_msg.PortfolioIDs[i]);
                            // The indexer assumes the portfolio listed by the response exists in
                            // PortfolioModel; each attribute is keyed by scenario and attribute
                            // type.
                            foreach (KeyValuePair<AttributesCollection<TPortfolioAttributeType>.Key, ObjectModelData> kvp in m_Model.PortfolioModel.Portfolios[pk].Attributes.Dictionary)
                            {
                                // E.g. portfolio X, scenario S, attribute A gives
                                // "Portfolio.X.Scenario.S.Attributes.A", under which ".Value"
                                // holds the data and ".Dirty" its dirty flag as text.
                                string parent_key = "Portfolio." + response_msg.PortfolioNames[i] + ".Scenario." + kvp.Key.m_ScenarioID + ".Attributes." + kvp.Key.m_AttributeType;
                                string key = parent_key + ".Value";
                                WriteOMDToMat(file_name, key, kvp.Value);
                                key = parent_key + ".Dirty";
                                m_UtilityCalculator.SaveToMATFile(file_name, key, kvp.Value.Dirty.ToString());
                            }
                        }
                    }

                    // Save the return risk correlation.
                    this.WriteActiveReturnRiskCorrToMat(file_name);

                    // Get the Simulations
                    foreach (KeyValuePair<ScenarioModel.SimulationKey, MatrixData> kvp in m_Model.ScenarioModel.SimulationMatrices.Dictionary)
                    {
                        // Simulation matrices are stored in binary files, so they are saved with
                        // SaveMWArrayToMATFile from that file rather than through WriteOMDToMat,
                        // which skips binary-backed matrices.
                        string group_name = "Scenario." + kvp.Key.m_ScenarioID + ".Simulations." + kvp.Key.m_Type;
                        m_UtilityCalculator.SaveMWArrayToMATFile(file_name, group_name, kvp.Value.MatrixBinaryFile);
                    }

                    // The lookup runs only when the preparation step succeeded, so both outcomes
                    // decide whether the time series block is written. The
                    // frequency always comes from the primary scenario, whatever scenario was
                    // requested.
                    ret_msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out TimeSeries[] time_series);
                    // omds stays null when preparation fails; it is read only inside the block
                    // guarded by the same ret_msg, so that null is never indexed.
                    ObjectModelData[] omds = null;
                    if (ret_msg.Successful)
                        ret_msg = m_Model.ScenarioModel.MultipleScenarioVariableLookup(scenario_id,
                        new TScenarioParameterID[]
                        {
                            TScenarioParameterID.UserDefinedStartDate,
                            TScenarioParameterID.UserDefinedEndDate,
                            TScenarioParameterID.BaseCurrency,
                            TScenarioParameterID.AdjustReturnsForInflation,
                            TScenarioParameterID.MeanLog
                        }, out omds);
                    // The result of this lookup is not checked; freq_data is cast immediately
                    // below.
                    m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID,
                        TScenarioParameterID.ActiveFrequency, out EnumData freq_data);
                    TFrequency freq = (TFrequency)freq_data.Value;

                    if (ret_msg.Successful)
                    {
                        // Indices follow the order of the parameter array above: start date, end
                        // date, base currency, inflation flag, mean-log setting.
                        DateData start_date = (DateData)omds[0];
                        DateData end_date = (DateData)omds[1];
                        StringData base_currency = (StringData)omds[2];
                        BoolData adjust_for_inflation = (BoolData)omds[3];
                        EnumData use_mean_log = (EnumData)omds[4];
                        // The mean-log flag is true only when the MeanLog enum value is exactly 1.
                        // Only combined_vals from this call is saved below; the five settings that
                        // produced it are saved alongside it so the matrix can be reproduced.
                        m_ModelCalculatorUtility.PrepareAdjustedDatesAndReturns(assets, time_series,
                                scenario_id, freq, start_date, end_date,
                                (string)base_currency, out DateTime[] adj_rts_dts, out double[,] combined_vals,
                                (bool)adjust_for_inflation, use_mean_log.Value.Value == 1);
                        this.WriteOMDToMat(file_name, "TimeSeriesData.StartDate", start_date);
                        this.WriteOMDToMat(file_name, "TimeSeriesData.EndDate", end_date);
                        this.WriteOMDToMat(file_name, "TimeSeriesData.BaseCurrency", base_currency);
                        this.WriteOMDToMat(file_name, "TimeSeriesData.AdjustForInflation", adjust_for_inflation);
                        this.WriteOMDToMat(file_name, "TimeSeriesData.UseMLE", use_mean_log);
                        // The combined values matrix is written as a two-dimensional double array
                        // under TimeSeriesData.CombinedValues.
                        m_UtilityCalculator.SaveToMATFile(file_name, "TimeSeriesData.CombinedValues", combined_vals);
                    }
                }
                else
                {
                    // Reached when the message has no SaveFileName; nothing has been written or
                    // deleted on this path.
                    ret_msg = new ErrorMessage(TMessageErrorCode.MessageNotSent, "No filename supplied");
                }
            }

            return ret_msg;
        }

        /// <summary>
        /// Collects, for each portfolio selected for wealth analysis, its wealth, contribution and
        /// distribution matrices and exports them, with row date labels, to one Excel file. Returns
        /// the lookup result, or an error when no matrix qualified.
        /// </summary>
        private Message MessageExportWealthMatrixToExcel(Message m)
        {
            Message ret_msg = Message.NotHandledMessage;

            if (m.Action == TMessageAction.Calculate && m.Subject == TMessageSubject.WealthMatrix && 
                m.HasData(TMessageData.SaveFileName))
            {
                // Status text is set before any lookup, so it appears even when the export later
                // fails.
                WPAStatusUtility.SetStatusTextTimer("Exporting wealth matrix and cash flows to Excel...");
                // ScenarioID is not listed in this subject's validator entry, yet is read here by
                // direct cast.
                TScenarioID scenario_id = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                string save_file_name = (string)m.GetData(TMessageData.SaveFileName);

                List<Message> msgs = new List<Message>();
                ObjectModelData[] omds;
                // Indices below follow this parameter order: real-results flag, simulation dates,
                // selected portfolios, cash-flow start date.
                ret_msg = m_Model.ScenarioModel.MultipleScenarioVariableLookup(scenario_id,
                    new TScenarioParameterID[]
                    {
                        TScenarioParameterID.WealthAnalysisShowRealResults,
                        TScenarioParameterID.ScenarioParameterSimulationDates,
                        TScenarioParameterID.WealthAnalysisSelectedPortfolios,
                        TScenarioParameterID.CashFlowStartDate
                    }, out omds);

                BoolData use_real_returns = (BoolData)omds[0];
                CollectionData<LongKey, DateData> dates = (CollectionData<LongKey, DateData>)omds[1];
                CollectionData<LongKey, IntData> idxs = (CollectionData<LongKey, IntData>)omds[2];
                if (ret_msg.Successful)
                {
                    // The wealth's first row is its start, the others the simulated periods' ends
                    List<string> dates_str = new List<string>() { ((DateTime)(DateData)omds[3]).ToShortDateString() };
                    // Each simulation date is appended after the start date, so a start date plus
                    // three simulation dates gives four labels, matching the matrices' rows.
                    dates.Collection.ToList().ForEach(dd => dates_str.Add(((DateTime)dd.Value).ToShortDateString()));
                    List<string> group_names = new List<string>();
                    List<TMatrixBinaryFile> mw_file_names = new List<TMatrixBinaryFile>();
                    // Each entry is a portfolio ID; IDs no longer present in PortfolioModel are
                    // skipped without an error.
                    foreach (IntData idx in idxs.Collection)
                    {
                        Portfolio.Key pk = new Portfolio.Key((int)idx);
                        if (m_Model.PortfolioModel.Portfolios.Contains(pk))
                        {
                            string disp_name = m_Model.PortfolioModel.Portfolios[pk].DisplayName;

                            // The wealth matrix is exported only when the call succeeds and holds
                            // valid data; its failure does not stop the cash-flow step below.
                            Message wm_msg = m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(scenario_id, pk, (bool)use_real_returns, out MatrixData wealth_matrix);
                            if (wm_msg.Successful && wealth_matrix.IsValidData())
                            {
                                mw_file_names.Add(wealth_matrix.MatrixBinaryFile);
                                group_names.Add("Wlth_" + disp_name);
                            }
                            // return_percents is fetched but not exported; only contributions and
                            // distributions are added.
                            Message wm_and_cf_msg = m_ModelCalculatorUtility.GetCashFlowsWithRecalculation(
                                scenario_id, pk, (bool)use_real_returns, out MatrixData contributions,
                                out MatrixData distributions, out MatrixData return_percents);

                            // Contributions and distributions are added as a pair only when both
                            // are valid. mw_file_names and group_names grow together, so index k
                            // of one names index k of the other; e.g. portfolio "Core" with all
                            // data valid yields Wlth_Core, Ctrb_Core, Dsrb_Core.
                            if (wm_and_cf_msg.Successful && contributions.IsValidData() && distributions.IsValidData())
                            {
                                mw_file_names.Add(contributions.MatrixBinaryFile);
                                group_names.Add("Ctrb_" + disp_name);
                                mw_file_names.Add(distributions.MatrixBinaryFile);
                                group_names.Add("Dsrb_" + disp_name);
                            }
                        }
                    }

                    // The result of ExportWealthMatrixToExcel is not checked; ret_msg keeps the
                    // lookup's success.
                    if (mw_file_names.Count > 0)
                    {
                        m_UtilityCalculator.ExportWealthMatrixToExcel(save_file_name, dates_str.ToArray(), mw_file_names.ToArray(), group_names.ToArray());
                    }
                    else
                    {
                        // Raised when no portfolio produced any valid matrix, including when the
                        // selection is empty.
                        ret_msg = new ErrorMessage(TMessageErrorCode.MessageNotSent, "There are no simulation results.");
                    }
                }
            }
            return ret_msg;
        }

        /// <summary>
        /// Calculate the checksum for the time series and return and risk correlation matrix for each scneario.
        /// </summary>
        private Message MessageCalculateTimeSeriesChecksum(Message m)
        {
            // Thin filter: only TimeSeries/Calculate messages reach CalculateTimeSeriesChecksum.
            Message ret_msg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.TimeSeries && m.Action == TMessageAction.Calculate)
            {
                ret_msg = CalculateTimeSeriesChecksum(m);
            }

            return ret_msg;
        }

        /// <summary>
        /// This function will calculate the available frequencies based on the current selected assets and time series available
        /// </summary>
        /// <param name="m">Message must contain the scenario variable to set it</param>
        /// <returns>A success message</returns>
        private Message MessageCalculateAvailableFrequencies(Message m)
        {
            // Always returns success, even when the resulting set of frequencies is empty.
            Message msg = Message.NotHandledMessage;

            List<ObjectModelData> dependants = new List<ObjectModelData>();
            ScenarioModel.Key sk = new ScenarioModel.Key(m.ScenarioID, TScenarioParameterID.AvailableFrequencies);
            CollectionData<StringKey, EnumData> cd = new CollectionData<StringKey, EnumData>();

            // Add the selected assets and scenario parameter before calculating
            dependants.Add(m_Model.AssetModel.SelectedAssets);
            // Listing the selected assets and the time series collection as dependants ties the
            // stored result to them, so it is derived from their current contents.
            dependants.Add(m_Model.TimeSeriesModel.TimeSeries);

            TFrequency[] freqs;

            // With assets selected the result is the frequencies every selected asset supports:
            // starting from all TFrequency values, each asset narrows the set, e.g. {Monthly,
            // Quarterly} and {Quarterly, Annual} leave {Quarterly}.
            if (m_Model.AssetModel.SelectedAssets.Collection.Count > 0)
            {
                freqs = (TFrequency[])Enum.GetValues(typeof(TFrequency));
                foreach (Asset a in m_Model.AssetModel.SelectedAssets.Collection)
                {
                    freqs = freqs.Intersect(a.TimeSeries.AvaiableFrequencies).ToArray();
                }
            }
            else
            {
                // With no assets selected the result is instead the union over all time series, so
                // any frequency offered by at least one series is listed.
                freqs = new TFrequency[] { };
                foreach (TimeSeries ts in m_Model.TimeSeriesModel.TimeSeries.Collection)
                {
                    freqs = freqs.Union(ts.AvaiableFrequencies).ToArray();
                }
            }
            for (int i = 0; i < freqs.Length; i++)
            {
                // Each frequency is keyed by its enum name, so the set becomes a collection of
                // name to EnumData entries.
                cd.Add(new StringKey(freqs[i].ToString()), new EnumData(typeof(TFrequency), (int)freqs[i]), false);
            }
            cd.DerivedData = true;
            cd.DescriptiveString = sk.m_ParameterID.ToString();
            cd.AddDependant(dependants);
            // Stored under the message's scenario, replacing the AvailableFrequencies variable for
            // that scenario.
            m_Model.ScenarioModel.AddScenarioVariable(sk.m_ScenarioID, sk.m_ParameterID, cd);
           
            msg = Message.SuccessMessage;

            return msg;
        }

        /// <summary>
        /// This function will calculate the maximum and the minimum common dates.
        /// </summary>
        /// <param name="m">
        /// m supplies the scenario and whether to calculate or refresh
        /// </param>
        /// <param name="calculatingMin">
        /// True if the method is to calculate the minimum common date, else it will calculate the maximum common date.
        /// </param>
        /// <returns>A success or error message</returns>
        private Message MessageCalculateCommonDates(Message m, bool calculatingMin)
        {
            // Computes one common-date bound and stores it as a derived scenario variable under
            // the key chosen by calculatingMin; errors are gathered in msgs and combined into the
            // reply.
            List<Message> msgs = new List<Message>();

            List<ObjectModelData> dependants = new List<ObjectModelData>();
            // calculatingMin true selects MaximumCommonTimeSeriesDate and false selects
            // MinimumCommonTimeSeriesDate.
            ScenarioModel.Key sk = new ScenarioModel.Key(m.ScenarioID, TScenarioParameterID.MaximumCommonTimeSeriesDate);
            if (!calculatingMin)
            {
                sk = new ScenarioModel.Key(m.ScenarioID, TScenarioParameterID.MinimumCommonTimeSeriesDate);
            }

            DateData max_min_date = new DateData();
            ObjectModelData[] omds;

            // The lookup result goes into msgs, but omds is cast below whatever it returned.
            msgs.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(m.ScenarioID,
                                new TScenarioParameterID[]
                                {
                                    TScenarioParameterID.UserDefinedStartDate,
                                    TScenarioParameterID.UserDefinedEndDate,
                                    TScenarioParameterID.ActiveFrequency,
                                    TScenarioParameterID.TimeSeriesChecksum
                                }, out omds));


            // Indices follow the parameter order: user start date, user end date, active
            // frequency, time series checksum.
            DateData date_data_1 = (DateData)omds[0];
            DateData date_data_2 = (DateData)omds[1];
            EnumData enum_data = (EnumData)omds[2];
            StringData time_series_checksum = (StringData)omds[3];

            // The stored value depends on the start date when calculatingMin is true and on the
            // end date otherwise; frequency, time series checksum and selected assets are
            // dependants in both cases.
            if (calculatingMin)
            {
                dependants.Add(date_data_1);
            }
            else
            {
                dependants.Add(date_data_2);
            }
            dependants.Add(enum_data);
            dependants.Add(time_series_checksum);
            dependants.Add(m_Model.AssetModel.SelectedAssets);

            // Calculate recomputes the bound; Refresh copies the currently stored value for the
            // same key and re-stores it with the fresh dependants, so Refresh expects that
            // variable to exist.
            if (m.Action == TMessageAction.Calculate)
            {
                if (date_data_1.IsValidData() && date_data_2.IsValidData())
                {
                    // With no selected assets max_min_date stays a new, empty DateData, which is
                    // still stored below.
                    if (m_Model.AssetModel.SelectedAssets.Collection.Count > 0)
                    {
                        Utility.FindCommonDateRange(
                            m_Model.AssetModel.SelectedAssets.GetSortedList().ToArray(), (TFrequency)enum_data.Value.Value,
                            out DateTime max_start, out DateTime min_end);

                        if (calculatingMin)
                        {
                            // Only assign if it's greater than or equal to, else assign the max
                            max_min_date.Value = (date_data_1.Value < max_start) ? max_start : date_data_1.Value;
                        }
                        else
                        {
                            // Picks the earlier of the user end date and the earliest common end,
                            // e.g. user end 2020-12-31 and common end 2019-06-30 give 2019-06-30.
                            max_min_date.Value = (date_data_2.Value > min_end) ? min_end : date_data_2.Value;
                        }
                    }
                }
                else
                {
                    // After this error the method still stores an empty DateData for the key.
                    msgs.Add(new ErrorMessage(TMessageErrorCode.MessageNotSent, "Start Date and End Date are not valid values."));
                }
            }
            else
            {
                max_min_date.CopyValue(m_Model.ScenarioModel.ScenarioVariables[sk]);
            }
            
            max_min_date.DerivedData = true;
            max_min_date.DescriptiveString = sk.m_ParameterID.ToString();
            max_min_date.AddDependant(dependants);
            m_Model.ScenarioModel.AddScenarioVariable(sk.m_ScenarioID, sk.m_ParameterID, max_min_date);

            // Any lookup failure or invalid-date error collected in msgs is combined into the
            // reply for m.
            return msgs.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Builds three MD5 checksums for the message's scenario: adjusted returns with the last
        /// flag false, adjusted returns with it true, and factor-adjusted returns. Each is stored
        /// only when every preparation step succeeded and its own matrix serialized.
        /// </summary>
        private Message CalculateTimeSeriesChecksum(Message m)
        {
            TScenarioID scenario_id = m.ScenarioID;
            List<Message> msgs = new List<Message>();

            ScenarioModel.Key sk_checksum = new ScenarioModel.Key(scenario_id, TScenarioParameterID.TimeSeriesChecksum);
            ScenarioModel.Key sk_ret_corr_active_checksum = new ScenarioModel.Key(scenario_id, TScenarioParameterID.ReturnAndRiskCorrelationActiveChecksum);
            ScenarioModel.Key sk_ret_corr_factor_checksum = new ScenarioModel.Key(scenario_id, TScenarioParameterID.ReturnAndRiskCorrelationDynamicFactorChecksum);

            StringData checksum = new StringData();
            StringData ret_corr_active_checksum = new StringData();
            StringData ret_corr_factor_checksum = new StringData();

            ObjectModelData[] omds;
            msgs.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(scenario_id,
                new TScenarioParameterID[]
                {
                    TScenarioParameterID.UserDefinedStartDate, 
                    TScenarioParameterID.UserDefinedEndDate,
                    TScenarioParameterID.BaseCurrency, 
                    TScenarioParameterID.AdjustReturnsForInflation,
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.AssetCollectionChecksumSaved
                }, out omds));

            DateData start_date = (DateData)omds[0];
            DateData end_date = (DateData)omds[1];
            StringData base_currency = (StringData)omds[2];
            BoolData adjust_for_inflation = (BoolData)omds[3];
            EnumData freq_data = (EnumData)omds[4];
            // Indices follow the parameter array above; this collection is cast but not used
            // afterward.
            CollectionData<LongKey, StringData> asset_check_sums_data = (CollectionData<LongKey, StringData>)omds[5];

            Asset[] assets;
            TimeSeries[] time_series;
            msgs.Add (m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out time_series));
            if (msgs.AllSuccessful())
            {
                double[,] ret_corr_data;
                // The final argument is the same flag the MAT save derives from MeanLog; false
                // here feeds TimeSeriesChecksum.
                msgs.Add(m_ModelCalculatorUtility.PrepareAdjustedDatesAndReturns(assets, time_series,
                    scenario_id, (TFrequency)freq_data.Value.Value, start_date, end_date,
                    (string)base_currency, out DateTime[] adj_rts_dts, out ret_corr_data,
                    (bool)adjust_for_inflation, false));

                double[,] cor_ret_corr_data;
                // The same call with the flag true; its hash becomes
                // ReturnAndRiskCorrelationActiveChecksum.
                msgs.Add(m_ModelCalculatorUtility.PrepareAdjustedDatesAndReturns(assets, time_series,
                    scenario_id, (TFrequency)freq_data.Value.Value, start_date, end_date,
                    (string)base_currency, out DateTime[] dts, out cor_ret_corr_data,
                    (bool)adjust_for_inflation, true));

                double[,] active_correlations;
                // Factor-adjusted returns do not take assets or time series; their hash becomes
                // ReturnAndRiskCorrelationDynamicFactorChecksum.
                msgs.Add(m_ModelCalculatorUtility.PrepareFactorAdjustedDatesAndReturns(
                    scenario_id, (TFrequency)freq_data.Value.Value, start_date, end_date,
                    (string)base_currency, out DateTime[] factor_dts, out active_correlations,
                    (bool)adjust_for_inflation, false));

                // If any of the three preparation calls failed, none of the checksums is updated
                // and the stored ones keep their previous values.
                if (msgs.AllSuccessful())
                {
                    // Identical matrices serialize to identical bytes, so an unchanged checksum
                    // signals unchanged data.
                    if (ObjectToByteArray(ret_corr_data, out byte[] ret_corr_data_bytes))
                    {
                        checksum.Value = this.ComputeHash(ret_corr_data_bytes);
                        checksum.DerivedData = true;
                        checksum.DescriptiveString = sk_checksum.m_ParameterID.ToString();
                        m_Model.ScenarioModel.AddScenarioVariable(sk_checksum.m_ScenarioID, sk_checksum.m_ParameterID, checksum);
                    }

                    // Scenario variable checksum for corr_ret_corr_data
                    if (ObjectToByteArray(cor_ret_corr_data, out byte[] cor_ret_corr_data_bytes))
                    {
                        ret_corr_active_checksum.Value = this.ComputeHash(cor_ret_corr_data_bytes);
                        ret_corr_active_checksum.DerivedData = true;
                        ret_corr_active_checksum.DescriptiveString = sk_ret_corr_active_checksum.m_ParameterID.ToString();
                        m_Model.ScenarioModel.AddScenarioVariable(
                            sk_ret_corr_active_checksum.m_ScenarioID,
                            sk_ret_corr_active_checksum.m_ParameterID,
                            ret_corr_active_checksum);
                    }

                    if (ObjectToByteArray(active_correlations, out byte[] active_factors_correlations_bytes))
                    {
                        ret_corr_factor_checksum.Value = this.ComputeHash(active_factors_correlations_bytes);
                        ret_corr_factor_checksum.DerivedData = true;
                        ret_corr_factor_checksum.DescriptiveString = sk_ret_corr_factor_checksum.m_ParameterID.ToString();
                        m_Model.ScenarioModel.AddScenarioVariable(
                            sk_ret_corr_factor_checksum.m_ScenarioID,
                            sk_ret_corr_factor_checksum.m_ParameterID,
                            ret_corr_factor_checksum);
                    }
                }
            }

            return msgs.ConstructReturnMessage(m);
        }


        /// <summary>
        /// MD5 gives 16 bytes and each is written as two uppercase hex digits, so the result is
        /// always 32 characters; a byte of 10 becomes "0A".
        /// </summary>
        private string ComputeHash(Byte[] objectAsBytes)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(objectAsBytes);

            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < result.Length; i++)
            {
                sBuilder.Append(result[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Serializes a double matrix with BinaryFormatter while holding the shared static lock.
        /// Returns false with a null array only on SerializationException; any other exception
        /// propagates, and the stream is closed either way.
        /// </summary>
        private bool ObjectToByteArray(double[,] objectToSerialize, out byte[] byteArray)
        {
            lock(locker)
            {
                MemoryStream SerializedStream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    formatter.Serialize(SerializedStream, objectToSerialize);
                    byteArray = SerializedStream.ToArray();
                    return true;
                }
                catch (SerializationException e)
                {
                    Console.WriteLine("Error occurred during serialization. Message: " + e.Message);
                    byteArray = null;
                    return false;
                }
                finally
                {
                    SerializedStream.Close();
                }
            }
        }

        /// <summary>
        /// Writes the active return correlation matrix to the mat file.
        /// </summary>
        protected bool WriteActiveReturnRiskCorrToMat(string file_name)
        {
            EnumData freq_data = new EnumData();
            // FiveYRolling is used for both estimates when the scenario lookup below fails.
            TAssetReturnEstimates ret_est = TAssetReturnEstimates.FiveYRolling;
            TAssetRiskEstimates risk_est = TAssetRiskEstimates.FiveYRolling;
            TScenarioID sid = TScenarioID.Default;                

            List<Asset.Key> ks;
            Asset[] assets = assets = m_Model.AssetModel.SelectedAssets.GetSortedList(out ks).ToArray();

            // Write out the returns
            DoubleData[] rets = new DoubleData[assets.Length];
            DoubleData[] risk = new DoubleData[assets.Length];
            double[] avgs, stdev;
            avgs = new double[rets.Length];
            stdev = new double[rets.Length];
            // Every slot starts as NaN, so a position that is never filled writes as NaN.
            for (int i = 0; i < assets.Length; i++)
            {
                avgs[i] = double.NaN;
                stdev[i] = double.NaN;
                rets[i] = new DoubleData(double.NaN);
                risk[i] = new DoubleData(double.NaN);
            }
            ObjectModelData[] omds;
            Message msg = m_Model.ScenarioModel.MultipleScenarioVariableLookup(sid,
                new TScenarioParameterID[]
                {
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.AssetReturnEstimates,
                    TScenarioParameterID.AssetRiskEstimates
                }, out omds);
            if (msg.Successful)
            {
                freq_data = (EnumData)omds[0];
                ret_est = (TAssetReturnEstimates)((EnumData)omds[1]).Value;
                risk_est = (TAssetRiskEstimates)((EnumData)omds[2]).Value;
            }
            // The correlation matrix below is chosen by the risk estimate setting, not the return
            // estimate setting.
            m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sid, (TFrequency)freq_data.Value, ret_est, out rets);
            this.WriteDoubleDataToMat(file_name, "ActiveReturnEstimates", rets);
            m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sid, (TFrequency)freq_data.Value, risk_est, out risk);
            this.WriteDoubleDataToMat(file_name, "ActiveRiskEstimates", risk);
            m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sid, (TFrequency)freq_data.Value, risk_est, out MatrixData corr);
            this.WriteOMDToMat(file_name, "ActiveCorrEstimate", corr);

            return true;
        }

        /// <summary>
        /// Dispatches on the exact runtime type, so subclasses and types not listed here (such as
        /// collections) write nothing. Always returns true, whether or not anything was written.
        /// </summary>
        protected bool WriteOMDToMat(string file_name, string key, ObjectModelData omd)
        {
            Type t = omd.GetType();
            if (t == typeof(DoubleData))
            {
                this.WriteDoubleDataToMat(file_name, key, (DoubleData)omd);
            }
            else if (t == typeof(IntData))
            {
                this.WriteIntDataToMat(file_name, key, (IntData)omd);
            }
            else if (t == typeof(StringData))
            {
                this.WriteStringDataToMat(file_name, key, (StringData)omd);
            }
            else if (t == typeof(MatrixData))
            {
                this.WriteMatrixDataToMat(file_name, key, (MatrixData)omd);
            }
            else if (t == typeof(BoolData))
            {
                this.WriteBoolDataToMat(file_name, key, (BoolData)omd);
            }
            else if (t == typeof(EnumData))
            {
                this.WriteEnumDataToMat(file_name, key, (EnumData)omd);
            }
            else if (t == typeof(DateData))
            {
                this.WriteDateDataToMat(file_name, key, (DateData)omd);
            }

            return true;
        }

        /// <summary>
        /// Null values become NaN so positions stay aligned with the asset order, e.g. three assets
        /// with the middle value missing give [r0, NaN, r2].
        /// </summary>
        protected bool WriteDoubleDataToMat(string file_name, string key, DoubleData[] dbl)
        {
            List<double> dbl_list = new List<double>();
            for (int i = 0; i < dbl.Length; i++)
            {
                if (dbl[i].Value != null)
                {
                    dbl_list.Add(dbl[i].Value.Value);
                }
                else
                {
                    dbl_list.Add(double.NaN);
                }
            }
            m_UtilityCalculator.SaveToMATFile(file_name, key, dbl_list.ToArray());

            return true;
        }

        protected bool WriteEnumDataToMat(string file_name, string key, EnumData dbl)
        {
            // Writes the EnumData object's own string form, not its numeric value.
            m_UtilityCalculator.SaveToMATFile(file_name, key, dbl.ToString());
            return true;
        }

        protected bool WriteBoolDataToMat(string file_name, string key, BoolData dbl)
        {
            m_UtilityCalculator.SaveToMATFile(file_name, key, dbl.Value.ToString());
            return true;
        }

        protected bool WriteDateDataToMat(string file_name, string key, DateData dt)
        {
            // A missing date is written as an empty string rather than being skipped, so the group
            // always exists.
            string date = "";
            if (dt.Value != null)
            {
                date = dt.Value.ToString();
            }
            m_UtilityCalculator.SaveToMATFile(file_name, key, date);
            return true;
        }

        protected bool WriteDoubleDataToMat(string file_name, string key, DoubleData dbl)
        {
            // A missing value is written as NaN rather than being skipped.
            double value = double.NaN;
            if (dbl.Value != null)
            {
                value = dbl.Value.Value;
            }
            m_UtilityCalculator.SaveToMATFile(file_name, key, value);
            return true;
        }

        protected bool WriteStringDataToMat(string file_name, string key, StringData str)
        {
            m_UtilityCalculator.SaveToMATFile(file_name, key, str.Value);
            return true;
        }

        protected bool WriteMatrixDataToMat(string file_name, string key, MatrixData m)
        {
            // Matrices backed by a binary file are skipped here; only in-memory double[] or
            // double[,] values are written, and any other value type writes nothing.
            if (!m.IsBinaryFile)
            {
                if (m.Value is double[])
                {
                    m_UtilityCalculator.SaveToMATFile(file_name, key, (double[])m.Value);
                }
                else if (m.Value is double[,])
                {
                    m_UtilityCalculator.SaveToMATFile(file_name, key, (double[,])m.Value);
                }
            }
            return true;
        }

        protected bool WriteIntDataToMat(string file_name, string key, IntData i)
        {
            // Integers are saved as doubles, with NaN standing for a missing value.
            double dbl_val = double.NaN;
            if (i.Value != null)
            {
                dbl_val = i.Value.Value;
            }
            m_UtilityCalculator.SaveToMATFile(file_name, key, dbl_val);
            return true;
        }


    }
}
