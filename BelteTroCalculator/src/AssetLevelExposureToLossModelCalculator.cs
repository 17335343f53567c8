/*
 * Computes per-asset portfolio risk attributes for a scenario: risk budget, component and marginal
 * value at risk, and value at risk sensitivity, each in a plain and a continuous form. One
 * registered handler filters incoming portfolio messages by action and subject, reads the
 * requested attribute type and routes to a preparation method. That method checks the portfolio
 * exists and prepares its assets, and for risk budget and sensitivity it picks an analytic or
 * simulation path from the scenario's CalculationType. Each calculation method collects scenario
 * parameters, estimates, correlations or a simulation matrix, and weights, plus a status message
 * for each lookup. On Calculate it calls the injected risk calculator; on Write it copies the
 * attribute already stored. Either way it stores a per-asset collection on the portfolio under a
 * (scenario, attribute type) key, with its inputs registered as dependants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WPA30Messaging;
using BelteTro;
using BelteTroTypes;
using WPA30MatlabCalculator;
using BelteTroCalculator.ExtensionMethods;


namespace BelteTroCalculator
{
    /// <summary>
    /// Answers portfolio attribute requests through the handler list m_MessageHandlers, which this
    /// class does not declare and so takes from BaseModelCalculator. The fields are set once in the
    /// constructor and only read by the handlers after that.
    /// </summary>
    public class AssetLevelExposureToLossModelCalculator : BaseModelCalculator
    {
        #region Constructors, Destructors

        /// <summary>
        /// Takes the model to read and write, the numeric risk calculator and the utility helper
        /// that supplies assets, estimates, correlations, weights and simulation matrices. Adding
        /// the handler delegate here is what connects MessageCalculatePortfolioAttributes to
        /// incoming messages.
        /// </summary>
        public AssetLevelExposureToLossModelCalculator(Model m, ModelCalculator mc,
            IAssetLevelRiskCalculator calc,
            IUtilityCalculator utilCalc,
            ModelCalculatorUtility modelUtil)
        {
            m_Model = m;
            m_ModelCalculator = mc;
            m_RiskCalculator = calc;
            m_UtilityCalculator = utilCalc;
            m_ModelCalculatorUtility = modelUtil;

            // register message handler(s)
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCalculatePortfolioAttributes));
        }

        #endregion

        #region Members

        /// <summary>
        /// Source of the portfolio, scenario and asset models; every result is written back into
        /// the Attributes of one of its portfolios.
        /// </summary>
        protected Model m_Model;
        protected ModelCalculator m_ModelCalculator;
        /// <summary>
        /// Does the numeric work; each method here passes it plain .NET arrays plus scenario values
        /// and reads row 0 of the matrix it returns.
        /// </summary>
        protected IAssetLevelRiskCalculator m_RiskCalculator;
        protected IUtilityCalculator m_UtilityCalculator;
        /// <summary>
        /// Supplies prepared assets, return and risk estimates, correlation and simulation
        /// matrices, and portfolio weights, each with a status message that is added to the reply.
        /// </summary>
        protected ModelCalculatorUtility m_ModelCalculatorUtility;

        #endregion

        #region Message handlers

        /// <summary>
        /// Retrieves asset and portfolio model data from the message and
        /// calls the appropriate calculation function for
        /// the given scenario id and portfolio id
        /// </summary>
        private Message MessageCalculatePortfolioAttributes(Message m)
        {
            // Stays NotHandledMessage when the attribute type falls through to the default case,
            // so other handlers can still take the message.
            Message rMessage = Message.NotHandledMessage;
            // Only Calculate and Write are answered. Any other action returns
            // NotHandledMessage so the message can go to another handler.
            if (m.Action != TMessageAction.Calculate && m.Action != TMessageAction.Write)
            {
                return rMessage;
            }
            // Only portfolio calculate requests are taken; any other subject is left unhandled.
            if (m.Subject != TMessageSubject.Portfolio)
            {
                return rMessage;
            }

            // The attribute type in the message picks the calculation, and the Continuous variants
            // reuse the same methods with isContinuous set to true.
            switch ((TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType))
            {
                // Plain and continuous risk budget share one path; the flag only changes the
                // output key and which calculator method runs.
                case TPortfolioAttributeType.RiskBudget:
                    rMessage = MessageCalculateRiskBudget(m, false);
                    break;

                case TPortfolioAttributeType.ContinuousRiskBudget:
                    rMessage = MessageCalculateRiskBudget(m, true);
                    break;

                // Component and marginal VaR come from one call that fills both attributes, so a
                // request for either one refreshes both.
                case TPortfolioAttributeType.ComponentValueAtRisk:
                case TPortfolioAttributeType.MarginalValueAtRisk:
                    rMessage = MessageCalculateComponentVaR(m, false);
                    break;

                case TPortfolioAttributeType.ContinuousComponentValueAtRisk:
                case TPortfolioAttributeType.ContinuousMarginalValueAtRisk:
                    rMessage = MessageCalculateComponentVaR(m, true);
                    break;

                // Sensitivity, like risk budget, then chooses its analytic or simulated form from
                // the scenario's CalculationType.
                case TPortfolioAttributeType.ValueAtRiskSensitivity:
                    rMessage = MessageCalculateValueAtRiskSensitivity(m, false);
                    break;

                case TPortfolioAttributeType.ContinuousValueAtRiskSensitivity:
                    rMessage = MessageCalculateValueAtRiskSensitivity(m, true);
                    break;

                // Any other attribute type is left to other handlers.
                default:
                    break;
            }

            // Either NotHandledMessage or the reply built by the chosen calculation.
            return rMessage;
        }
        #endregion

        #region Helper functions

        #region RiskBudget helper functions

        /// <summary>
        /// Prepares AttributesCollection output for Risk Budget calculation
        /// </summary>
        private Message MessageCalculateRiskBudget(Message m, bool isContinuous)
        {
            // Replaced on every path below, so NotHandledMessage comes back only if neither branch
            // assigns it.
            Message rMessage = Message.NotHandledMessage;

            // The scenario ID picks the scenario parameters and is half of the output key, so
            // results for different scenarios are stored side by side.
            TScenarioID sID = (TScenarioID)m.GetData(WPA30Messaging.TMessageData.ScenarioID);
            // The message carries the portfolio ID as an int, and it is wrapped in a Portfolio.Key
            // for the lookup.
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // A missing portfolio produces an error reply instead of an exception from the indexer
            // used later.
            if (m_Model.PortfolioModel.Portfolios.Contains(pID) == true)
            {
                // Step 1. Prepare assets
                Asset[] assets;
                // Fills assets with the portfolio's assets; their order fixes the order of
                // weights, estimates and result columns in every later step.
                rMessage = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

                // Step 2. Check wich method should be invoked
                EnumData calcType = new EnumData();
                // Each lookup runs only if the previous step succeeded, so the first failure
                // becomes the reply.
                if (rMessage.Successful == true)
                    rMessage = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.CalculationType, out calcType);
                if (rMessage.Successful == true)
                {
                    // Only the Analytic value takes the analytic path; every other CalculationType
                    // value takes the simulation path.
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                        rMessage = CalculateRiskBudget(assets, sID, pID, calcType, isContinuous, m);
                    else
                        rMessage = CalculateSimulatedRiskBudget(assets, sID, pID, calcType, isContinuous, m);
                }
            }
            else
            {
                // Reported as ErrorActionNotSupported, with the missing ID in the text.
                rMessage = new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                    "No portfolio with id '" + pID + "' exists in the PortfolioModel");
            }

            return rMessage;
        }

        /// <summary>
        /// Calculates Risk Budget with Analytical method for each asset and
        /// prepares AttributesCollection output data
        /// </summary>
        private Message CalculateRiskBudget(Asset[] assets, TScenarioID sID, Portfolio.Key pID,
            EnumData calcType, bool isContinuous, Message m)
        {
            // Lists for inputs for dependant
            List<ObjectModelData> inputs = new List<ObjectModelData>();

            // Lists of messages for return
            List<Message> messages = new List<Message>();

            // Step 3. Output data
            AttributesCollection<TPortfolioAttributeType>.Key outputKey;
            // The key pairs the scenario with the attribute type, so plain and continuous budgets
            // are stored under separate keys.
            if (isContinuous == false)
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RiskBudget);
            else
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousRiskBudget);
            // A collection mapping each asset key to its value; Calculate fills it and Write
            // overwrites it with the stored copy.
            ObjectModelData outputValues = new CollectionData<Asset.Key, DoubleData>();

            // Step 4. Retrieve additional info from scenario
            ObjectModelData[] scenarioInputs;
            // The lookup fills scenarioInputs in the same order as the parameter IDs requested, so
            // indexes 0 to 5 below follow this list.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] {
                        TScenarioParameterID.PortfolioValue,
                        TScenarioParameterID.TimeHorizon,
                        TScenarioParameterID.ProbabilityThreshold,
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.ActiveReturnEstimationType,
                        TScenarioParameterID.ActiveRiskEstimationType
                    }, out scenarioInputs));
            // The casts assume each parameter has the data type shown; a different stored type
            // throws InvalidCastException.
            DoubleData portfolioValue = (DoubleData)scenarioInputs[0];
            DoubleData horizon = (DoubleData)scenarioInputs[1];
            DoubleData varLevel = (DoubleData)scenarioInputs[2];
            EnumData activeFrequency = (EnumData)scenarioInputs[3];
            // The two estimation types are converted to enums once here and then passed to both
            // the recalculating and the stored estimate lookups.
            TAssetReturnEstimates calcTypeReturnsEnum = (TAssetReturnEstimates)((EnumData)scenarioInputs[4]).Value;
            TAssetRiskEstimates calcTypeRisksEnum = (TAssetRiskEstimates)((EnumData)scenarioInputs[5]).Value;

            // Values put in inputs are registered as dependants of the result in Step 10.
            inputs.Add(calcType);
            inputs.Add(portfolioValue);
            inputs.Add(horizon);
            inputs.Add(varLevel);
            inputs.Add(activeFrequency);

            // Step 5. Retrieve additional portfolio data
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            // The portfolio is itself an input, so its positions are among the result's
            // dependencies.
            inputs.Add(portfolio);

            // Step 6.
            inputs.Add(m_Model.AssetModel.SelectedAssets);

            DoubleData[] returns;
            DoubleData[] risks;
            // Calculate recomputes estimates and the budget; any other action that gets here (only
            // Write passes the handler's filter) reads the stored estimates and copies the stored
            // budget.
            if (m.Action == TMessageAction.Calculate)
            {
                // Step 7.
                double[] weights;
                // The active frequency is passed on as a TFrequency, and it selects which stored
                // estimates are used.
                messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, calcTypeReturnsEnum, out returns));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, calcTypeRisksEnum, out risks));
                // Weights come back in asset order, so weights[i] matches assets[i], returns[i]
                // and risks[i].
                messages.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, portfolio, out weights));
                // The calculator runs only when AllSuccessful holds for every status collected so
                // far, the scenario lookup included; otherwise outputValues stays empty but is
                // still stored below.
                if (messages.AllSuccessful() == true)
                {
                    // Step 9.
                    double[,] result;
                    // Both calculator methods take the same arguments, and only the formula
                    // differs between the plain and continuous budget.
                    if (isContinuous == false)
                    {
                        result = m_RiskCalculator.CalculateRiskBudget(portfolioValue,
                            weights, returns.ToDotNetArray(), risks.ToDotNetArray(), horizon, varLevel);
                    }
                    else
                    {
                        result = m_RiskCalculator.CalculateContinuousRiskBudget(portfolioValue,
                            weights, returns.ToDotNetArray(), risks.ToDotNetArray(), horizon, varLevel);
                    }

                    // Row 0 of the result holds one value per asset; with three assets, result[0,
                    // 2] is stored under assets[2]. The third argument to Add is false on every
                    // Add call in this class.
                    for (int i = 0; i < assets.Length; i++)
                    {
                        ((CollectionData<Asset.Key, DoubleData>)outputValues).Add(assets[i], new DoubleData(result[0, i]), false);
                    }
                }
            }
            else // TMessageAction.Write
            {
                // Step 7.
                messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, calcTypeReturnsEnum, out returns));
                // Write reads the estimates without recalculating them, which are needed only so
                // they can be listed as dependants below.
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, calcTypeRisksEnum, out risks));

                // Step 9.
                outputValues.CopyValue(portfolio.Attributes[outputKey]);
            }

            // Both branches assign returns and risks through out parameters, so each asset's
            // estimates can be added here in pairs, return before risk.
            for (int i = 0; i < assets.Length; i++)
            {
                inputs.Add(returns[i]);
                inputs.Add(risks[i]);
            }

            // Step 10.
            outputValues.DerivedData = true;
            // For example, a risk budget for portfolio 'Core' with ID 7 reads "RiskBudget for
            // 'Core' (id:7).".
            outputValues.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", outputKey.m_AttributeType.ToString(),
                portfolio.DisplayName, portfolio.PortfolioID);
            // Registers all collected inputs at once, so the result is linked to every scenario
            // value, the portfolio, the selected assets and each estimate.
            outputValues.AddDependant(inputs);
            // Assigning the key replaces any earlier result for this scenario and attribute type.
            portfolio.Attributes[outputKey] = outputValues;

            // Step 11.
            Message rMessage = messages.ConstructReturnMessage(m);

            return rMessage;
        }

        /// <summary>
        /// Calculates Risk Budget with Simulation method for each asset and
        /// prepares AttributesCollection output data
        /// </summary>
        private Message CalculateSimulatedRiskBudget(Asset[] assets, TScenarioID sID, Portfolio.Key pID,
            EnumData calcType, bool isContinuous, Message m)
        {
            // Lists for inputs for dependant
            List<ObjectModelData> inputs = new List<ObjectModelData>();

            // Lists of messages for return
            List<Message> messages = new List<Message>();

            // Step 3. Output data
            AttributesCollection<TPortfolioAttributeType>.Key outputKey;
            // Uses the same keys as the analytic path, so either method overwrites what the other
            // stored for this scenario.
            if (isContinuous == false)
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RiskBudget);
            else
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousRiskBudget);
            // Stored as a per-asset collection like the analytic result, so readers do not need to
            // know which method produced it.
            ObjectModelData outputValues = new CollectionData<Asset.Key, DoubleData>();


            // Step 4. Retrieve additional info from scenario
            ObjectModelData[] scenarioInputs;
            // The order here differs from the analytic path: frequency, rebalancing frequency,
            // portfolio value, probability threshold, then simulation type.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] {
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.RebalancingFrequency,
                        TScenarioParameterID.PortfolioValue,
                        TScenarioParameterID.ProbabilityThreshold,
                        TScenarioParameterID.SimulationType
                    }, out scenarioInputs));
            // Holds the active frequency; both frequencies are turned into ints for the simulated
            // calculator.
            EnumData paramFrequency = (EnumData)scenarioInputs[0];
            EnumData rebalancingFrequency = (EnumData)scenarioInputs[1];
            DoubleData portfolioValue = (DoubleData)scenarioInputs[2];
            DoubleData varLevel = (DoubleData)scenarioInputs[3];
            EnumData simulationType = (EnumData)scenarioInputs[4];

            inputs.Add(calcType);
            inputs.Add(paramFrequency);
            inputs.Add(rebalancingFrequency);
            inputs.Add(portfolioValue);
            inputs.Add(varLevel);
            inputs.Add(simulationType);

            // Step 5. Retrieve additional portfolio data
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];

            // Step 6.
            MatrixData matrix;
            // The final false argument to GetSimulationMatrix differs from the true used by the
            // simulated sensitivity path.
            messages.Add(m_ModelCalculatorUtility.GetSimulationMatrix(sID, simulationType, out matrix, false));

            // Step 7.
            inputs.Add(m_Model.AssetModel.SelectedAssets);

            // Added here to retain order of inputs for dependant created
            inputs.Add(portfolio);
            // The matrix is listed as an input on both Calculate and Write, so the stored result
            // depends on the simulation data.
            inputs.Add(matrix);

            // Simulation needs no return or risk estimates; the matrix and the weights are the
            // only data taken from the assets.
            if (m.Action == TMessageAction.Calculate)
            {
                // Step 8.
                double[] weights;
                // This call passes the portfolio key instead of the Portfolio object used on the
                // analytic paths.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out weights));
                // Besides every status succeeding, the matrix must report valid data, because the
                // calculator reads its MatrixBinaryFile.
                if (messages.AllSuccessful() == true && matrix.IsValidData() == true)
                {
                    // Step 10.
                    double[,] result;
                    if (isContinuous == false)
                    {
                        // The calculator gets the matrix file reference rather than matrix values,
                        // with the two frequencies as ints from Utility.FrequencyToInt.
                        result = m_RiskCalculator.CalculateSimulatedRiskBudget(
                            matrix.MatrixBinaryFile,
                            portfolioValue,
                            weights,
                            varLevel,
                            Utility.FrequencyToInt((TFrequency)paramFrequency.Value.Value),
                            Utility.FrequencyToInt((TFrequency)rebalancingFrequency.Value.Value));
                    }
                    else
                    {
                        result = m_RiskCalculator.CalculateSimulatedContinuousRiskBudget(
                            matrix.MatrixBinaryFile,
                            portfolioValue,
                            weights,
                            varLevel,
                            Utility.FrequencyToInt((TFrequency)paramFrequency.Value.Value),
                            Utility.FrequencyToInt((TFrequency)rebalancingFrequency.Value.Value));
                    }

                    // As on the analytic path, column i of row 0 belongs to assets[i].
                    for (int i = 0; i < assets.Length; i++)
                    {
                        ((CollectionData<Asset.Key, DoubleData>)outputValues).Add(assets[i], new DoubleData(result[0, i]), false);
                    }
                }
            }
            else // TMessageAction.Write
            {
                // Step 9.
                outputValues.CopyValue(portfolio.Attributes[outputKey]);
            }

            // Step 10.
            outputValues.DerivedData = true;
            // The "Simulated" prefix is how the description separates this result from the
            // analytic one stored under the same key.
            outputValues.DescriptiveString = String.Format("Simulated {0} for '{1}' (id:{2}).", outputKey.m_AttributeType.ToString(),
                portfolio.DisplayName, portfolio.PortfolioID);
            outputValues.AddDependant(inputs);
            portfolio.Attributes[outputKey] = outputValues;

            // Step 11.
            Message rMessage = messages.ConstructReturnMessage(m);

            return rMessage;
        }
        #endregion


        #region ComponentVar helper functions

        /// <summary>
        /// Prepares AttributesCollection output for Component Var calculation
        /// with analytical method
        /// </summary>
        private Message MessageCalculateComponentVaR(Message m, bool isContinuous)
        {
            // Replaced on every path below, so NotHandledMessage comes back only if no branch
            // assigns it.
            Message rMessage = Message.NotHandledMessage;

            TScenarioID sID = (TScenarioID)m.GetData(WPA30Messaging.TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // Same existence check as risk budget, with the same error reply.
            if (m_Model.PortfolioModel.Portfolios.Contains(pID) == true)
            {
                // Step 1. Prepare assets
                Asset[] assets;
                rMessage = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

                // The empty check needs the prepared assets, so it waits until preparation has
                // succeeded.
                if (rMessage.Successful == true)
                {
                    // Check if portfolio is not empty
                    if (assets.Length == 0)
                    {
                        rMessage = new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                            "Portfolio with id '" + pID + "' is empty");
                        return rMessage;
                    }

                    // Component VaR has no simulated path here; it always uses estimates and the
                    // correlation matrix.
                    rMessage = CalculateComponentVaR(assets, sID, pID, isContinuous, m);
                }
            }
            else
            {
                rMessage = new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                    "No portfolio with id '" + pID + "' exists in the PortfolioModel");
            }

            return rMessage;
        }

        /// <summary>
        /// Calculates Component Var for each asset and
        /// prepares AttributesCollection output data
        /// </summary>
        private Message CalculateComponentVaR(Asset[] assets, TScenarioID sID, Portfolio.Key pID,
            bool isContinuous, Message m)
        {
            // Lists for inputs for dependant
            List<ObjectModelData> inputs = new List<ObjectModelData>();

            // Lists of messages for return
            List<Message> messages = new List<Message>();

            // Step 3. Output data
            AttributesCollection<TPortfolioAttributeType>.Key outputKey;
            // A second key is needed because one calculation yields both component and marginal
            // VaR, and each is stored under its own attribute type.
            AttributesCollection<TPortfolioAttributeType>.Key outputKeyMarginal;
            if (isContinuous == false)
            {
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ComponentValueAtRisk);
                outputKeyMarginal = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.MarginalValueAtRisk);
            }
            else
            {
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousComponentValueAtRisk);
                outputKeyMarginal = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousMarginalValueAtRisk);
            }

            // Typed as CollectionData from the start, so the indexer can be used below without
            // casting.
            CollectionData<Asset.Key, DoubleData> outputValues = new CollectionData<Asset.Key, DoubleData>();
            CollectionData<Asset.Key, DoubleData> outputValuesMarginal = new CollectionData<Asset.Key, DoubleData>();

            // Step 4. Retrieve additional info from scenario
            ObjectModelData[] scenarioInputs;
            // Same parameter list and order as analytic risk budget, so indexes 0 to 5 line up
            // with it.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] {
                        TScenarioParameterID.PortfolioValue,
                        TScenarioParameterID.TimeHorizon,
                        TScenarioParameterID.ProbabilityThreshold,
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.ActiveReturnEstimationType,
                        TScenarioParameterID.ActiveRiskEstimationType
                    }, out scenarioInputs));
            DoubleData portfolioValue = (DoubleData)scenarioInputs[0];
            DoubleData horizon = (DoubleData)scenarioInputs[1];
            DoubleData varLevel = (DoubleData)scenarioInputs[2];
            EnumData activeFrequency = (EnumData)scenarioInputs[3];
            // Kept as EnumData so the estimation types can be dependants; they are cast to their
            // enums at each use.
            EnumData calcTypeReturnsEnum = (EnumData)scenarioInputs[4];
            EnumData calcTypeRisksEnum = (EnumData)scenarioInputs[5];

            inputs.Add(portfolioValue);
            inputs.Add(horizon);
            inputs.Add(varLevel);
            inputs.Add(activeFrequency);
            inputs.Add(calcTypeReturnsEnum);
            inputs.Add(calcTypeRisksEnum);

            // Step 5. Retrieve additional portfolio data
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            inputs.Add(portfolio);

            // Step 6.
            inputs.Add(m_Model.AssetModel.SelectedAssets);

            DoubleData[] returns;
            DoubleData[] risks;
            MatrixData matrix;
            if (m.Action == TMessageAction.Calculate)
            {
                // Step 7.
                double[] weights;
                // With recalculation, estimates are rebuilt for the active frequency and
                // estimation type before use.
                messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetReturnEstimates)calcTypeReturnsEnum.Value.Value, out returns));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value, out risks));
                // The full correlation matrix is found by scenario, frequency and risk estimation
                // type, the same three values that make up the AssetCorrelations key read on
                // Write.
                messages.Add(m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value, out matrix));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, portfolio, out weights));
                if (messages.AllSuccessful() == true)
                {
                    // Step 8.
                    double[,] varOut = new double[1, assets.Length];
                    // The calculator fills these arrays through ref, so each is sized before the
                    // call to one row with one column per asset; four assets give two 1 by 4
                    // arrays.
                    double[,] varMargOut = new double[1, assets.Length];
                    if (isContinuous == false)
                    {
                        // The final false argument is passed to both the plain and the continuous
                        // call.
                        m_RiskCalculator.CalculateComponentVaR(
                            ref varOut,
                            ref varMargOut,
                            portfolioValue,
                            returns.ToDotNetArray(),
                            risks.ToDotNetArray(),
                            (double[,])matrix.Value,
                            weights,
                            horizon,
                            varLevel,
                            false);
                    }
                    else
                    {
                        m_RiskCalculator.CalculateContinuousComponentVaR(
                            ref varOut,
                            ref varMargOut,
                            portfolioValue,
                            returns.ToDotNetArray(),
                            risks.ToDotNetArray(),
                            (double[,])matrix.Value,
                            weights,
                            horizon,
                            varLevel,
                            false);
                    }

                    // Component and marginal values are written in two separate passes over the
                    // same asset order.
                    for (int i = 0; i < assets.Length; i++)
                    {
                        outputValues[assets[i]] = new DoubleData(varOut[0, i]);
                    }

                    // The indexer assigns by asset key, so a key already present is given the new
                    // value.
                    for (int i = 0; i < assets.Length; i++)
                    {
                        outputValuesMarginal[assets[i]] = new DoubleData(varMargOut[0, i]);
                    }
                }
            }
            else // TMessageAction.Write
            {
                // Step 7.
                messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetReturnEstimates)calcTypeReturnsEnum.Value.Value, out returns));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value, out risks));
                // Write takes the stored correlation matrix directly instead of recalculating it,
                // with a key built from the same three values.
                matrix = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID,
                    (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value)];

                // Step 8.
                outputValues.CopyValue(portfolio.Attributes[outputKey]);
                // Both stored attributes are copied, so writing one keeps the pair consistent.
                outputValuesMarginal.CopyValue(portfolio.Attributes[outputKeyMarginal]);
            }

            // Step 9.
            for (int i = 0; i < assets.Length; i++)
            {
                inputs.Add(returns[i]);
                inputs.Add(risks[i]);
            }
            // The matrix is added after the per-asset estimates in both branches, so the dependant
            // order is the same for Calculate and Write.
            inputs.Add(matrix);

            // Step 10.
            outputValues.DerivedData = true;
            outputValues.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", outputKey.m_AttributeType.ToString(),
                portfolio.DisplayName, portfolio.PortfolioID);
            // Both results share one inputs list, so they have the same dependencies.
            outputValues.AddDependant(inputs);

            // The marginal result gets its own description from its own key.
            outputValuesMarginal.DerivedData = true;
            outputValuesMarginal.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", outputKeyMarginal.m_AttributeType.ToString(),
                portfolio.DisplayName, portfolio.PortfolioID);
            outputValuesMarginal.AddDependant(inputs);

            // Both attributes are replaced together, including when Calculate failed and the
            // collections are empty.
            portfolio.Attributes[outputKey] = outputValues;
            portfolio.Attributes[outputKeyMarginal] = outputValuesMarginal;

            // Step 11.
            Message rMessage = messages.ConstructReturnMessage(m);

            return rMessage;
        }

        /// <summary>
        /// Prepares AttributesCollection output for Value At Risk Sensitivity calculation
        /// </summary>
        private Message MessageCalculateValueAtRiskSensitivity(Message m, bool isContinuous)
        {
            // Replaced on every path below, so NotHandledMessage comes back only if no branch
            // assigns it.
            Message rMessage = Message.NotHandledMessage;

            TScenarioID sID = (TScenarioID)m.GetData(WPA30Messaging.TMessageData.ScenarioID);
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            if (m_Model.PortfolioModel.Portfolios.Contains(pID) == true)
            {
                // Step 1. Prepare assets
                Asset[] assets;
                rMessage = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

                // Step 2. Check wich method should be invoked
                EnumData calcType = new EnumData();
                // Sensitivity reads the method from the CalculationType parameter, the
                // same setting the risk budget uses.
                if (rMessage.Successful == true)
                    rMessage = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.CalculationType, out calcType);
                // The empty-portfolio check comes after the CalculationType lookup, so a failed
                // lookup is reported first.
                if (rMessage.Successful == true)
                {
                    // Check if portfolio is not empty
                    if (assets.Length == 0)
                    {
                        rMessage = new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                            "Portfolio with id '" + pID + "' is empty");
                        return rMessage;
                    }

                    // As with risk budget, any CalculationType other than Analytic goes to the
                    // simulated form.
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                        rMessage = CalculateValueAtRiskSensitivity(assets, sID, pID, calcType, isContinuous, m);
                    else
                        rMessage = CalculateSimulatedValueAtRiskSensitivity(assets, sID, pID, calcType, isContinuous, m);
                }
            }
            else
            {
                rMessage = new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                    "No portfolio with id '" + pID + "' exists in the PortfolioModel");
            }

            return rMessage;
        }

        /// <summary>
        /// Calculates Value At Risk Sensitivity with Analytical method for
        /// each asset and prepares AttributesCollection output data
        /// </summary>
        private Message CalculateValueAtRiskSensitivity(Asset[] assets, TScenarioID sID, Portfolio.Key pID,
            EnumData calcType, bool isContinuous, Message m)
        {
            // Lists for inputs for dependant
            List<ObjectModelData> inputs = new List<ObjectModelData>();

            // Lists of messages for return
            List<Message> messages = new List<Message>();

            // Step 3. Output data
            AttributesCollection<TPortfolioAttributeType>.Key outputKey;
            // Plain and continuous sensitivity use separate keys, so both can be stored for one
            // scenario.
            if (isContinuous == false)
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ValueAtRiskSensitivity);
            else
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousValueAtRiskSensitivity);
            ObjectModelData outputValues = new CollectionData<Asset.Key, DoubleData>();

            // Step 4. Retrieve additional info from scenario
            ObjectModelData[] scenarioInputs;
            // Adds Increment after the six parameters used by analytic risk budget, so it lands at
            // index 6.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] {
                        TScenarioParameterID.PortfolioValue,
                        TScenarioParameterID.TimeHorizon,
                        TScenarioParameterID.ProbabilityThreshold,
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.ActiveReturnEstimationType,
                        TScenarioParameterID.ActiveRiskEstimationType,
                        TScenarioParameterID.Increment
                    }, out scenarioInputs));
            DoubleData portfolioValue = (DoubleData)scenarioInputs[0];
            DoubleData horizon = (DoubleData)scenarioInputs[1];
            DoubleData varLevel = (DoubleData)scenarioInputs[2];
            EnumData activeFrequency = (EnumData)scenarioInputs[3];
            EnumData calcTypeReturnsEnum = (EnumData)scenarioInputs[4];
            EnumData calcTypeRisksEnum = (EnumData)scenarioInputs[5];
            // The scenario's Increment value is passed to the calculator as the size of the
            // proposed position change.
            DoubleData proposedPositionSliderValue = (DoubleData)scenarioInputs[6];

            inputs.Add(calcType);
            inputs.Add(portfolioValue);
            inputs.Add(horizon);
            inputs.Add(varLevel);
            inputs.Add(activeFrequency);
            inputs.Add(calcTypeReturnsEnum);
            inputs.Add(calcTypeRisksEnum);
            inputs.Add(proposedPositionSliderValue);

            // Step 5. Retrieve additional portfolio data
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];

            // Step 6.
            int[] assetTypeInts = new int[assets.Length];
            // Holds each asset's AssetType attribute so the valid ones can be listed as
            // dependants.
            EnumData[] assetTypes = new EnumData[assets.Length];

            // Every asset's type is read for this scenario; each invalid type adds its own error,
            // so several bad assets give several errors.
            for (int i = 0; i < assets.Length; i++)
            {
                assetTypes[i] = (EnumData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.AssetType)];
                // Only enum data of type TAssetType is mapped; for any other, assetTypeInts[i]
                // stays at its default 0 and the added error stops the calculation.
                if (assetTypes[i].Type == typeof(TAssetType))
                {
                    assetTypeInts[i] = Utility.AssetTypeToIncrementalVaRInt((TAssetType)assetTypes[i].Value.Value);
                    inputs.Add(assetTypes[i]);
                }
                else
                {
                    // The error joins messages, so AllSuccessful fails later and the reply carries
                    // this text.
                    messages.Add(new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                        "Asset '" + assets[i].AssetModelID + "' has an invalid asset type"));
                }
            }

            // Step 7.
            inputs.Add(portfolio);
            inputs.Add(m_Model.AssetModel.SelectedAssets);

            DoubleData[] returns;
            DoubleData[] risks;
            MatrixData matrix;
            // Any action other than Calculate takes the Write branch, as on the other paths.
            if (m.Action == TMessageAction.Calculate)
            {
                // Step 8.
                double[] weights;
                messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetReturnEstimates)calcTypeReturnsEnum.Value.Value, out returns));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value, out risks));
                messages.Add(m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value, out matrix));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, portfolio, out weights));
                if (messages.AllSuccessful() == true)
                {
                    // Step 10.
                    double[,] result;
                    if (isContinuous == false)
                    {
                        // Unlike the other analytic calls, this one is also given the asset count
                        // and the per-asset type codes, which follow the asset order.
                        result = m_RiskCalculator.CalculateValueAtRiskSensitivity(
                            portfolioValue,
                            returns.ToDotNetArray(),
                            risks.ToDotNetArray(),
                            weights,
                            (double[,])matrix.Value,
                            assets.Length,
                            horizon,
                            varLevel,
                            proposedPositionSliderValue,
                            assetTypeInts);
                    }
                    else
                    {
                        result = m_RiskCalculator.CalculateContinuousValueAtRiskSensitivity(
                            portfolioValue,
                            returns.ToDotNetArray(),
                            risks.ToDotNetArray(),
                            weights,
                            (double[,])matrix.Value,
                            assets.Length,
                            horizon,
                            varLevel,
                            proposedPositionSliderValue,
                            assetTypeInts);
                    }

                    for (int i = 0; i < assets.Length; i++)
                    {
                        ((CollectionData<Asset.Key, DoubleData>)outputValues).Add(assets[i], new DoubleData(result[0, i]), false);
                    }
                }
            }
            else
            {
                // Step 9.
                messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetReturnEstimates)calcTypeReturnsEnum.Value.Value, out returns));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID, (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value, out risks));
                matrix = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID,
                    (TFrequency)activeFrequency.Value.Value, (TAssetRiskEstimates)calcTypeRisksEnum.Value.Value)];
                outputValues.CopyValue(portfolio.Attributes[outputKey]);
            }

            // One pair of inputs per estimate, return then risk, as on the other analytic paths.
            for (int i = 0; i < returns.Length; i++)
            {
                inputs.Add(returns[i]);
                inputs.Add(risks[i]);
            }
            // The correlation matrix is the last input, after the per-asset estimates.
            inputs.Add(matrix);

            // Step 10.
            outputValues.DerivedData = true;
            outputValues.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", outputKey.m_AttributeType.ToString(),
                portfolio.DisplayName, portfolio.PortfolioID);
            outputValues.AddDependant(inputs);
            portfolio.Attributes[outputKey] = outputValues;

            // Step 11.
            Message rMessage = messages.ConstructReturnMessage(m);

            return rMessage;
        }

        /// <summary>
        /// Calculates Value At Risk Sensitivity with Simulation method for
        /// each asset and prepares AttributesCollection output data
        /// </summary>
        private Message CalculateSimulatedValueAtRiskSensitivity(Asset[] assets, TScenarioID sID, Portfolio.Key pID,
            EnumData calcType, bool isContinuous, Message m)
        {
            // Lists for inputs for dependant
            List<ObjectModelData> inputs = new List<ObjectModelData>();

            // Lists of messages for return
            List<Message> messages = new List<Message>();

            // Step 3. Output data
            AttributesCollection<TPortfolioAttributeType>.Key outputKey;
            if (isContinuous == false)
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ValueAtRiskSensitivity);
            else
                outputKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousValueAtRiskSensitivity);
            ObjectModelData outputValues = new CollectionData<Asset.Key, DoubleData>();


            // Step 4. Retrieve additional info from scenario
            ObjectModelData[] scenarioInputs;
            // The parameter order here differs from the analytic path, so Increment is index 4 and
            // SimulationType is index 5.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] {
                        TScenarioParameterID.PortfolioValue,
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.RebalancingFrequency,
                        TScenarioParameterID.ProbabilityThreshold,
                        TScenarioParameterID.Increment,
                        TScenarioParameterID.SimulationType
                    }, out scenarioInputs));
            DoubleData portfolioValue = (DoubleData)scenarioInputs[0];
            EnumData paramFrequency = (EnumData)scenarioInputs[1];
            EnumData rebalancingFrequency = (EnumData)scenarioInputs[2];
            DoubleData varLevel = (DoubleData)scenarioInputs[3];
            // Read from index 5 to match SimulationType's place in the list above, although it is
            // assigned before index 4.
            EnumData simulationType = (EnumData)scenarioInputs[5];
            DoubleData proposedPositionSliderValue = (DoubleData)scenarioInputs[4];

            inputs.Add(calcType);
            inputs.Add(portfolioValue);
            inputs.Add(paramFrequency);
            inputs.Add(rebalancingFrequency);
            inputs.Add(varLevel);
            inputs.Add(proposedPositionSliderValue);
            inputs.Add(simulationType);

            // Step 5. Retrieve additional portfolio data
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];

            // Step 6.
            MatrixData matrix;
            // Passes true where the simulated risk budget passes false; the flag is read only
            // inside GetSimulationMatrix.
            messages.Add(m_ModelCalculatorUtility.GetSimulationMatrix(sID, simulationType, out matrix, true));

            // Step 7.
            int[] assetTypeInts = new int[assets.Length];
            EnumData[] assetTypes = new EnumData[assets.Length];

            for (int i = 0; i < assets.Length; i++)
            {
                assetTypes[i] = (EnumData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.AssetType)];
                // Same asset type check as the analytic path: an unmapped type adds an error and
                // leaves 0 in assetTypeInts.
                if (assetTypes[i].Type == typeof(TAssetType))
                {
                    assetTypeInts[i] = Utility.AssetTypeToIncrementalVaRInt((TAssetType)assetTypes[i].Value.Value);
                    inputs.Add(assetTypes[i]);
                }
                else
                {
                    messages.Add(new ErrorMessage(TMessageErrorCode.ErrorActionNotSupported,
                        "Asset '" + assets[i].AssetModelID + "' has an invalid asset type"));
                }
            }

            // Added here to retain order of inputs for dependant created
            inputs.Add(portfolio);
            inputs.Add(matrix);

            if (m.Action == TMessageAction.Calculate)
            {
                // Step 8.
                double[] weights;
                messages.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out weights));
                // Runs only when AllSuccessful holds, asset type errors included, and the
                // simulation matrix is valid.
                if (messages.AllSuccessful() == true && matrix.IsValidData() == true)
                {
                    // Step 10.
                    double[,] result;
                    if (isContinuous == false)
                    {
                        // Gets the matrix file, the Increment value, the asset type codes and both
                        // frequencies as ints; no estimates or correlations are involved.
                        result = m_RiskCalculator.CalculateSimulatedValueAtRiskSensitivity(
                            matrix.MatrixBinaryFile,
                            portfolioValue,
                            weights,
                            varLevel,
                            proposedPositionSliderValue,
                            assetTypeInts,
                            Utility.FrequencyToInt((TFrequency)paramFrequency.Value.Value),
                            Utility.FrequencyToInt((TFrequency)rebalancingFrequency.Value.Value));
                    }
                    else
                    {
                        result = m_RiskCalculator.CalculateSimulatedContinuousValueAtRiskSensitivity(
                            matrix.MatrixBinaryFile,
                            portfolioValue,
                            weights,
                            varLevel,
                            proposedPositionSliderValue,
                            assetTypeInts,
                            Utility.FrequencyToInt((TFrequency)paramFrequency.Value.Value),
                            Utility.FrequencyToInt((TFrequency)rebalancingFrequency.Value.Value));
                    }

                    for (int i = 0; i < assets.Length; i++)
                    {
                        ((CollectionData<Asset.Key, DoubleData>)outputValues).Add(assets[i], new DoubleData(result[0, i]), false);
                    }
                }
            }
            else // TMessageAction.Write
            {
                // Step 9.
                outputValues.CopyValue(portfolio.Attributes[outputKey]);
            }


            // Step 10.
            outputValues.DerivedData = true;
            // The "Simulated" prefix separates this description from the analytic sensitivity
            // stored under the same key.
            outputValues.DescriptiveString = String.Format("Simulated {0} for '{1}' (id:{2}).", outputKey.m_AttributeType.ToString(),
                portfolio.DisplayName, portfolio.PortfolioID);
            outputValues.AddDependant(inputs);
            portfolio.Attributes[outputKey] = outputValues;

            // Step 11.
            Message rMessage = messages.ConstructReturnMessage(m);

            return rMessage;
        }

        #endregion

        #endregion
    }
}
