/*
 * Computes a portfolio's wealth and income attributes for one scenario in answer to Calculate or
 * Write messages, and stores each result back in the portfolio's attribute collection. The single
 * registered handler reads the requested attribute type and routes it to a pair of methods: a
 * Message... method that checks the portfolio exists, and a Calculate... method that does the
 * work. Each Calculate... method looks up scenario parameters, gets a wealth or simulation matrix
 * through the utility object, and calls the wealth calculator. Nominal wealth and its state
 * matrices come from cash flow rules, and real wealth, schedules, distributions, probabilities and
 * potentials are built from stored or recalculated wealth matrices. On Write the previously stored
 * value is copied instead of calculated, and in both modes the new result is marked as derived and
 * linked to its inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WPA30Messaging;
using BelteTroTypes;
using BelteTro;
using WPA30MatlabCalculator;
using BelteTroCalculator.ExtensionMethods;

namespace BelteTroCalculator
{
    /// <summary>
    /// Message-driven calculator for portfolio wealth attributes. It keeps no results of its own:
    /// every output is written into Portfolio.Attributes under a key made of the scenario id and
    /// the attribute type.
    /// </summary>
    public class WealthModelCalculator : BaseModelCalculator 
    {
        #region Members
        /// <summary>
        /// Source of portfolios and scenario parameters. Every Calculate method reads its inputs
        /// from ScenarioModel and writes its outputs into PortfolioModel.
        /// </summary>
        private Model m_Model;
        private ModelCalculator m_ModelCalculator;
        private IUtilityCalculator m_UtilityCalculator;
        /// <summary>
        /// Does the numeric work. Wealth and simulation inputs reach it as matrix binary files, and
        /// results come back either as files or as double[,] arrays.
        /// </summary>
        private IWealthCalculator m_WealthCalculator;
        /// <summary>
        /// Supplies prepared assets, simulation matrices, wealth matrices and asset order. The
        /// ...WithRecalculation variants are used on the Calculate path and the plain getters on
        /// the Write path.
        /// </summary>
        private ModelCalculatorUtility m_ModelCalculatorUtility;
        #endregion

        #region Constructor
        public WealthModelCalculator(Model m, ModelCalculator mc, IUtilityCalculator utilCalc, IWealthCalculator wealthCalc, ModelCalculatorUtility modelUtil)
        {
            m_Model = m;
            m_ModelCalculator = mc;
            m_UtilityCalculator = utilCalc;
            m_WealthCalculator = wealthCalc;
            m_ModelCalculatorUtility = modelUtil;
            // This dispatcher is the only handler registered here, so every other private handler
            // in this class is reached through its switch on the attribute type.
            m_MessageHandlers.Add(MessageCalculatePortfolioAttributes);
        }
        #endregion

        #region MessageHandlers
        /// <summary>
        /// Validates the portfolio and prepares the asset list before running the cash flow rules
        /// calculation. If PrepareAssets does not succeed, its message is returned as the reply and
        /// no attribute is changed.
        /// </summary>
        private Message MessageCalculateCashFlowRulesToWealth(Message m)
        {
            Message ret = Message.NotHandledMessage;
            // The message carries the scenario and the portfolio id as boxed values, so these
            // casts expect a TScenarioID and an int; a payload of another type would throw
            // InvalidCastException.
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                Asset[] assets;
                ret = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

                if (ret.Successful)
                {
                    ret = CalculateCashFlowRulesToWealth(sID, pID, assets, m);
                }
            }
            else
            {
                // An unknown portfolio id is answered with an error message rather than
                // NotHandledMessage, so the request counts as answered even though nothing is
                // computed.
                ret = new ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /// <summary>
        /// Produces four outputs from one calculator run: nominal wealth, wealth states, wealth
        /// state labels and inflation state labels. On Calculate it clears the old dependency
        /// links, gets the rebalanced portfolio vector and the simulation returns, and calls
        /// CashFlowRulesToWealth. On any other action it copies the stored values. In both modes
        /// the outputs are rebuilt as new MatrixData objects and stored under this scenario's keys.
        /// </summary>
        private Message CalculateCashFlowRulesToWealth(TScenarioID sID, Portfolio.Key pID, Asset[] assets, Message m)
        {
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Processing cash flow rules ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            //attribute keys for simulations
            AttributesCollection<TPortfolioAttributeType>.Key nwKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.e_NominalWealth);
            // Each key pairs the scenario with an attribute type, so one portfolio can hold
            // separate results for every scenario.
            AttributesCollection<TPortfolioAttributeType>.Key amKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStates);
            AttributesCollection<TPortfolioAttributeType>.Key astKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStateLabels);
            AttributesCollection<TPortfolioAttributeType>.Key istKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.InflationStateLabels);

            //simulations
            MatrixData nwMatrix = new MatrixData();
            // These start empty. If the calculator is not reached or reports failure, they are
            // still stored further down in place of the previous matrices, so the stored results
            // end up empty.
            MatrixData wsMatrix = new MatrixData();
            MatrixData wsLabelMatrix = new MatrixData();
            MatrixData isLabelMatrix = new MatrixData();
            MatrixData portfolioVector = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] sdata;
            // The lookup fills sdata in the same order as this parameter array, and the casts
            // below depend on that order. Adding or reordering a parameter means updating the
            // indices 0-4 together with it.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
            { 
                    TScenarioParameterID.CashFlowStartDate, 
                    TScenarioParameterID.PortfolioValue,
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.CashFlowRules,
                    TScenarioParameterID.SimulationType
            }, out sdata));
            DateData startDate = (DateData)sdata[0];
            DoubleData portfolioValue = (DoubleData)sdata[1];
            EnumData frequency = (EnumData)sdata[2];
            // The enum payload is unwrapped twice (Value.Value) to get the TFrequency that
            // FrequencyToInt turns into the integer count passed to the calculator.
            TFrequency freq = (TFrequency)frequency.Value.Value;
            StringData cashFlowRules = (StringData)sdata[3];
            TSimulationType simType = (TSimulationType)((EnumData)sdata[4]).Value.Value;

            frequency.DescriptiveString = "data frequency";
            portfolioValue.DescriptiveString = "portfolio value";
            startDate.DescriptiveString = "wealthStartDate";

            // inputData gathers everything nominal wealth depends on: the four scenario values,
            // the portfolio itself, the simulation returns and, added after the branch, the
            // portfolio vector.
            inputData.Add(startDate);
            inputData.Add(portfolioValue);
            inputData.Add(frequency);
            inputData.Add(cashFlowRules);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            inputData.Add(p);

            MatrixData returnsMatrix;

            // The simulation matrix is fetched on both paths because it is recorded as an input.
            // Its lookup result joins the message list, so a failure here also stops the
            // calculation below.
            messages.Add(m_ModelCalculatorUtility.GetSimulationMatrix(sID, simType, out returnsMatrix, true));

            inputData.Add(returnsMatrix);

            //Now apply calcs
            if (m.Action == TMessageAction.Calculate)
            {
                //if were calculating, remove dependencies
                if (p.Attributes.Contains(nwKey))
                    p.Attributes[nwKey].RemoveAllDependants();
                if (p.Attributes.Contains(amKey))
                    p.Attributes[amKey].RemoveAllDependants();
                if (p.Attributes.Contains(astKey))
                    p.Attributes[astKey].RemoveAllDependants();
                if (p.Attributes.Contains(istKey))
                    p.Attributes[istKey].RemoveAllDependants();

                // Gets the portfolio vector, recalculating it first if needed, so the cash flow
                // rules run on current rebalanced returns.
                messages.Add(m_ModelCalculatorUtility.GetRebalancedPortfolioReturnsWithRecalculation(sID, pID, out portfolioVector, false, true));

                // The calculator runs only when every collected message succeeded and the vector
                // has data. Otherwise the four outputs stay empty, and the reply carries whatever
                // errors were collected.
                if (messages.AllSuccessful() && !portfolioVector.IsEmpty)
                {
                    TMatrixBinaryFile nwFile, wsFile, wsLabelFile, isLabelFile;
                    // Scenario values are unwrapped through explicit conversions and the frequency
                    // is passed as an integer. All four out files come back from one call and are
                    // used only when the call returns true.
                    bool success = m_WealthCalculator.CashFlowRulesToWealth(portfolioVector.MatrixBinaryFile,
                        returnsMatrix.MatrixBinaryFile,
                        BelteTro.Utility.FrequencyToInt(freq),
                        (double)portfolioValue, (DateTime)startDate,
                        (string)cashFlowRules, out nwFile, out wsFile, out wsLabelFile, out isLabelFile);

                    if (success)
                    {
                        nwMatrix.MatrixBinaryFile = nwFile;
                        wsMatrix.MatrixBinaryFile = wsFile;
                        wsLabelMatrix.MatrixBinaryFile = wsLabelFile;
                        isLabelMatrix.MatrixBinaryFile = isLabelFile;
                    }
                    else
                    {
                        // A false return becomes an error message in the list, so the reply
                        // reports the failure while the empty matrices are still stored below.
                        messages.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed, "CashFlowRulesToWealth calculation failed to succeed."));
                    }
                }
            }
                //else, the calculations do exist, so link my calculated store (calcInputData obj) with the old obj
            else
            {
                // On the Write path the portfolio vector comes from the stored attribute instead
                // of being recalculated. This path, like the four reads below, needs these
                // attributes to exist already in the collection.
                portfolioVector = (MatrixData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioVector)];

                // Only valid stored data is copied. An invalid entry leaves the new matrix empty,
                // and that empty matrix still replaces the stored one below.
                if (p.Attributes[nwKey].IsValidData())
                    nwMatrix.CopyValue(p.Attributes[nwKey]);
                if (p.Attributes[amKey].IsValidData())      //"wealth States"
                    wsMatrix.CopyValue(p.Attributes[amKey]);
                if (p.Attributes[astKey].IsValidData())     //"wealth States Labels"
                    wsLabelMatrix.CopyValue(p.Attributes[astKey]);
                if (p.Attributes[istKey].IsValidData())     //"infl States Labels"
                    isLabelMatrix.CopyValue(p.Attributes[istKey]);
            }

            // The vector is added after the branch so that both paths record it as an input of
            // nominal wealth.
            inputData.Add(portfolioVector);

            //set up calculated output
            nwMatrix.DerivedData = true;
            // The description is built from the attribute type, the display name and the id. A
            // timestamp of the build is appended only to this main output, not to the three
            // companion matrices.
            nwMatrix.DescriptiveString = string.Format("{0} for '{1}' [id:{2}]", nwKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            nwMatrix.DescriptiveString += "(" + DateTime.Now.ToString() + ")";
            nwMatrix.IsBinaryFile = true;
            // Nominal wealth depends on every collected input, while each companion matrix below
            // depends only on the nominal wealth entry.
            nwMatrix.AddDependant(inputData);

            // This entry must be stored before the companions are built, because they link to
            // p.Attributes[nwKey]. Storing it later would link them to the previous entry under
            // that key instead of this object.
            p.Attributes[nwKey] = nwMatrix;             //add or replace old matrix in attribute collection...

            wsMatrix.DerivedData = true;
            wsMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", amKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            wsMatrix.IsBinaryFile = true;
            wsMatrix.AddDependant(p.Attributes[nwKey]);

            wsLabelMatrix.DerivedData = true;
            wsLabelMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", astKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            wsLabelMatrix.IsBinaryFile = true;
            wsLabelMatrix.AddDependant(p.Attributes[nwKey]);

            isLabelMatrix.DerivedData = true;
            isLabelMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", istKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            isLabelMatrix.IsBinaryFile = true;
            isLabelMatrix.AddDependant(p.Attributes[nwKey]);

            // The companions are stored last, and each one replaces any earlier matrix under its
            // scenario key.
            p.Attributes[amKey] = wsMatrix;
            p.Attributes[astKey] = wsLabelMatrix;
            p.Attributes[istKey] = isLabelMatrix;

            // Builds the reply to m from every lookup, recalculation and calculator message
            // collected above.
            return messages.ConstructReturnMessage(m);
        }


        /// <summary>
        /// Checks the portfolio through the underlying Dictionary and then hands off. A missing
        /// portfolio is reported with the MatrizDataUnavailable code.
        /// </summary>
        private Message MessageCalculateNominalWealthToRealWealth(Message m)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(pID))
            {
                ret = CalculateNominalWealthToRealWealth(sID, pID, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.MatrizDataUnavailable, "There is no portfolio with id " + pID.m_PortfolioID.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Converts nominal wealth and its three state matrices into real terms. On Calculate it
        /// takes the nominal wealth matrix, recalculating it if needed. It converts that matrix
        /// stochastically when the adjustment type is Stochastic, using the inflation asset's order
        /// and the simulation matrix; otherwise it applies the single costOfLiving rate, which is
        /// read from the ContributionMin parameter. The three state matrices are always converted
        /// with that rate. On Write the stored real results are copied.
        /// </summary>
        private Message CalculateNominalWealthToRealWealth(TScenarioID sID, Portfolio.Key pID, Message m)
        {
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating real wealth ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            // These four keys name the outputs. The nominal WealthStates, WealthStateLabels and
            // InflationStateLabels entries are read further down as inputs.
            AttributesCollection<TPortfolioAttributeType>.Key rwmKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.e_RealWealth);
            AttributesCollection<TPortfolioAttributeType>.Key rwsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthStates);
            AttributesCollection<TPortfolioAttributeType>.Key rwscKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthStateLabels);
            AttributesCollection<TPortfolioAttributeType>.Key rwisKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthInflationStateLabels);
            
            //simulations
            MatrixData rwMatrix = new MatrixData();
            MatrixData rwsMatrix = new MatrixData();
            MatrixData rwcMatrix = new MatrixData();
            MatrixData rwisMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] sdata;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
            { 
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.ContributionMin,
                    TScenarioParameterID.InflationAdjustmentType,
                    TScenarioParameterID.InflationIndexName,
                    TScenarioParameterID.SimulationType
            }, out sdata));

            // Indices 0-4 follow the lookup array order above. Any change to that array must be
            // matched here.
            EnumData frequency = (EnumData)sdata[0];
            DoubleData costOfLiving = (DoubleData)sdata[1];
            EnumData inflAdjustmentType = (EnumData)sdata[2];
            StringData inflationIndexName = (StringData)sdata[3];
            EnumData simType = (EnumData)sdata[4];

            inputData.Add(frequency);
            inputData.Add(costOfLiving);
            inputData.Add(inflAdjustmentType);
            inputData.Add(inflationIndexName);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            // Assigned on both branches so it can be recorded as an input after the branch.
            MatrixData rwMatrixInput;

            //now apply the calcs

            //if were calculating, remove dependencies
            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(rwmKey))
                    p.Attributes[rwmKey].RemoveAllDependants();
                if (p.Attributes.Contains(rwsKey))
                    p.Attributes[rwsKey].RemoveAllDependants();
                if (p.Attributes.Contains(rwscKey))
                    p.Attributes[rwscKey].RemoveAllDependants();
                if (p.Attributes.Contains(rwisKey))
                    p.Attributes[rwisKey].RemoveAllDependants();

                // The false flag requests the nominal wealth matrix, the same flag the other
                // methods pass when they are not inflation adjusted.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, false, out rwMatrixInput));

                // Nothing is converted unless every message so far succeeded and the nominal
                // matrix has data. Otherwise the four outputs stay empty but are still stored.
                if (messages.AllSuccessful() && !rwMatrixInput.IsEmpty)
                {
                    // realWealthFile starts as null so it is definitely assigned on every path.
                    // When the stochastic branch finds no inflation asset, null is what rwMatrix
                    // receives below.
                    TMatrixBinaryFile realWealthFile = null;
                    TMatrixBinaryFile realStatesFile, realStateLabelsFile, realInflStateLabelsFile;
                    TInflationAdjustmentType adjustmentType = (TInflationAdjustmentType)inflAdjustmentType.Value.Value;

                    // Only the Stochastic adjustment type uses the simulated data. Every other
                    // adjustment type goes through the fixed-rate conversion.
                    if (adjustmentType == TInflationAdjustmentType.Stochastic)
                    {
                        // Finds where the named inflation index sits among the message's assets.
                        // -1 means it is not among them, which adds an error and skips the
                        // stochastic call.
                        int inflationAssetOrder = m_ModelCalculatorUtility.GetAssetDisplayOrder(m, inflationIndexName);
                        if (inflationAssetOrder == -1)
                        {
                            messages.Add(new ErrorMessage(TMessageErrorCode.MatrizDataUnavailable, "Could not find inflation asset within selected assets"));
                        }
                        else
                        {
                            MatrixData simMatrix;
                            messages.Add(m_ModelCalculatorUtility.GetSimulationMatrix(sID, simType, out simMatrix, true));
                            m_WealthCalculator.NominalWealthToStochasticRealWealth(rwMatrixInput.MatrixBinaryFile, simMatrix.MatrixBinaryFile, inflationAssetOrder,
                                BelteTro.Utility.FrequencyToInt(frequency), out realWealthFile);
                        }
                    }
                    else
                    {
                        // Fixed-rate conversion: the nominal wealth file, one rate and the integer
                        // frequency go in, and the real wealth file comes out.
                        m_WealthCalculator.NominalWealthToRealWealth(rwMatrixInput.MatrixBinaryFile, costOfLiving.Value.Value, BelteTro.Utility.FrequencyToInt(frequency), out realWealthFile);
                    }
                    rwMatrix.MatrixBinaryFile = realWealthFile;

                    // Each nominal state matrix is converted only if the cash flow rules step has
                    // stored it. A missing one adds an error naming its attribute type and leaves
                    // the matching real output empty.
                    AttributesCollection<TPortfolioAttributeType>.Key wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStates);
                    if (p.Attributes.Contains(wsKey))
                    {
                        MatrixData wsMatrix = (MatrixData)p.Attributes[wsKey];
                        // The state matrices use the fixed-rate conversion on both adjustment
                        // paths, so they never consult the simulation matrix.
                        m_WealthCalculator.NominalWealthToRealWealth(wsMatrix.MatrixBinaryFile, costOfLiving.Value.Value, BelteTro.Utility.FrequencyToInt(frequency), out realStatesFile);
                        rwsMatrix.MatrixBinaryFile = realStatesFile;
                    }
                    else
                        messages.Add(new ErrorMessage(TMessageErrorCode.MatrizDataUnavailable, string.Format("CalculateNominalWealthToRealWealth failed. {0} missing", wsKey.m_AttributeType.ToString())));

                    AttributesCollection<TPortfolioAttributeType>.Key wslKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStateLabels);
                    if (p.Attributes.Contains(wslKey))
                    {
                        MatrixData wslMatrix = (MatrixData)p.Attributes[wslKey];
                        m_WealthCalculator.NominalWealthToRealWealth(wslMatrix.MatrixBinaryFile, costOfLiving.Value.Value, BelteTro.Utility.FrequencyToInt(frequency), out realStateLabelsFile);
                        rwcMatrix.MatrixBinaryFile = realStateLabelsFile;
                    }
                    else
                        messages.Add(new ErrorMessage(TMessageErrorCode.MatrizDataUnavailable, string.Format("CalculateNominalWealthToRealWealth failed. {0} missing", wslKey.m_AttributeType.ToString())));

                    AttributesCollection<TPortfolioAttributeType>.Key islKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.InflationStateLabels);
                    if (p.Attributes.Contains(islKey))
                    {
                        MatrixData islMatrix = (MatrixData)p.Attributes[islKey];
                        m_WealthCalculator.NominalWealthToRealWealth(islMatrix.MatrixBinaryFile, costOfLiving.Value.Value, BelteTro.Utility.FrequencyToInt(frequency), out realInflStateLabelsFile);
                        rwisMatrix.MatrixBinaryFile = realInflStateLabelsFile;
                    }
                    else
                        messages.Add(new ErrorMessage(TMessageErrorCode.MatrizDataUnavailable, string.Format("CalculateNominalWealthToRealWealth failed. {0} missing", islKey.m_AttributeType.ToString())));
                }
            }
                //else, the calculations do exist, so link my calculated store (calcInputData obj) with the old obj
            else
            {
                // On Write the nominal wealth matrix is fetched without recalculation, only so it
                // can still be recorded as an input.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, false, out rwMatrixInput));

                // These four reads use the indexer directly, so on the Write path the real-wealth
                // outputs must already exist in the collection.
                if (p.Attributes[rwmKey].IsValidData())//"real wealth"
                    rwMatrix.CopyValue(p.Attributes[rwmKey]);
                if (p.Attributes[rwsKey].IsValidData())//"wealth states"
                    rwsMatrix.CopyValue(p.Attributes[rwsKey]);
                if (p.Attributes[rwscKey].IsValidData())//"wealth state labels"
                    rwcMatrix.CopyValue(p.Attributes[rwscKey]);
                if (p.Attributes[rwisKey].IsValidData())//inflation state labels 
                    rwisMatrix.CopyValue(p.Attributes[rwisKey]);
            }

            // Recorded after the branch so both paths list the nominal matrix as an input of real
            // wealth.
            inputData.Add(rwMatrixInput);

            rwMatrix.DerivedData = true;
            rwMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", rwmKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            rwMatrix.DescriptiveString += "(" + DateTime.Now.ToString() + ")";
            rwMatrix.IsBinaryFile = true;
            // Real wealth depends on the scenario inputs and the nominal matrix. It is stored
            // under rwmKey before the three state matrices are linked, because they depend only on
            // that new entry.
            rwMatrix.AddDependant(inputData);

            p.Attributes[rwmKey] = rwMatrix;

            rwsMatrix.DerivedData = true;
            rwsMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", rwsKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            rwsMatrix.IsBinaryFile = true;
            rwsMatrix.AddDependant(p.Attributes[rwmKey]);

            rwcMatrix.DerivedData = true;
            rwcMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", rwscKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            rwcMatrix.IsBinaryFile = true;
            rwcMatrix.AddDependant(p.Attributes[rwmKey]);

            rwisMatrix.DerivedData = true;
            rwisMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", rwisKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            rwisMatrix.IsBinaryFile = true;
            rwisMatrix.AddDependant(p.Attributes[rwmKey]);

            // Stored last, each replacing any earlier real-state matrix for this scenario.
            p.Attributes[rwsKey] = rwsMatrix;
            p.Attributes[rwscKey] = rwcMatrix;
            p.Attributes[rwisKey] = rwisMatrix;

            return messages.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Single entry point registered in the constructor. It acts only on Calculate or Write
        /// messages whose subject is Portfolio and picks a handler from the requested attribute
        /// type. Paired attribute types share a handler and differ only in the inflation-adjusted
        /// flag. Any other action, subject or attribute type returns Message.NotHandledMessage.
        /// </summary>
        private Message MessageCalculatePortfolioAttributes(Message m)
        {
            Message ret = Message.NotHandledMessage;
            if ((m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write) && m.Subject == TMessageSubject.Portfolio)
            {
                switch ((TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType))
                {
                    // These four outputs come from one cash flow rules run, so requesting any of
                    // them recomputes and stores all four.
                    case TPortfolioAttributeType.e_NominalWealth:
                    case TPortfolioAttributeType.WealthStates:
                    case TPortfolioAttributeType.WealthStateLabels:
                    case TPortfolioAttributeType.InflationStateLabels:
                        ret = MessageCalculateCashFlowRulesToWealth(m);
                        break;
                    // All six schedule types share one handler. CalculateCashFlowSchedules then
                    // chooses the source matrix and which side of the percentile to use from the
                    // type.
                    case TPortfolioAttributeType.MedianSchedule:
                    case TPortfolioAttributeType.LowPercentileSchedule:
                    case TPortfolioAttributeType.HighPercentileSchedule:
                    case TPortfolioAttributeType.MedianScheduleInflationAdjusted:
                    case TPortfolioAttributeType.LowPercentileSchedInflAdj:
                    case TPortfolioAttributeType.HighPercentileSchedInflAdj:
                        ret = MessageCalculateCashFlowSchedules(m);
                        break;
                    case TPortfolioAttributeType.WealthDistribution:
                        ret = MessageCalculateWealthDistribution(m, false);
                        break;
                    case TPortfolioAttributeType.TulipDistribution:
                        ret = MessageCalculateTulipWealthDistribution(m, false);
                        break;
                    case TPortfolioAttributeType.TargetWealthProbability:
                        ret = MessageCalculateTargetWealthProbability(m, false);
                        break;
                    case TPortfolioAttributeType.WealthPotential:
                        ret = MessageCalculateWealthPotential(m, false);
                        break;
                    // Requesting any real-wealth output likewise recomputes all four real-wealth
                    // matrices together.
                    case TPortfolioAttributeType.e_RealWealth:
                    case TPortfolioAttributeType.RealWealthStates:
                    case TPortfolioAttributeType.RealWealthStateLabels:
                    case TPortfolioAttributeType.RealWealthInflationStateLabels:
                        ret = MessageCalculateNominalWealthToRealWealth(m);
                        break;
                    // The InflationAdjusted variants reuse the same handlers with true, which
                    // makes them read the inflation-adjusted wealth matrix and store under the
                    // adjusted key.
                    case TPortfolioAttributeType.WealthDistributionInflationAdjusted:
                        ret = MessageCalculateWealthDistribution(m, true);
                        break;
                    case TPortfolioAttributeType.TulipDistributionInflationAdjusted:
                        ret = MessageCalculateTulipWealthDistribution(m, true);
                        break;
                    case TPortfolioAttributeType.TargetWealthProbabilityInflationAdjusted:
                        ret = MessageCalculateTargetWealthProbability(m, true);
                        break;
                    case TPortfolioAttributeType.WealthPotentialInflationAdjusted:
                        ret = MessageCalculateWealthPotential(m, true);
                        break;
                    case TPortfolioAttributeType.IncomeDistribution:
                        ret = MessageCalculateIncomeDistribution(m, false);
                        break;
                    case TPortfolioAttributeType.TargetIncomeProbability:
                        ret = MessageCalculateTargetIncomeProbability(m, false);
                        break;
                    case TPortfolioAttributeType.IncomePotential:
                        ret = MessageCalculateIncomePotential(m, false);
                        break;
                    case TPortfolioAttributeType.IncomeDistributionInflationAdjusted:
                        ret = MessageCalculateIncomeDistribution(m, true);
                        break;
                    case TPortfolioAttributeType.TargetIncomeProbabilityInflationAdjusted:
                        ret = MessageCalculateTargetIncomeProbability(m, true);
                        break;
                    case TPortfolioAttributeType.IncomePotentialInflationAdjusted:
                        ret = MessageCalculateIncomePotential(m, true);
                        break;
                    // Unlisted attribute types leave ret as NotHandledMessage.
                    default:
                        break;
                }
            }
            return ret;
        }
        #endregion

        #region cashflow Implementation
        /// <summary>
        /// The schedule type is read from the message so that one handler can serve all six
        /// schedule attributes.
        /// </summary>
        private Message MessageCalculateCashFlowSchedules(Message m)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
            TPortfolioAttributeType percentileCashFlowScheduleType = (TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType);

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                ret = CalculateCashFlowSchedules(sID, pID, percentileCashFlowScheduleType, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /// <summary>
        /// Builds one percentile schedule. The schedule type picks which stored matrix is read
        /// (wsKey) and whether the confidence is used as p or as 1 - p. AtEachPeriod then evaluates
        /// WealthPotential at every period of that matrix, which gives a single row. On Write the
        /// stored schedule is copied instead.
        /// </summary>
        private Message CalculateCashFlowSchedules(TScenarioID sID, Portfolio.Key pID, TPortfolioAttributeType percentileCashFlowScheduleType, Message m)
        {
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating cash flow schedules ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key cfsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, percentileCashFlowScheduleType);
            // Default source matrix. The switch below overrides it for each of the six schedule
            // types, so the default only applies to a type outside them.
            AttributesCollection<TPortfolioAttributeType>.Key wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.InflationStateLabels);

            MatrixData schedMatrix = new MatrixData();

            // Mapping: Low reads WealthStateLabels, Median reads WealthStates and High reads
            // InflationStateLabels. The inflation-adjusted types read their RealWealth
            // counterparts. These are the matrices written by the cash flow rules and real wealth
            // calculations.
            switch (percentileCashFlowScheduleType)
            {
                case TPortfolioAttributeType.LowPercentileSchedInflAdj:
                    wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthStateLabels);
                    break;
                case TPortfolioAttributeType.LowPercentileSchedule:
                    wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStateLabels);
                    break;
                case TPortfolioAttributeType.MedianSchedule:
                    wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStates);
                    break;
                case TPortfolioAttributeType.MedianScheduleInflationAdjusted:
                    wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthStates);
                    break;
                case TPortfolioAttributeType.HighPercentileSchedule:
                    wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.InflationStateLabels);
                    break;
                case TPortfolioAttributeType.HighPercentileSchedInflAdj:
                    wsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthInflationStateLabels);
                    break;
            }

            //give the calcs your data...
            ObjectModelData[] wswmkData;
            // The returned array order (horizon, frequency, confidence) drives the indices 0-2
            // below.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
                { 
                    TScenarioParameterID.WealthAnalysisTargetHorizon,
                    TScenarioParameterID.ActiveFrequency, 
                    TScenarioParameterID.WealthAnalysisWealthConfidence
                }, out wswmkData));
            DoubleData targetHorizon = (DoubleData)wswmkData[0];
            EnumData frequency = (EnumData)wswmkData[1];
            DoubleData percentileValue = (DoubleData)wswmkData[2];

            inputData.Add(targetHorizon);
            inputData.Add(frequency);
            inputData.Add(percentileValue);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            // The source matrix must already be among the portfolio's attributes, because it is
            // read through the indexer and cast on both paths.
            MatrixData wsInputMatrix = (MatrixData)p.Attributes[wsKey];

            inputData.Add(wsInputMatrix);

            //now apply calcs

           
            if (m.Action == TMessageAction.Calculate)
            {
                if (messages.AllSuccessful() && !wsInputMatrix.IsEmpty)
                {
                    // The confidence is used as it is for the median and high schedules and
                    // flipped for the low ones. With a confidence of 0.95, LowPercentileSchedule
                    // evaluates at 0.05 while HighPercentileSchedule evaluates at 0.95.
                    double percentileProb = (double)percentileValue;
                    if (percentileCashFlowScheduleType == TPortfolioAttributeType.LowPercentileSchedInflAdj || percentileCashFlowScheduleType == TPortfolioAttributeType.LowPercentileSchedule)
                    {
                        percentileProb = 1.0 - (double)percentileValue;
                    }

                    // WealthPotential is reused here, at the horizon of each period of the cash
                    // flows (the schedule's row for each period, as PopulateCashFlowDataTable reads it).
                    double[,] wealthPotential = AtEachPeriod(wsInputMatrix, frequency, horizon => m_WealthCalculator.WealthPotential(wsInputMatrix.MatrixBinaryFile, percentileProb, horizon, BelteTro.Utility.FrequencyToInt(frequency)));

                    // Value holds the 1 x N row from AtEachPeriod, where N is the source matrix's
                    // first dimension, and Dimensions is set to match it.
                    schedMatrix.Value = wealthPotential;
                    schedMatrix.Dimensions = wealthPotential.GetDimensions();
                }
                else
                    messages.Add(new
                    ErrorMessage(TMessageErrorCode.MatrizDataUnavailable, wsKey.m_AttributeType + " (" + pID.m_PortfolioID.ToString() + ") not available."));
            }
            else
            {
                // Write path: the stored schedule is copied only if it holds valid data.
                if (p.Attributes[cfsKey].IsValidData())
                    schedMatrix.CopyValue(p.Attributes[cfsKey]);
            }

            //setup calcd output
            schedMatrix.DerivedData = true;
            // The source matrix was added to inputData before the branch, so the dependency list
            // is the same on both paths.
            schedMatrix.AddDependant(inputData);
            // The description names the source attribute type, not the schedule type that cfsKey
            // stores it under.
            schedMatrix.DescriptiveString = string.Format("{0} (filtered by confidence level/percentile) for '{1}' (id:{2}).", wsKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);

            //add values to the portfolio
            p.Attributes[cfsKey] = schedMatrix;

            return messages.ConstructReturnMessage(m);
        }
        #endregion


        #region Wealth Implementation

        /// <summary>
        /// Shared by the plain and inflation-adjusted wealth distribution, with the flag passed
        /// through as it is.
        /// </summary>
        private Message MessageCalculateWealthDistribution(Message m, bool isInflationAdjusted)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                ret = CalculateWealthDistribution(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /*
         * Wealth Distribution
         */
        private Message CalculateWealthDistribution(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            // Buckets the simulated wealth at the target horizon. The flag chooses both the output
            // key and whether the utility returns the nominal or the inflation-adjusted wealth
            // matrix. On Calculate that matrix is recalculated if needed and passed to
            // WealthDistribution together with the horizon and the integer frequency.
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating wealth distribution ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key wdKey;
            if (!isInflationAdjusted)
                wdKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthDistribution);
            else
                wdKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthDistributionInflationAdjusted);

            MatrixData wdMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] wswmk;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
                { 
                    TScenarioParameterID.WealthAnalysisTargetHorizon, 
                    TScenarioParameterID.ActiveFrequency 
                }, out wswmk));
            DoubleData targetHorizon = (DoubleData)wswmk[0];
            EnumData frequency = (EnumData)wswmk[1];
            // The unwrapped frequency is only used to produce the integer count for the calculator
            // call.
            TFrequency freq = (TFrequency)frequency.Value.Value;

            inputData.Add(targetHorizon);
            inputData.Add(frequency);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            MatrixData sWealthMatrix;
            if (m.Action == TMessageAction.Calculate)
            {
                // Any existing result is detached from its dependants before recalculation. The
                // new matrix is linked to its inputs further down.
                if (p.Attributes.Contains(wdKey))
                    p.Attributes[wdKey].RemoveAllDependants();

                //if the matrix is dirty, then just recalculate it since it is necessary to get the distribution
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    double[,] dist;
                    // The bucket matrix returned by WealthDistribution is what gets stored as the
                    // result.
                    double[,] buckets = m_WealthCalculator.WealthDistribution(sWealthMatrix.MatrixBinaryFile, (double)targetHorizon, BelteTro.Utility.FrequencyToInt(freq), out dist);

                    wdMatrix.Value = buckets;
                    wdMatrix.Dimensions = buckets.GetDimensions();
                }
            }
            else
            {
                // Write path: the wealth matrix is fetched without recalculation only so that it
                // can be recorded as an input.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (p.Attributes[wdKey].IsValidData())
                    wdMatrix.CopyValue(p.Attributes[wdKey]);
            }

            // Added after the branch so both paths record the wealth matrix as an input.
            inputData.Add(sWealthMatrix);

            //calculated output
            wdMatrix.DerivedData = true;
            wdMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", wdKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            // Dependencies: horizon, frequency and the wealth matrix.
            wdMatrix.AddDependant(inputData);

            p.Attributes[wdKey] = wdMatrix;

            return messages.ConstructReturnMessage(m);
        }

        //tulip calculations...

        private Message MessageCalculateTulipWealthDistribution(Message m, bool isInflationAdjusted)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                ret = CalculateTulipWealthDistribution(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /// <summary>
        /// Same flow as CalculateWealthDistribution, except that it calls the WealthDistribution
        /// overload that takes only the wealth matrix file. It stores under the Tulip keys.
        /// </summary>
        private Message CalculateTulipWealthDistribution(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating tulip wealth distribution ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key tdKey;
            if (!isInflationAdjusted)
                tdKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TulipDistribution);
            else
                tdKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TulipDistributionInflationAdjusted);

            MatrixData tdMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] wswmk;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
            { 
                    TScenarioParameterID.WealthAnalysisTargetHorizon,
                    TScenarioParameterID.ActiveFrequency 
            }, out wswmk));
            DoubleData targetHorizon = (DoubleData)wswmk[0];
            EnumData frequency = (EnumData)wswmk[1];
            TFrequency freq = (TFrequency)frequency.Value.Value;

            // Target horizon and frequency are not passed to the tulip overload, yet they are still
            // recorded as inputs. Changing them therefore still marks this result as dependent on
            // them.
            inputData.Add(targetHorizon);
            inputData.Add(frequency);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            MatrixData sWealthMatrix;
            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(tdKey))
                    p.Attributes[tdKey].RemoveAllDependants();

                // The flag decides whether the nominal or the inflation-adjusted wealth matrix is
                // returned and recalculated.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    double[,] dist;
                    double[,] buckets = m_WealthCalculator.WealthDistribution(sWealthMatrix.MatrixBinaryFile, out dist);

                    tdMatrix.Value = buckets;
                    tdMatrix.Dimensions = buckets.GetDimensions();
                }
            }
            else
            {
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (p.Attributes[tdKey].IsValidData())
                    tdMatrix.CopyValue(p.Attributes[tdKey]);
            }

            inputData.Add(sWealthMatrix);

            //calculated output
            tdMatrix.DerivedData = true;
            tdMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", tdKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            tdMatrix.AddDependant(inputData);

            // Replaces any earlier tulip result for this scenario.
            p.Attributes[tdKey] = tdMatrix;

            return messages.ConstructReturnMessage(m);
        }

        //target wealth calculations...

        private Message MessageCalculateTargetWealthProbability(Message m, bool isInflationAdjusted)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // Checks existence through the Dictionary and reports a missing portfolio with
            // InvalidPortfolioID.
            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(pID))
            {
                ret = CalculateTargetWealthProbability(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /// <summary>
        /// Probability of reaching the target wealth amount at each period. AtEachPeriod calls
        /// TargetWealthProbability once for every row of the wealth matrix, with that row's
        /// horizon, and keeps element [0,0] of each result.
        /// </summary>
        private Message CalculateTargetWealthProbability(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating target wealth probability ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key tpKey;
            if (!isInflationAdjusted)
                tpKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TargetWealthProbability);
            else
                tpKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TargetWealthProbabilityInflationAdjusted);

            MatrixData tpMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] swf;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
            {
                    TScenarioParameterID.WealthAnalysisTargetWealthAmount,
                    TScenarioParameterID.WealthAnalysisTargetHorizon, 
                    TScenarioParameterID.ActiveFrequency
            }, out swf));
            // Indices follow the lookup order: target amount, horizon, frequency.
            DoubleData targetValue = (DoubleData)swf[0];
            DoubleData targetHorizon = (DoubleData)swf[1];
            EnumData frequency = (EnumData)swf[2];

            // Inputs are recorded in the order horizon, frequency, target, which differs from the
            // lookup order. All three are included.
            inputData.Add(targetHorizon);
            inputData.Add(frequency);
            inputData.Add(targetValue);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            MatrixData sWealthMatrix;
            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(tpKey))
                    p.Attributes[tpKey].RemoveAllDependants();

                // The flag selects the nominal or the inflation-adjusted wealth matrix, which is
                // recalculated first if needed.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    // The target bracket value, each period's horizon and the frequency are all
                    // forwarded to MATLAB: the probability at each period, in a row. Only the
                    // resulting array is stored.
                    double[,] targetProb = AtEachPeriod(sWealthMatrix, frequency, horizon => m_WealthCalculator.TargetWealthProbability(sWealthMatrix.MatrixBinaryFile,
                        (double)targetValue, horizon, BelteTro.Utility.FrequencyToInt(frequency)));

                    tpMatrix.Value = targetProb;
                    tpMatrix.Dimensions = targetProb.GetDimensions();
                }
            }
            else
            {
                // Write path: fetches the wealth matrix without recalculation and copies the
                // stored probabilities if they are valid.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));
                if (p.Attributes[tpKey].IsValidData())
                    tpMatrix.CopyValue(p.Attributes[tpKey]);
            }

            inputData.Add(sWealthMatrix);

            //calculated
            tpMatrix.DerivedData = true;
            tpMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", tpKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            tpMatrix.AddDependant(inputData);

            p.Attributes[tpKey] = tpMatrix;

            return messages.ConstructReturnMessage(m);
        }

        /*
         * Wealth Potential
         */
        private Message MessageCalculateWealthPotential(Message m, bool isInflationAdjusted)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // A missing portfolio is reported with the MatlabCalculationFailed code and the plain
            // "no portfolio" text.
            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(pID))
            {
                ret = CalculateWealthPotential(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.MatlabCalculationFailed, "There is no portfolio with id " + pID.m_PortfolioID.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Wealth at the configured confidence for each period. It is built the same way as the
        /// schedules, but from the full wealth matrix instead of a state matrix, and the percentile
        /// is never flipped.
        /// </summary>
        private Message CalculateWealthPotential(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating wealth potential ({0})...",
                m_Model.PortfolioModel.Portfolios[pID].DisplayName));
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key pKey;
            if (!isInflationAdjusted)
                pKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthPotential);
            else
                pKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthPotentialInflationAdjusted);

            MatrixData pMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] wswmk;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
            { 
                    TScenarioParameterID.WealthAnalysisTargetHorizon, 
                    TScenarioParameterID.ActiveFrequency, 
                    TScenarioParameterID.WealthAnalysisWealthConfidence
            }, out wswmk));
            // Indices follow the lookup order: horizon, frequency, confidence.
            DoubleData targetHorizon = (DoubleData)wswmk[0];
            EnumData frequency = (EnumData)wswmk[1];
            DoubleData percentileValue = (DoubleData)wswmk[2];

            inputData.Add(targetHorizon);
            inputData.Add(frequency);
            inputData.Add(percentileValue);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            MatrixData sWealthMatrix;
            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(pKey))
                    p.Attributes[pKey].RemoveAllDependants();

                // The flag selects the nominal or the inflation-adjusted wealth matrix, which is
                // recalculated first if needed.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    // Argument order is matrix, percentile, horizon, frequency: the potential at
                    // each period's horizon, in a row.
                    double[,] wealthPotential = AtEachPeriod(sWealthMatrix, frequency, horizon => m_WealthCalculator.WealthPotential(sWealthMatrix.MatrixBinaryFile, (double)percentileValue, horizon, BelteTro.Utility.FrequencyToInt(frequency)));

                    pMatrix.Value = wealthPotential;
                    pMatrix.Dimensions = wealthPotential.GetDimensions();
                }
            }
            else
            {
                // Write path: the wealth matrix is fetched only to record it as an input, and the
                // stored potential is copied if it is valid.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (p.Attributes[pKey].IsValidData())
                    pMatrix.CopyValue(p.Attributes[pKey]);
            }

            inputData.Add(sWealthMatrix);

            //setup calcd output
            pMatrix.DerivedData = true;
            pMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", pKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            pMatrix.AddDependant(inputData);

            //add values to the portfolio
            p.Attributes[pKey] = pMatrix;

            return messages.ConstructReturnMessage(m);
        }
        #endregion

        /// <summary>
        /// A figure at each period of a wealth or cash-flow matrix (its rows, the start's first), in
        /// a row: the calculation at each period's horizon in years.
        /// </summary>
        private static double[,] AtEachPeriod(MatrixData matrix, EnumData frequency, Func<double, double[,]> atHorizon)
        {
            // FrequencyToInt gives the number of periods per year, so row t gets a horizon of t /
            // periodsPerYear years. For example, with 12 per year and a 37-row matrix the horizons
            // run 0, 1/12, ... up to 36/12 = 3.0.
            int periodsPerYear = BelteTro.Utility.FrequencyToInt(frequency);
            // There is one column for each row of the input matrix, so Dimensions[0] fixes the
            // length. A matrix with zero rows gives a 1 x 0 result and makes no calculator calls.
            double[,] row = new double[1, matrix.Dimensions[0]];
            for (int t = 0; t < row.GetLength(1); t++)
                row[0, t] = atHorizon((double)t / periodsPerYear)[0, 0];
            return row;
        }

        #region Income Implementation

        //income:

        private Message MessageCalculateIncomeDistribution(Message m, bool isInflationAdjusted)
        {
            // Shared by the plain and inflation-adjusted income distribution, with the flag passed
            // through.
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                ret = CalculateIncomeDistribution(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /// <summary>
        /// Income distribution over the wealth simulations, driven by nine scenario parameters: the
        /// spending limits and their growth, the contribution and its growth, the withdrawal rate,
        /// the initial value, the frequency and the real-income flag. It sets no status text. On
        /// Calculate the wealth matrix is recalculated if needed; on Write it is only fetched.
        /// </summary>
        private Message CalculateIncomeDistribution(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key idKey;
            if (!isInflationAdjusted)
                idKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.IncomeDistribution);
            else
                idKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.IncomeDistributionInflationAdjusted);

            MatrixData idMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] swf;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
            {
                    TScenarioParameterID.InitialValue,
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.SpendingMax,
                    TScenarioParameterID.ContributionMin,
                    TScenarioParameterID.WithdrawalRate,
                    TScenarioParameterID.ContributionIncreasing,
                    TScenarioParameterID.SpendingMin,
                    TScenarioParameterID.UseRealIncome,
                    TScenarioParameterID.SpendingIncreasing
            }, out swf));

            // Indices follow the lookup array order. The calculator call below takes the values in
            // a different order (spendingMax, contribution, wd, conInc, spendingMin, ur,
            // wealthValue, spInc, frequency), so keep both lists in step when changing either.
            DoubleData wealthValue = (DoubleData)swf[0];
            EnumData frequency = (EnumData)swf[1];
            TFrequency freq = (TFrequency)frequency.Value.Value;
            DoubleData spendingMax = (DoubleData)swf[2];
            DoubleData contribution = (DoubleData)swf[3];
            DoubleData wd = (DoubleData)swf[4];
            DoubleData conInc = (DoubleData)swf[5];
            DoubleData spendingMin = (DoubleData)swf[6];
            BoolData ur = (BoolData)swf[7];
            DoubleData spInc = (DoubleData)swf[8];

            // All nine looked-up values are recorded as inputs, in the same order as the lookup.
            inputData.Add(wealthValue);
            inputData.Add(frequency);
            inputData.Add(spendingMax);
            inputData.Add(contribution);
            inputData.Add(wd);
            inputData.Add(conInc);
            inputData.Add(spendingMin);
            inputData.Add(ur);
            inputData.Add(spInc);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            MatrixData sWealthMatrix;

            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(idKey))
                    p.Attributes[idKey].RemoveAllDependants();

                // The flag selects the nominal or the inflation-adjusted wealth matrix, which is
                // recalculated first if needed.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    double[,] dist = m_WealthCalculator.IncomeDistribution(sWealthMatrix.MatrixBinaryFile, (double)spendingMax, (double)contribution, (double)wd,
                        (double)conInc, (double)spendingMin, (bool)ur, (double)wealthValue, (double)spInc, BelteTro.Utility.FrequencyToInt(freq));

                    // The calculator's array is stored directly as the result, with Dimensions
                    // taken from it.
                    idMatrix.Value = dist;
                    idMatrix.Dimensions = dist.GetDimensions();
                }
            }
            else
            {
                // Write path: fetches the wealth matrix only to record it, and copies the stored
                // distribution if it is valid.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (p.Attributes[idKey].IsValidData())
                    idMatrix.CopyValue(p.Attributes[idKey]);
            }

            inputData.Add(sWealthMatrix);

            //calculated output
            idMatrix.DerivedData = true;
            idMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", idKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            idMatrix.AddDependant(inputData);

            p.Attributes[idKey] = idMatrix;

            return messages.ConstructReturnMessage(m);
        }

        /// <summary>
        /// A missing portfolio is reported with the MatlabCalculationFailed code and the plain "no
        /// portfolio" text.
        /// </summary>
        private Message MessageCalculateTargetIncomeProbability(Message m, bool isInflationAdjusted)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                ret = CalculateTagretIncomeProbability(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                ErrorMessage(TMessageErrorCode.MatlabCalculationFailed, "There is no portfolio with id " + pID.m_PortfolioID.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Probability of income reaching the target bracket value. It is computed in one
        /// TargetIncomeProbability call over the wealth matrix, with no per-period loop here. On
        /// Write the stored result is copied.
        /// </summary>
        private Message CalculateTagretIncomeProbability(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key tipKey;
            if (!isInflationAdjusted)
                tipKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TargetIncomeProbability);
            else
                tipKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TargetIncomeProbabilityInflationAdjusted);

            MatrixData tipMatrix = new MatrixData();

            //give the calcs your data...
            ObjectModelData[] swf;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
            {
                    TScenarioParameterID.TargetIncomeBracketValue,
                    TScenarioParameterID.SpendingMin,
                    TScenarioParameterID.SpendingMax,
                    TScenarioParameterID.ContributionMin,
                    TScenarioParameterID.WithdrawalRate,
                    TScenarioParameterID.ContributionIncreasing,
                    TScenarioParameterID.SpendingIncreasing,
                    TScenarioParameterID.InitialValue,
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.UseRealIncome
            }, out swf));

            // Indices follow the lookup array: target first, then the spending, contribution and
            // withdrawal values, then the initial value, frequency and real-income flag.
            DoubleData target = (DoubleData)swf[0];
            DoubleData spendingMin = (DoubleData)swf[1];
            DoubleData spendingMax = (DoubleData)swf[2];
            DoubleData contribution = (DoubleData)swf[3];
            DoubleData withdrawalRate = (DoubleData)swf[4];
            DoubleData contributionIncreasing = (DoubleData)swf[5];
            DoubleData spendingIncreasing = (DoubleData)swf[6];
            DoubleData wealthValue = (DoubleData)swf[7];
            EnumData frequency = (EnumData)swf[8];
            TFrequency freq = (TFrequency)frequency.Value.Value;
            BoolData useRealIncome = (BoolData)swf[9];


            // All ten looked-up values are recorded as inputs, in the same order as the lookup.
            inputData.Add(target);
            inputData.Add(spendingMin);
            inputData.Add(spendingMax);
            inputData.Add(contribution);
            inputData.Add(withdrawalRate);
            inputData.Add(contributionIncreasing);
            inputData.Add(spendingIncreasing);
            inputData.Add(wealthValue);
            inputData.Add(frequency);
            inputData.Add(useRealIncome);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            MatrixData sWealthMatrix;

            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(tipKey))
                    p.Attributes[tipKey].RemoveAllDependants();

                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    // Argument order: target, spendingMin, spendingMax, contribution,
                    // withdrawalRate, contributionIncreasing, wealthValue, spendingIncreasing,
                    // frequency, useRealIncome. wealthValue comes before spendingIncreasing here,
                    // the reverse of the lookup order.
                    double[,] targetProb = m_WealthCalculator.TargetIncomeProbability(sWealthMatrix.MatrixBinaryFile, (double)target, (double)spendingMin, (double)spendingMax,
                        (double)contribution, (double)withdrawalRate, (double)contributionIncreasing, (double)wealthValue, (double)spendingIncreasing, BelteTro.Utility.FrequencyToInt(freq), (bool)useRealIncome);

                    tipMatrix.Value = targetProb;
                    tipMatrix.Dimensions = targetProb.GetDimensions();
                }
            }
            else
            {
                // Write path: fetches the wealth matrix only to record it, and copies the stored
                // probability if it is valid.
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));
                if (p.Attributes[tipKey].IsValidData())
                    tipMatrix.CopyValue(p.Attributes[tipKey]);
            }

            inputData.Add(sWealthMatrix);

            //calculated
            tipMatrix.DerivedData = true;
            tipMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", tipKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            tipMatrix.AddDependant(inputData);

            p.Attributes[tipKey] = tipMatrix;

            return messages.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Shared by the plain and inflation-adjusted income potential, with the flag passed
        /// through.
        /// </summary>
        private Message MessageCalculateIncomePotential(Message m, bool isInflationAdjusted)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID))
            {
                ret = CalculateIncomePotential(sID, pID, isInflationAdjusted, m);
            }
            else
            {
                ret = new
                 ErrorMessage(TMessageErrorCode.InvalidPortfolioID, string.Format("Portfolio {0} does not exist within the PortfolioModel", pID.m_PortfolioID));
            }

            return ret;
        }

        /// <summary>
        /// Income at the configured confidence percentile. It is computed in one IncomePotential
        /// call that takes the same income parameters as the probability method, with the
        /// percentile in place of the target. On Write the stored value is copied.
        /// </summary>
        private Message CalculateIncomePotential(TScenarioID sID, Portfolio.Key pID, bool isInflationAdjusted, Message m)
        {
            List<ObjectModelData> inputData = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            MatrixData ipMatrix = new MatrixData();

            AttributesCollection<TPortfolioAttributeType>.Key ppKey;
            if (!isInflationAdjusted)
                ppKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.IncomePotential);
            else
            {
                ppKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.IncomePotentialInflationAdjusted);

            }

            //give the calcs your data...
            ObjectModelData[] swf;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
            {
                    TScenarioParameterID.SpendingMin,
                    TScenarioParameterID.SpendingMax,
                    TScenarioParameterID.ContributionMin,
                    TScenarioParameterID.WithdrawalRate,
                    TScenarioParameterID.ContributionIncreasing,
                    TScenarioParameterID.SpendingIncreasing,
                    TScenarioParameterID.WealthAnalysisWealthConfidence,
                    TScenarioParameterID.InitialValue,
                    TScenarioParameterID.ActiveFrequency,
                    TScenarioParameterID.UseRealIncome
            }, out swf));

            // Indices follow the lookup array. percentile comes from
            // WealthAnalysisWealthConfidence, the same parameter that the wealth potential and
            // schedule methods use.
            DoubleData spendingMin = (DoubleData)swf[0];
            DoubleData spendingMax = (DoubleData)swf[1];
            DoubleData contribution = (DoubleData)swf[2];
            DoubleData withdrawalRate = (DoubleData)swf[3];
            DoubleData contributionIncreasing = (DoubleData)swf[4];
            DoubleData spendingIncreasing = (DoubleData)swf[5];
            DoubleData percentile = (DoubleData)swf[6];
            DoubleData wealthValue = (DoubleData)swf[7];
            EnumData frequency = (EnumData)swf[8];
            TFrequency freq = (TFrequency)frequency.Value.Value;
            BoolData useRealIncome = (BoolData)swf[9];

            // All ten looked-up values are recorded as inputs, in an order closer to the income
            // distribution method than to the lookup order.
            inputData.Add(wealthValue);
            inputData.Add(frequency);
            inputData.Add(spendingMax);
            inputData.Add(contribution);
            inputData.Add(withdrawalRate);
            inputData.Add(contributionIncreasing);
            inputData.Add(spendingMin);
            inputData.Add(useRealIncome);
            inputData.Add(spendingIncreasing);
            inputData.Add(percentile);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            MatrixData sWealthMatrix;
            if (m.Action == TMessageAction.Calculate)
            {
                if (p.Attributes.Contains(ppKey))
                    p.Attributes[ppKey].RemoveAllDependants();

                messages.Add(m_ModelCalculatorUtility.GetWealthMatrixWithRecalculation(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (messages.AllSuccessful() && !sWealthMatrix.IsEmpty)
                {
                    // Argument order: spendingMin, spendingMax, contribution, withdrawalRate,
                    // contributionIncreasing, percentile, wealthValue, spendingIncreasing,
                    // frequency, useRealIncome. Keep it in step with the calculator's signature.
                    double[,] incPots = m_WealthCalculator.IncomePotential(sWealthMatrix.MatrixBinaryFile, (double)spendingMin, (double)spendingMax, (double)contribution,
                        (double)withdrawalRate, (double)contributionIncreasing, (double)percentile, (double)wealthValue, (double)spendingIncreasing, BelteTro.Utility.FrequencyToInt(freq), (bool)useRealIncome);

                    ipMatrix.Value = incPots;
                    ipMatrix.Dimensions = incPots.GetDimensions();
                }
            }
            else
            {
                messages.Add(m_ModelCalculatorUtility.GetWealthMatrix(sID, pID, isInflationAdjusted, out sWealthMatrix));

                if (p.Attributes[ppKey].IsValidData())
                    ipMatrix.CopyValue(p.Attributes[ppKey]);
            }

            // Added after the branch so both paths record the wealth matrix as an input of the
            // income potential.
            inputData.Add(sWealthMatrix);

            //calculated
            ipMatrix.DerivedData = true;
            ipMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", ppKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            ipMatrix.AddDependant(inputData);

            // Replaces any earlier income potential stored for this scenario and inflation
            // setting.
            p.Attributes[ppKey] = ipMatrix;

            return messages.ConstructReturnMessage(m);
        }

        #endregion
    }
}
