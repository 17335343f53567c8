/*
 * Computes portfolio performance metrics when it receives Calculate and CalculateOld messages, and
 * stores the results as derived attributes on a portfolio or as a scenario variable. The
 * constructor registers two handlers, one for portfolio attribute messages and one for scenario
 * variable messages. Each handler switches on the requested attribute or parameter and hands off
 * to a wrapper that reads the scenario and portfolio IDs, checks the inputs and calls a Calculate
 * method. Those methods look up scenario variables and fetch weights through the shared
 * ModelCalculatorUtility. On a Calculate action they run the metrics calculator; on CalculateOld
 * they copy the stored values. Every step's Message is collected in a list and folded into the
 * reply.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using WPA30Messaging;
using BelteTro;
using WPA30MatlabCalculator;
using BelteTroTypes;
using WPA30FormStatus;
using BelteTroCalculator.ExtensionMethods;

namespace BelteTroCalculator
{
	/// <summary>
	/// The Keep it Simple and Stupid protocol is something everyone should try to follow. In this case I was originally 
    /// writing one class called PortfolioModelCalculator for all the calculations done for Portfolios but I figured 
    /// most people would get confused when working with only one file so I have decided to split this one up. Extensions
    /// calculations for portfolios should be made available through this class.
    /// </summary>
    public class InvestmentPerformanceMetricsModelCalculator : BaseModelCalculator
	{
		#region Class Members

		/// <summary>
		/// Reference to the BLL Model that represents the whole workspace.
		/// </summary>
		private Model m_Model;

		/// <summary>
		/// Reference to the BLL Model Calculator.
		/// </summary>
		private ModelCalculator m_ModelCalculator;

        /// <summary>
        /// Reference to MATLAB calculator
        /// </summary>
        private IUtilityCalculator m_UtilityCalculator;

        /// <summary>
        /// Performs the metric computations: cumulative returns, drawdown, trailing returns, and
        /// best and worst periods. Each Calculate action below passes it return data and asset
        /// weights, then converts its output arrays into model data.
        /// </summary>
        private IInvestmentPerformanceMetricsCalculator m_InvestmentPerformanceMetricsCalculator;

        /// <summary>
        /// Shared helper that prepares assets and time series, looks up portfolio weights, and
        /// builds simulation matrices and date vectors. Each call returns a Message that is added
        /// to the step results of the calling method.
        /// </summary>
        private ModelCalculatorUtility m_ModelCalculatorUtility;
		#endregion // Class Members

		#region Construction

		/// <summary>
		/// Stores the collaborators and registers the two message handlers with the inherited
		/// handler list. The handlers read the model and calculators through these fields, so the
		/// fields are assigned before registration.
		/// </summary>
		public InvestmentPerformanceMetricsModelCalculator(Model m, ModelCalculator mc, IInvestmentPerformanceMetricsCalculator calc, IUtilityCalculator utilCalc, ModelCalculatorUtility modelUtil)
		{
			m_Model = m;
			m_ModelCalculator = mc;
			m_InvestmentPerformanceMetricsCalculator = calc;
            m_UtilityCalculator = utilCalc;

            m_ModelCalculatorUtility = modelUtil;

			// register message handlers
			m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(this.MessageCalculatePortfolioAttributes));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(this.MessageCalculateScenarioVariables));
		}

		#endregion // Construction

        #region Calculation

        /// <summary>
        /// Handles Calculate and CalculateOld messages whose subject is Portfolio, choosing a
        /// computation by the PortfolioAttributeType in the message data. Paired types share one
        /// method because that method fills both attributes at once: asking for
        /// PeriodicReturnsWithRebalancing also refreshes CumulativeReturnsWithRebalancing. The bool
        /// passed on selects the relative variant.
        /// </summary>
        private Message MessageCalculatePortfolioAttributes(Message m)
        {
            // The result stays NotHandledMessage for other actions or subjects, for Type and Path,
            // and for any attribute type without a case below, because the switch has no default.
            Message result = Message.NotHandledMessage;

            if (((m.Action == TMessageAction.Calculate) || (m.Action == TMessageAction.CalculateOld))
                && (m.Subject == TMessageSubject.Portfolio))
            {
                // The message must carry a PortfolioAttributeType value; the cast assumes it is
                // one.
                switch ((TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType))
                {
                    case TPortfolioAttributeType.Type:
                    case TPortfolioAttributeType.Path:
                        break;
                    case TPortfolioAttributeType.CumulativeReturnsWithRebalancing:
                    case TPortfolioAttributeType.PeriodicReturnsWithRebalancing:
                        result = MessageCalculatePortfolioHistoricalCumulativeAndPeriodicReturnsWithRebalancing(m, false);
                        break;
                    case TPortfolioAttributeType.RelativeCumulativeReturnsWithRebalancing:
                    case TPortfolioAttributeType.RelativePeriodicReturnsWithRebalancing:
                        result = MessageCalculatePortfolioHistoricalCumulativeAndPeriodicReturnsWithRebalancing(m, true);
                        break;
                    case TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing:
                    case TPortfolioAttributeType.SimulatedPeriodicReturnsWithRebalancing:
                        result = MessageCalculatePortfolioSimulatedCumulativeAndPeriodicReturnsWithRebalancing(m, false);
                        break;
                    case TPortfolioAttributeType.RelativeSimulatedCumulativeReturnsWithRebalancing:
                    case TPortfolioAttributeType.RelativeSimulatedPeriodicReturnsWithRebalancing:
                        result = MessageCalculatePortfolioSimulatedCumulativeAndPeriodicReturnsWithRebalancing(m, true);
                        break;
                    // All three drawdown attributes come from one calculator call, so asking for
                    // any of them triggers the full calculation.
                    case TPortfolioAttributeType.MaximumDrawdown:
                    case TPortfolioAttributeType.MaximumDrawdownStartDate:
                    case TPortfolioAttributeType.MaximumDrawdownDuration:
                        result = MessageCalculatePortfolioMaximumDrawDown(m);
                        break;
                    case TPortfolioAttributeType.TrailingReturn:
                    case TPortfolioAttributeType.TrailingRelativeReturn:
                        result = MessageCalculatePortfolioTrailingReturns(m);
                        break;
                    case TPortfolioAttributeType.BestReturnValue:
                    case TPortfolioAttributeType.WorstReturnValue:
                    case TPortfolioAttributeType.BestAndWorstReturnsDateRange:
                        result = MessageCalculatePortfolioBestAndWorstPeriods(m);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Handles Calculate and CalculateOld messages about scenario variables. Only
        /// PortfoliosCumulativeDatesVector is computed here; every other parameter ID leaves the
        /// result as NotHandledMessage.
        /// </summary>
        private Message MessageCalculateScenarioVariables(Message m)
        {
            Message result = Message.NotHandledMessage;

            if (((m.Action == TMessageAction.Calculate) || (m.Action == TMessageAction.CalculateOld))
                && (m.Subject == TMessageSubject.ScenarioVariable))
            {
                // The ParameterID data must be present and castable to TScenarioParameterID.
                TScenarioParameterID scenarioVariableID = (TScenarioParameterID)m.GetData(TMessageData.ParameterID);

                switch (scenarioVariableID)
                {
                    case TScenarioParameterID.PortfoliosCumulativeDatesVector:
                        result = MessageCalculateCumulativeReturnsHistoricalDateVector(m);
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Entry point for simulated returns. Unlike the historical wrappers it does not call
        /// PrepareAssetsAndTimeSeries; it takes the model's selected assets in sorted order. It
        /// returns an InvalidPortfolioID error if the portfolio key is unknown.
        /// </summary>
        private Message MessageCalculatePortfolioSimulatedCumulativeAndPeriodicReturnsWithRebalancing(Message m, bool isRelative)
        {
            Message result;

            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            // The portfolio ID arrives as an Int32 in the message data and is wrapped in a
            // Portfolio.Key for the dictionary lookup.
            Portfolio.Key portfolioID = new Portfolio.Key((Int32)m.GetData(TMessageData.PortfolioID));

            List<Asset.Key> sortedKeys;
            // The asset array is passed on to the weight lookup, so this sorted order is the order
            // of the weights given to the calculator.
            Asset[] assets = m_Model.AssetModel.SelectedAssets.GetSortedList(out sortedKeys).ToArray();

            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
            {
                result = CalculatePortfolioSimulatedCumulativeAndPeriodicReturnsWithRebalancing(scenarioID, portfolioID, assets, isRelative, m);
            }
            else
            {
                result = new ErrorMessage(TMessageErrorCode.InvalidPortfolioID, String.Concat("No portfolio with ID '", portfolioID, "' exists"));
            }

            return result;
        }

        /// <summary>
        /// Entry point for historical returns. PrepareAssetsAndTimeSeries runs first; if it fails,
        /// its message is returned without checking the portfolio. Otherwise a missing portfolio
        /// yields an InvalidPortfolioID error.
        /// </summary>
        private Message MessageCalculatePortfolioHistoricalCumulativeAndPeriodicReturnsWithRebalancing(Message m, bool isRelative)
        {
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((Int32)m.GetData(TMessageData.PortfolioID));

            Asset[] assets;
            TimeSeries[] timeSeries;

            Message result = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries);

            if (result.Successful)
            {
                if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
                {
                    result = CalculatePortfolioHistoricalCumulativeAndPeriodicReturnsWithRebalancing(scenarioID, portfolioID, assets, timeSeries, isRelative, m);
                }
                else
                {
                    result = new ErrorMessage(TMessageErrorCode.InvalidPortfolioID, String.Concat("No portfolio with ID '", portfolioID, "' exists"));
                }
            }

            return result;
        }

        /// <summary>
        /// Computes rebalanced cumulative and periodic returns over the simulation matrix and
        /// stores them under the simulated or relative simulated keys for scenario sID. On
        /// Calculate, if every step succeeded and the simulation data is valid, the calculator
        /// writes both results to binary matrix files. On CalculateOld the stored values are copied
        /// instead. In both cases new MatrixData objects replace the attributes.
        /// </summary>
        private Message CalculatePortfolioSimulatedCumulativeAndPeriodicReturnsWithRebalancing(TScenarioID sID, Portfolio.Key pID, Asset[] assets, bool isRelative, Message m)
        {
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> resultList = new List<Message>();

            MatrixData cumRebalancingMatrix = new MatrixData();
            MatrixData perRebalancingMatrix = new MatrixData();

            AttributesCollection<TPortfolioAttributeType>.Key cumulativeReturnsKey;
            AttributesCollection<TPortfolioAttributeType>.Key periodicReturnsKey;

            // Attribute keys combine the scenario ID with the attribute type, so results for each
            // scenario, and relative versus absolute results, are stored separately.
            if(isRelative) 
            {
                cumulativeReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedCumulativeReturnsWithRebalancing);
                periodicReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedPeriodicReturnsWithRebalancing);
            }
            else
            {
                cumulativeReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing);
                periodicReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedPeriodicReturnsWithRebalancing);
            }

            ObjectModelData[] objs;
            // The objs array follows the order of the requested IDs: index 0 is ActiveFrequency, 1
            // is RebalancingFrequency and 2 is SimulationType. The casts below rely on that order.
            resultList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.RebalancingFrequency, TScenarioParameterID.SimulationType }, out objs));

            EnumData activeFrequency = (EnumData)objs[0];
            EnumData rebalancingFrequency = (EnumData)objs[1];
            EnumData simulationType = (EnumData)objs[2];

            // These scenario variables become dependants of the cumulative result, linking it to
            // the frequencies and simulation type it was computed from.
            dependants.Add(activeFrequency);
            dependants.Add(rebalancingFrequency);
            dependants.Add(simulationType);

            // The portfolio is read by key without another check, because the wrapper has already
            // confirmed it exists.
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            double[] assetWeights;

            if (isRelative)
            {
                // Relative weights take the dependants list by ref, so the helper can change the
                // list before it is attached to the result.
                resultList.Add(m_ModelCalculatorUtility.GetRelativePortfolioWeights(assets, sID, pID, out assetWeights, ref dependants));
            }
            else
            {
                resultList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out assetWeights));
            }

            MatrixData sims;
            // The simulation matrix is fetched for the scenario's simulation type, and its result
            // message joins the list that is checked before calculating.
            resultList.Add(m_ModelCalculatorUtility.GetSimulationMatrix(sID, simulationType, out sims, true));

            dependants.Add(p);
            dependants.Add(sims);

            // Only a Calculate action runs the calculator; CalculateOld rebuilds the attributes
            // from the values already stored.
            if (m.Action == TMessageAction.Calculate)
            {
                // Every collected step and the simulation data must be valid. Otherwise the two
                // new matrices stay empty but are still stored below.
                if (resultList.AllSuccessful() && sims.IsValidData())
                {
                    double rate = 0;

                    TMatrixBinaryFile rebalancedPortfolioSimulationReturnsMatrixTMBF = null;
                    TMatrixBinaryFile rebalancedCashflowSimulationReturnsMatrixTMBF = null;

                    // The stored attribute objects are about to be replaced, so their dependant
                    // links are removed first. The Contains checks cover a portfolio that has
                    // never held these results.
                    if(p.Attributes.Contains(cumulativeReturnsKey)) p.Attributes[cumulativeReturnsKey].RemoveAllDependants();
                    if(p.Attributes.Contains(periodicReturnsKey)) p.Attributes[periodicReturnsKey].RemoveAllDependants();

                    // Frequencies are converted to integers with Utility.FrequencyToInt before
                    // being passed, and the weights follow the sorted asset order. The results
                    // come back as binary matrix files rather than in-memory arrays.
                    m_InvestmentPerformanceMetricsCalculator.CalculateCumulativePortfolioReturns(sims.MatrixBinaryFile, Utility.FrequencyToInt((TFrequency)(activeFrequency).Value.Value), Utility.FrequencyToInt((TFrequency)(rebalancingFrequency).Value.Value), assetWeights, 0, rate, out rebalancedPortfolioSimulationReturnsMatrixTMBF, out rebalancedCashflowSimulationReturnsMatrixTMBF);

                    // The data stays in the files, so only each file and its dimensions are copied
                    // onto the MatrixData; the IsBinaryFile flag set below marks this.
                    cumRebalancingMatrix.MatrixBinaryFile = rebalancedPortfolioSimulationReturnsMatrixTMBF;
                    cumRebalancingMatrix.Dimensions = rebalancedPortfolioSimulationReturnsMatrixTMBF.Dimensions;
                    perRebalancingMatrix.MatrixBinaryFile = rebalancedCashflowSimulationReturnsMatrixTMBF;
                    perRebalancingMatrix.Dimensions = rebalancedCashflowSimulationReturnsMatrixTMBF.Dimensions;
                }
            }
            else
            {
                // get old values
                if (p.Attributes[cumulativeReturnsKey].IsValidData())
                {
                    // This branch assumes both attributes already exist on the portfolio. An
                    // invalid stored value leaves the new matrix empty.
                    cumRebalancingMatrix.CopyValue(p.Attributes[cumulativeReturnsKey]);
                }

                if (p.Attributes[periodicReturnsKey].IsValidData())
                {
                    perRebalancingMatrix.CopyValue(p.Attributes[periodicReturnsKey]);
                }
            }

            cumRebalancingMatrix.DerivedData = true;
            cumRebalancingMatrix.IsBinaryFile = true;
            cumRebalancingMatrix.DescriptiveString = string.Format("{0} for '{1}' [id:{2}].", cumulativeReturnsKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            // The current local time in the general G format is appended to the descriptive text,
            // so each stored simulated result shows when it was built.
            cumRebalancingMatrix.DescriptiveString += "(" + DateTime.Now.ToString("G") + ")";
            cumRebalancingMatrix.AddDependant(dependants);

            // The cumulative matrix must be stored before the periodic one is finished, because
            // the periodic matrix takes the stored cumulative attribute as its dependant.
            p.Attributes[cumulativeReturnsKey] = cumRebalancingMatrix;

            perRebalancingMatrix.DerivedData = true;
            perRebalancingMatrix.IsBinaryFile = true;
            perRebalancingMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", periodicReturnsKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            perRebalancingMatrix.DescriptiveString += "(" + DateTime.Now.ToString("G") + ")";
            // The periodic matrix depends only on the cumulative attribute, which in turn depends
            // on the scenario variables, the portfolio and the simulations. The periodic result is
            // tied to those inputs through that attribute.
            perRebalancingMatrix.AddDependant(p.Attributes[cumulativeReturnsKey]);

            p.Attributes[periodicReturnsKey] = perRebalancingMatrix;

            // The reply is built from the collected step results, so a failed lookup or weight
            // step is reported even though the attributes were still replaced.
            return resultList.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Historical counterpart of the simulated method. It reads the PortfoliosReturnHistorical
        /// matrix as a double[,] and gets in-memory result arrays back from the calculator. It
        /// posts a status text naming the portfolio before any work starts, so the portfolio key
        /// must exist; the wrapper checks this.
        /// </summary>
        private Message CalculatePortfolioHistoricalCumulativeAndPeriodicReturnsWithRebalancing(TScenarioID sID, Portfolio.Key pID, Asset[] assets, TimeSeries[] timeSeries, bool isRelative, Message m)
        {
            WPAStatusUtility.SetStatusTextTimer(string.Format("Calculating cumulative and periodic returns ({0})...", m_Model.PortfolioModel.Portfolios[pID].DisplayName));

            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> resultList = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key cumulativeReturnsKey;
            AttributesCollection<TPortfolioAttributeType>.Key periodicReturnsKey;

            if(isRelative) 
            {
                cumulativeReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeCumulativeReturnsWithRebalancing);
                periodicReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativePeriodicReturnsWithRebalancing);
            }
            else
            {
                cumulativeReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.CumulativeReturnsWithRebalancing);
                periodicReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PeriodicReturnsWithRebalancing);
            }

            MatrixData cumRebalancingMatrix = new MatrixData();
            MatrixData perRebalancingMatrix = new MatrixData();

            ObjectModelData[] objs;
            // objs follows the requested order: ActiveFrequency, RebalancingFrequency, then
            // PortfoliosReturnHistorical.
            resultList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.RebalancingFrequency, TScenarioParameterID.PortfoliosReturnHistorical }, out objs));

            EnumData activeFrequency = (EnumData)objs[0];
            EnumData rebalancingFrequency = (EnumData)objs[1];
            MatrixData returnHistorical = (MatrixData)objs[2];
            
            dependants.Add(activeFrequency);
            dependants.Add(rebalancingFrequency);
            dependants.Add(returnHistorical);

            // The portfolio is added as a dependant before the weights are fetched, so the
            // relative weight helper receives a list that already holds it.
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            
            dependants.Add(p);

            double[] assetWeights;

            if (isRelative)
            {
                resultList.Add(m_ModelCalculatorUtility.GetRelativePortfolioWeights(assets, sID, pID, out assetWeights, ref dependants));
            }
            else
            {
                resultList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out assetWeights));
            }

            if (m.Action == TMessageAction.Calculate)
            {
                // remove matlab calculated rebalances
                if (p.Attributes.Contains(cumulativeReturnsKey)) p.Attributes[cumulativeReturnsKey].RemoveAllDependants();
                // Unlike the simulated path, the links are removed before the success check, so
                // the old attributes are detached even when a lookup failed.
                if (p.Attributes.Contains(periodicReturnsKey)) p.Attributes[periodicReturnsKey].RemoveAllDependants();

                if (resultList.AllSuccessful())
                {
                    // The historical returns value must be a double[,]. The calculator takes it
                    // with the integer frequencies and the weights.
                    double[,] returnHistData = (double[,])returnHistorical.Value;

                    double rate = 0;

                    double[,] rebalancePortfolioReturns;
                    double[,] rebalanceCashflowReturns;

                    m_InvestmentPerformanceMetricsCalculator.CalculateCumulativePortfolioReturns(returnHistData, Utility.FrequencyToInt((TFrequency)(activeFrequency).Value.Value), Utility.FrequencyToInt((TFrequency)(rebalancingFrequency).Value.Value), assetWeights, 0, rate, out rebalancePortfolioReturns, out rebalanceCashflowReturns);

                    // Dimensions are set only for non-null outputs; for example, a 120 by 1 result
                    // gives {120, 1}. A null output leaves Dimensions unset while Value is still
                    // assigned null below.
                    if (rebalancePortfolioReturns != null)
                    {
                        cumRebalancingMatrix.Dimensions = new int[] { rebalancePortfolioReturns.GetLength(0), rebalancePortfolioReturns.GetLength(1) };
                    }

                    if (rebalanceCashflowReturns != null)
                    {
                        perRebalancingMatrix.Dimensions = new int[] { rebalanceCashflowReturns.GetLength(0), rebalanceCashflowReturns.GetLength(1) };
                    }

                    cumRebalancingMatrix.Value = rebalancePortfolioReturns;
                    perRebalancingMatrix.Value = rebalanceCashflowReturns;
                }
            }
            else
            {
                // get old values
                if (p.Attributes[cumulativeReturnsKey].IsValidData())
                {
                    cumRebalancingMatrix.CopyValue(p.Attributes[cumulativeReturnsKey]);
                }

                if (p.Attributes[periodicReturnsKey].IsValidData())
                {
                    perRebalancingMatrix.CopyValue(p.Attributes[periodicReturnsKey]);
                }
            }

            // These results are in-memory values, unlike the simulated ones, so IsBinaryFile is
            // not set and no timestamp is appended.
            cumRebalancingMatrix.DerivedData = true;

            cumRebalancingMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", cumulativeReturnsKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            cumRebalancingMatrix.AddDependant(dependants);

            p.Attributes[cumulativeReturnsKey] = cumRebalancingMatrix;

            perRebalancingMatrix.DerivedData = true;

            perRebalancingMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", periodicReturnsKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            // This is the same chain as the simulated case: the periodic matrix depends on the
            // cumulative attribute stored just above.
            perRebalancingMatrix.AddDependant(p.Attributes[cumulativeReturnsKey]);

            p.Attributes[periodicReturnsKey] = perRebalancingMatrix;

            return resultList.ConstructReturnMessage(m);
        }

		/// <summary>
		/// Entry point for MaximumDrawdown, MaximumDrawdownStartDate and MaximumDrawdownDuration.
		/// It prepares assets and time series, checks the portfolio exists, then computes all three
		/// attributes together.
		/// </summary>
		private Message MessageCalculatePortfolioMaximumDrawDown(Message m)
		{
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((Int32)m.GetData(TMessageData.PortfolioID));

            Asset[] assets;
            TimeSeries[] timeSeries;

            Message result = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries);

            if (result.Successful)
            {
                if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
                {
                    result = CalculatePortfolioMaximumDrawDown(assets, timeSeries, scenarioID, portfolioID, m);
                }
                else
                {
                    result = new ErrorMessage(TMessageErrorCode.InvalidPortfolioID, String.Concat("No portfolio with id '", portfolioID, "' exists"));
                }
            }

            return result;
		}

        /// <summary>
        /// Computes the drawdown series, its date strings and a duration from historical returns
        /// and portfolio weights, and stores them under three attribute keys for scenario sID.
        /// CalculateOld copies the three stored values instead.
        /// </summary>
        private Message CalculatePortfolioMaximumDrawDown(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, Portfolio.Key pID, Message m)
        {
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> resultList = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key maximumDrawdownKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.MaximumDrawdown);
            AttributesCollection<TPortfolioAttributeType>.Key maximumDrawdownStartDateKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.MaximumDrawdownStartDate);
            AttributesCollection<TPortfolioAttributeType>.Key maximumDrawdownDurationKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.MaximumDrawdownDuration);

            MatrixData maximumDrawdownMatrix = new MatrixData();
            CollectionData<LongKey, StringData> maximumDrawdownStartDates = new CollectionData<LongKey, StringData>();
            DoubleData maximumDrawdownDuration = new DoubleData();

            ObjectModelData[] objs;
            resultList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.RebalancingFrequency, TScenarioParameterID.PortfoliosReturnHistorical }, out objs));

            EnumData activeFrequency = (EnumData)objs[0];
            EnumData rebalancingFrequency = (EnumData)objs[1];
            MatrixData returnHistorical = (MatrixData)objs[2];

            dependants.Add(activeFrequency);
            dependants.Add(rebalancingFrequency);
            dependants.Add(returnHistorical);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            dependants.Add(p);

            // Weights are looked up only inside this branch, so a CalculateOld message never calls
            // the weight helper.
            if (m.Action == TMessageAction.Calculate)
            {
                double[] assetWeights;
                resultList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out assetWeights));

                if (resultList.AllSuccessful())
                {
                    double[,] returnHistData = (double[,])returnHistorical.Value;
                    int startIndex = 0;
                    int endIndex = 0;

                    double[,] drawDown;
                    object[,] str_drawdownDate;

                    m_InvestmentPerformanceMetricsCalculator.CalculatePortfolioMaximumDrawdown(returnHistData, assetWeights, Utility.FrequencyToInt((TFrequency)(activeFrequency).Value.Value), Utility.FrequencyToInt((TFrequency)(rebalancingFrequency).Value.Value), startIndex, endIndex, out drawDown, out str_drawdownDate);

                    // drawDown.Length counts every element, so this assumes a single-column
                    // result. All rows but the last are copied in reverse order and the last stays
                    // in place: rows [a, b, c, d] become [c, b, a, d].
                    double[] drawDowns = new double[drawDown.Length];
                    for(int i = 0; i < drawDown.Length - 1; i++)
                    {
                        drawDowns[i] = drawDown[drawDown.Length - 2 - i, 0];
                    }
                    drawDowns[drawDown.Length - 1] = drawDown[drawDown.Length - 1, 0];

                    // Each cell of the date output holds a one-row char[,], and that row is copied
                    // into a string; a 1 by 10 char matrix gives a 10-character string. The Length
                    // of a one-row matrix equals its column count, which sizes resArray.
                    string[] drawdownDates = new string[str_drawdownDate.Length];
                    for (int i = 0; i < drawdownDates.Length; i++)
                    {
                        char[] resArray = new char[((char[,])str_drawdownDate[i, 0]).Length];
                        for (int j = 0; j < resArray.Length; j++)
                        {
                            resArray[j] = ((char[,])str_drawdownDate[i, 0])[0, j];
                        }
                        drawdownDates[i] = new string(resArray);
                    }

                    maximumDrawdownMatrix.Value = drawDowns;
                    maximumDrawdownMatrix.Dimensions = new int[] { drawDowns.Length };

                    // Start dates are stored in output order under keys 0, 1, 2 and so on.
                    long index = 0;
                    foreach (string s in drawdownDates)
                    {
                        maximumDrawdownStartDates.Add(new LongKey(index++), new StringData(s), false);
                    }

                    // The duration is the last row of the drawdown output, the same value kept at
                    // the end of drawDowns.
                    maximumDrawdownDuration.Value = drawDown[drawDown.Length - 1, 0];
                }
            }
            else
            {
                // get old values
                if (p.Attributes[maximumDrawdownKey].IsValidData())
                {
                    maximumDrawdownMatrix.CopyValue(p.Attributes[maximumDrawdownKey]);
                }

                // There is no validity check here: the stored start dates and duration are copied
                // as they are, so both attributes are assumed present.
                maximumDrawdownStartDates.CopyValue(p.Attributes[maximumDrawdownStartDateKey]);
                maximumDrawdownDuration.CopyValue(p.Attributes[maximumDrawdownDurationKey]);
            }

            maximumDrawdownMatrix.DerivedData = true;

            maximumDrawdownMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", maximumDrawdownKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            maximumDrawdownMatrix.AddDependant(dependants);

            p.Attributes[maximumDrawdownKey] = maximumDrawdownMatrix;

            maximumDrawdownStartDates.DerivedData = true;
            maximumDrawdownStartDates.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", maximumDrawdownStartDateKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            // The start dates depend on the stored drawdown matrix, while the duration takes the
            // full dependants list directly.
            maximumDrawdownStartDates.AddDependant(p.Attributes[maximumDrawdownKey]);

            p.Attributes[maximumDrawdownStartDateKey] = maximumDrawdownStartDates;

            maximumDrawdownDuration.DerivedData = true;
            maximumDrawdownDuration.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", maximumDrawdownDurationKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            maximumDrawdownDuration.AddDependant(dependants);

            p.Attributes[maximumDrawdownDurationKey] = maximumDrawdownDuration;

            return resultList.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Entry point for TrailingReturn and TrailingRelativeReturn. It follows the same prepare,
        /// check and calculate sequence as the other historical wrappers.
        /// </summary>
        private Message MessageCalculatePortfolioTrailingReturns(Message m)
        {
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((Int32)m.GetData(TMessageData.PortfolioID));

            Asset[] assets;
            TimeSeries[] timeSeries;

            Message result = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries);

            if (result.Successful)
            {
                if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
                {
                    result = CalculatePortfolioTrailingReturns(assets, timeSeries, scenarioID, portfolioID, m);
                }
                else
                {
                    result = new ErrorMessage(TMessageErrorCode.InvalidPortfolioID, String.Concat("No portfolio with id '", portfolioID, "' exists"));
                }
            }

            return result;
        }

        /// <summary>
        /// Computes trailing-period returns from historical returns, portfolio weights and the
        /// active frequency. The values go under the TrailingReturn key. The column display texts
        /// from the calculator go under the TrailingRelativeReturn key, so that key holds the
        /// display strings.
        /// </summary>
        private Message CalculatePortfolioTrailingReturns(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, Portfolio.Key pID, Message m)
        {
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> resultList = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key trailingReturnKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TrailingReturn);
            AttributesCollection<TPortfolioAttributeType>.Key trailingRelativeReturnKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.TrailingRelativeReturn);

            MatrixData returnsTrailingPeriodsMatrix = new MatrixData();
            CollectionData<LongKey, StringData> returnsColumnsDisplayText = new CollectionData<LongKey, StringData>();

            

            ObjectModelData[] objs;
            // Only ActiveFrequency and PortfoliosReturnHistorical are requested here, so objs has
            // two entries in that order.
            resultList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.PortfoliosReturnHistorical }, out objs));

            EnumData activeFrequency = (EnumData)objs[0];
            MatrixData returnHistorical = (MatrixData)objs[1];

            dependants.Add(activeFrequency);
            dependants.Add(returnHistorical);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            dependants.Add(p);

            if (m.Action == TMessageAction.Calculate)
            {
                double[] assetWeights;

                resultList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out assetWeights));

                if (resultList.AllSuccessful())
                {
                    double[,] returnHistData = (double[,])returnHistorical.Value;

                    double[,] trailingPeriodReturnValue;
                    object[,] columnsDisplayText;

                    m_InvestmentPerformanceMetricsCalculator.CalculateTrailingReturns(returnHistData, assetWeights, Utility.FrequencyToInt((TFrequency)(activeFrequency).Value.Value), out trailingPeriodReturnValue, out columnsDisplayText);

					// The whole output is reversed: rows [a, b, c] become [c, b, a]. As with the
					// drawdown, Length assumes a single column.
					double[] trailingPeriodReturns = new double[trailingPeriodReturnValue.Length];
					for (int i = 0; i < trailingPeriodReturnValue.Length; i++)
					{
                        trailingPeriodReturns[i] = trailingPeriodReturnValue[trailingPeriodReturnValue.Length - 1 - i, 0];
					}

                    // Display texts come back as one-row char matrices and are turned into strings
                    // the same way as the drawdown dates.
                    string[] columnsDisplayTexts = new string[columnsDisplayText.Length];
                    for (int i = 0; i < columnsDisplayTexts.Length; i++)
                    {
                        char[] resArray = new char[((char[,])columnsDisplayText[i, 0]).Length];
                        for (int j = 0; j < resArray.Length; j++)
                        {
                            resArray[j] = ((char[,])columnsDisplayText[i, 0])[0, j];
                        }
                        columnsDisplayTexts[i] = new string(resArray);
                    }


                    returnsTrailingPeriodsMatrix.Value = trailingPeriodReturns;
                    returnsTrailingPeriodsMatrix.Dimensions = new int[] { trailingPeriodReturns.Length };

                    long index = 0;
                    foreach (string s in columnsDisplayTexts)
                    {
                        // Display texts are keyed 0, 1, 2 and so on in the order the calculator
                        // returned them.
                        returnsColumnsDisplayText.Add(new LongKey(index++), new StringData(s), false);
                    }
                    
                }
            }
            else
            {
                // get old values
                if (p.Attributes[trailingReturnKey].IsValidData())
                {
                    returnsTrailingPeriodsMatrix.CopyValue(p.Attributes[trailingReturnKey]);
                }

                // The display-text collection is copied without a validity check, which assumes
                // the attribute already exists.
                returnsColumnsDisplayText.CopyValue(p.Attributes[trailingRelativeReturnKey]);
            }

            returnsTrailingPeriodsMatrix.DerivedData = true;

            returnsTrailingPeriodsMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", trailingReturnKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            returnsTrailingPeriodsMatrix.AddDependant(dependants);

            p.Attributes[trailingReturnKey] = returnsTrailingPeriodsMatrix;

			returnsColumnsDisplayText.DerivedData = true;
			returnsColumnsDisplayText.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", trailingRelativeReturnKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
			// The display texts depend on the stored trailing-return matrix, so they are tied to
			// that matrix's inputs.
			returnsColumnsDisplayText.AddDependant(p.Attributes[trailingReturnKey]);

			p.Attributes[trailingRelativeReturnKey] = returnsColumnsDisplayText;

            return resultList.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Entry point for the best and worst return values and their date range, which are all
        /// computed in one pass.
        /// </summary>
        private Message MessageCalculatePortfolioBestAndWorstPeriods(Message m)
        {
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((Int32)m.GetData(TMessageData.PortfolioID));

            Asset[] assets;
            TimeSeries[] timeSeries;

            Message result = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries);

            if (result.Successful)
            {
                if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
                {
                    result = CalculatePortfolioBestAndWorstPeriods(assets, timeSeries, scenarioID, portfolioID, m);
                }
                else
                {
                    result = new ErrorMessage(TMessageErrorCode.InvalidPortfolioID, String.Concat("No portfolio with id '", portfolioID, "' exists"));
                }
            }

            return result;
        }

        /// <summary>
        /// Computes best and worst period returns and the date-range strings for them. The best and
        /// worst values are stored as one-dimensional matrices and the ranges as a keyed string
        /// collection. The calculator's best and worst type outputs are not stored.
        /// </summary>
        private Message CalculatePortfolioBestAndWorstPeriods(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, Portfolio.Key pID, Message m)
        {
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> resultList = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key bestReturnValueKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.BestReturnValue);
            AttributesCollection<TPortfolioAttributeType>.Key worstReturnValueKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WorstReturnValue);
            AttributesCollection<TPortfolioAttributeType>.Key periodReturnDateRangeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.BestAndWorstReturnsDateRange);

            MatrixData bestReturnValuesMatrix = new MatrixData();
            MatrixData worstReturnValuesMatrix = new MatrixData();

            CollectionData<LongKey, StringData> dateRange = new CollectionData<LongKey, StringData>();

            ObjectModelData[] objs;
            resultList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.RebalancingFrequency, TScenarioParameterID.PortfoliosReturnHistorical }, out objs));

            EnumData activeFrequency = (EnumData)objs[0];
            EnumData rebalancingFrequency = (EnumData)objs[1];
            MatrixData returnHistorical = (MatrixData)objs[2];

            dependants.Add(activeFrequency);
            dependants.Add(rebalancingFrequency);
            dependants.Add(returnHistorical);

            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

            dependants.Add(p);

            

            if (m.Action == TMessageAction.Calculate)
            {
                double[] assetWeights;

                resultList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out assetWeights));

                // If any lookup failed, the three new objects stay empty but are still stored,
                // replacing the old ones.
                if (resultList.AllSuccessful())
                {
                    double[,] returnHistData = (double[,])returnHistorical.Value;
                    Int32 referencePeriod = 0;

                    double[,] bestReturnValues;
                    double[,] worstReturnValues;

                    double[,] bestReturnType;
                    double[,] worstReturnType;
                    object[,] periodReturnDateRangeStr;

                    // calculate best and worst period values
                    m_InvestmentPerformanceMetricsCalculator.CalculateBestAndWorstPeriods(returnHistData, assetWeights, Utility.FrequencyToInt((TFrequency)(activeFrequency).Value.Value), Utility.FrequencyToInt((TFrequency)(rebalancingFrequency).Value.Value), referencePeriod, out bestReturnValues, out bestReturnType, out worstReturnValues, out worstReturnType, out periodReturnDateRangeStr);

                    double[] bestReturnValuesArray = new double[bestReturnValues.Length];
                    // Takes the first column of each output; Length equals the row count only when
                    // the output has one column.
                    for (int i = 0; i < bestReturnValues.Length; i++)
                    {
                        bestReturnValuesArray[i] = bestReturnValues[i, 0];
                    }

                    double[] worstReturnValuesArray = new double[worstReturnValues.Length];
                    for (int i = 0; i < worstReturnValues.Length; i++)
                    {
                        worstReturnValuesArray[i] = worstReturnValues[i, 0];
                    }

                    // Date-range cells are one-row char matrices, converted to strings as in the
                    // drawdown method and stored under keys 0, 1, 2 and so on.
                    string[] periodReturnDateRangeArray = new string[periodReturnDateRangeStr.Length];
                    for (int i = 0; i < periodReturnDateRangeArray.Length; i++)
                    {
                        char[] resArray = new char[((char[,])periodReturnDateRangeStr[i, 0]).Length];
                        for (int j = 0; j < resArray.Length; j++)
                        {
                            resArray[j] = ((char[,])periodReturnDateRangeStr[i, 0])[0, j];
                        }
                        periodReturnDateRangeArray[i] = new string(resArray);
                    }

                    bestReturnValuesMatrix.Value = bestReturnValuesArray;
                    bestReturnValuesMatrix.Dimensions = new int[] { bestReturnValuesArray.Length };
                    worstReturnValuesMatrix.Value = worstReturnValuesArray;
                    worstReturnValuesMatrix.Dimensions = new int[] { worstReturnValuesArray.Length };

                    long index = 0;
                    foreach(string s in periodReturnDateRangeArray)
                    {
                        dateRange.Add(new LongKey(index++), new StringData(s), false);
                    }
                }
            }
            else
            {
                // get old values
                if (p.Attributes[bestReturnValueKey].IsValidData())
                {
                    bestReturnValuesMatrix.CopyValue(p.Attributes[bestReturnValueKey]);
                }

                if (p.Attributes[worstReturnValueKey].IsValidData())
                {
                    worstReturnValuesMatrix.CopyValue(p.Attributes[worstReturnValueKey]);
                }
                // The date range is copied unconditionally, unlike the two matrices, which are
                // copied only when valid.
                dateRange.CopyValue(p.Attributes[periodReturnDateRangeKey]);
            }

            bestReturnValuesMatrix.DerivedData = true;

            bestReturnValuesMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", bestReturnValueKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            // The best and worst matrices share the same dependants list, so each is linked to the
            // frequencies, the historical returns and the portfolio.
            bestReturnValuesMatrix.AddDependant(dependants);

            worstReturnValuesMatrix.DerivedData = true;

            worstReturnValuesMatrix.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", worstReturnValueKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            worstReturnValuesMatrix.AddDependant(dependants);

            // Both value matrices must be stored before the date range is finished, because the
            // date range takes the two stored attributes as dependants.
            p.Attributes[bestReturnValueKey] = bestReturnValuesMatrix;
            p.Attributes[worstReturnValueKey] = worstReturnValuesMatrix;

            dateRange.DerivedData = true;

            dateRange.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", periodReturnDateRangeKey.m_AttributeType.ToString(), p.DisplayName, p.PortfolioID);
            dateRange.AddDependant(p.Attributes[bestReturnValueKey]);
            dateRange.AddDependant(p.Attributes[worstReturnValueKey]);

            p.Attributes[periodReturnDateRangeKey] = dateRange;

            return resultList.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Builds the PortfoliosCumulativeDatesVector scenario variable: one date for each step of
        /// the cumulative returns, keyed 0, 1, 2 and so on. The first portfolio in the collection
        /// supplies the cumulative returns that set the vector length. With no portfolios it
        /// returns a SuccessfulFinish error message and stores nothing.
        /// </summary>
        private Message MessageCalculateCumulativeReturnsHistoricalDateVector(Message m)
        {
            if (m_Model.PortfolioModel.Portfolios.Collection.Count > 0)
            {
                TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);

                List<ObjectModelData> m_Dependants = new List<ObjectModelData>();
                List<Message> resultList = new List<Message>();

                ObjectModelData[] objs;

                ScenarioModel.Key scenarioVariableKey = new ScenarioModel.Key(scenarioID, TScenarioParameterID.PortfoliosCumulativeDatesVector);
                CollectionData<LongKey, DateData> dateVector = new CollectionData<LongKey, DateData>();

                // objs holds ActiveFrequency, PortfoliosReturnHistorical and
                // PortfoliosReturnHistoricalsDateVector in that order, and the date vector value
                // is read as a DateTime[].
                resultList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(scenarioID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.PortfoliosReturnHistorical, TScenarioParameterID.PortfoliosReturnHistoricalsDateVector }, out objs));

                EnumData frequency = (EnumData)objs[0];
                MatrixData returnsHistoricalvalues = (MatrixData)objs[1];
                MatrixData returnsHistoricalDates = (MatrixData)objs[2];

                m_Dependants.Add(frequency);
                m_Dependants.Add(returnsHistoricalvalues);
                m_Dependants.Add(returnsHistoricalDates);

                MatrixData historicalValues;

                Portfolio.Key portfolio = new Portfolio.Key();

                if (m_Model.PortfolioModel.Portfolios.Collection.Count > 0)
                {
                    // The first portfolio's key is the one whose cumulative returns fix the vector
                    // length.
                    portfolio = new Portfolio.Key(m_Model.PortfolioModel.Portfolios.Collection.ElementAt(0).PortfolioID);
                }
                else
                {
                    resultList.Add(new ErrorMessage(TMessageErrorCode.SuccessfulFinish, "The portfolios collection is empty"));
                }

                if (m.Action == TMessageAction.Calculate)
                {
                    Asset[] assets;
                    TimeSeries[] timeSeries;

                    resultList.Add(m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries));
                    // That portfolio's cumulative returns are fetched through the helper.
                    // historicalValues is an out value, so it is assigned by this call and added
                    // as a dependant below.
                    resultList.Add(m_ModelCalculatorUtility.GetCumulativePortfolioReturnsWithRecalculation(scenarioID, portfolio, out historicalValues, false, false));

                    if (resultList.AllSuccessful())
                    {
                        double[,] cumulativeReturns = (double[,])returnsHistoricalvalues.Value;
                        DateTime[] dates = (DateTime[])returnsHistoricalDates.Value;

                        Int32 referenceIndex = 0;
                        // The reference index is the last row of the cumulative returns: 120 rows
                        // give 119. Without dimensions it stays 0.
                        if (historicalValues.Dimensions != null)
                        {
                            referenceIndex = historicalValues.Dimensions[0] - 1;
                        }

                        // The first historical date is the start of the vector, so the historical
                        // date array must not be empty.
                        DateTime referenceDate = dates[0];
                        ArrayList returnVector = null;

                        // GenerateDateVector receives the scenario, the start date, the integer
                        // frequency and the last index, and returns the dates in an ArrayList.
                        // Each date is wrapped in DateData in order.
                        resultList.Add(m_ModelCalculatorUtility.GenerateDateVector((ScenarioID)scenarioID, referenceDate, Utility.FrequencyToInt(frequency), referenceIndex, out returnVector));

                        Int64 index = 0;
                        foreach (DateTime date in returnVector)
                        {
                            dateVector.Add(new LongKey(index), new DateData(date), false);
                            index++;
                        }
                    }
                }
                else
                {
                    // For CalculateOld, the first portfolio's stored
                    // CumulativeReturnsWithRebalancing attribute serves as the dependant, and the
                    // stored scenario variable's value is copied.
                    historicalValues = (MatrixData)m_Model.PortfolioModel.Portfolios[portfolio].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, TPortfolioAttributeType.CumulativeReturnsWithRebalancing)];
                    dateVector.CopyValue(m_Model.ScenarioModel.ScenarioVariables[scenarioVariableKey]);
                }

                // The cumulative returns join the frequency and the historical inputs as
                // dependants, so the vector is tied to the portfolio returns that set its length.
                m_Dependants.Add(historicalValues);

                dateVector.DerivedData = true;

                dateVector.DescriptiveString = "Cumulative Returns Historical Date Vector";
                dateVector.AddDependant(m_Dependants);

                // The vector is stored as a scenario variable rather than a portfolio attribute,
                // under the same scenario and parameter ID that the message asked for.
                m_Model.ScenarioModel.AddScenarioVariable(scenarioVariableKey.m_ScenarioID, scenarioVariableKey.m_ParameterID, dateVector);

                return resultList.ConstructReturnMessage(m);
            }
            else
            {
                return new ErrorMessage(TMessageErrorCode.SuccessfulFinish, "There are no portfolios defined on the model");
            }
        }
        #endregion // Calculation
	}
}
