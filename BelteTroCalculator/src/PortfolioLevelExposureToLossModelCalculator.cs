/*
 * Computes portfolio exposure-to-loss figures for a scenario and stores each one as a derived
 * attribute of the portfolio, keyed by scenario and attribute type. The figures are value at risk,
 * conditional value at risk, several kinds of probability of loss, and a track record. One
 * registered handler reads the requested attribute type and passes the message to a Message*
 * wrapper. The wrapper checks that the portfolio exists and, for most types, reads the scenario's
 * calculation type to choose between a parametric and a simulated Calculate* method. Each
 * Calculate* method gathers scenario parameters and inputs, recomputes on a Calculate action or
 * reuses the stored value otherwise, registers its inputs as dependants and writes the result
 * back. Every lookup reply is collected into the returned message, so a failed input shows up in
 * the reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WPA30Messaging;
using BelteTroTypes;
using BelteTro;

namespace BelteTroCalculator
{
    using ExtensionMethods;

    #region class PortfolioLevelExposureToLossModelCalculator
    public class PortfolioLevelExposureToLossModelCalculator : BaseModelCalculator
    {
        #region Member Variables
        //the primary model of WPA, used for verification and NOT state storage
        protected Model m_Model;
        //the ModelCalculator
        protected ModelCalculator m_ModelCalculator;
        //the Matlab exposure to loss calculator
        protected WPA30MatlabCalculator.IPortfolioLevelRiskCalculator m_ExposureToLossCalculator;
        //the Matlab utility calculator
        protected WPA30MatlabCalculator.IUtilityCalculator m_UtilityCalculator;
        //the ModelCalculatorUtility object
        protected ModelCalculatorUtility m_ModelCalculatorUtility;
        #endregion
        #region Constructor
        /// <summary>
        /// Keeps the model, the calculators and the utility helper, then adds
        /// MessageCalculatePortfolioAttributes to the inherited m_MessageHandlers list. Every other
        /// method in this class is private and can only be reached through that handler, so the
        /// handler must be registered for any calculation here to run.
        /// </summary>
        public PortfolioLevelExposureToLossModelCalculator(Model m, ModelCalculator mc, WPA30MatlabCalculator.IPortfolioLevelRiskCalculator calc, WPA30MatlabCalculator.IUtilityCalculator utilCalc, ModelCalculatorUtility modelUtil)
        {
            m_Model = m;
            m_ModelCalculator = mc;
            m_ExposureToLossCalculator = calc;
            m_UtilityCalculator = utilCalc;
            m_ModelCalculatorUtility = modelUtil;
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCalculatePortfolioAttributes));
        }
        #endregion
        #region Message Handling
        /// <summary>
        /// Routes a message to one calculation by its PortfolioAttributeType payload. The wrapper
        /// that handles the message produces the reply, which is either an error or the message
        /// built from the calculation's collected replies.
        /// </summary>
        private WPA30Messaging.Message MessageCalculatePortfolioAttributes(WPA30Messaging.Message m)
        {
            // Stays the reply for any other action or subject, and for attribute types that match
            // no case (the default branch), so those messages come back as not handled.
            WPA30Messaging.Message ret = WPA30Messaging.Message.NotHandledMessage;
            // Write messages take the same route as Calculate messages. Each Calculate* method
            // then branches on m.Action: it recomputes only for Calculate and otherwise rebuilds
            // the attribute from values already stored on the portfolio.
            if ((m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write)
                && m.Subject == TMessageSubject.Portfolio)
            {
                // The cast expects the payload to be a TPortfolioAttributeType.
                // "PortfolioProportional" types are passed isRelative false and
                // "PositionProportional" types isRelative true. The Continuous types go to
                // separate wrappers that set the continuous flag further down.
                switch ((TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType))
                {
                    case TPortfolioAttributeType.ValueAtRiskPortfolioProportional:
                        ret = MessageCalculatePortfolioValueAtRisk(m, false);
                        break;
                    case TPortfolioAttributeType.ValueAtRiskPositionProportional:
                        ret = MessageCalculatePortfolioValueAtRisk(m, true);
                        break;
                    case TPortfolioAttributeType.ContinuousValueAtRiskPortfolioProportional:
                        ret = MessageCalculateContinuousPortfolioValueAtRisk(m, false);
                        break;
                    case TPortfolioAttributeType.ContinuousValueAtRiskPositionProportional:
                        ret = MessageCalculateContinuousPortfolioValueAtRisk(m, true);
                        break;
                    case TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional:
                        ret = MessageCalculatePortfolioProbabilityOfLoss(m, false);
                        break;
                    case TPortfolioAttributeType.ContinuousProbabilityOfLossPortfolioProportional:
                        ret = MessageCalculateContinuousPortfolioProbabilityOfLoss(m, false);
                        break;
                    case TPortfolioAttributeType.ProbabilityOfLossPositionProportional:
                        ret = MessageCalculatePortfolioProbabilityOfLoss(m, true);
                        break;
                    case TPortfolioAttributeType.ContinuousProbabilityOfLossPositionProportional:
                        ret = MessageCalculateContinuousPortfolioProbabilityOfLoss(m, true);
                        break;
                    // Joint and single probability of loss and the track record take no relative
                    // or continuous flag; each has a single wrapper with its own checks.
                    case TPortfolioAttributeType.ProbabilityOfLossJoint:
                        ret = MessageCalculateJointProbabilityOfLoss(m);
                        break;
                    case TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional:
                        ret = MessageCalculateConditionalPortfolioValueAtRisk(m, false);
                        break;
                    case TPortfolioAttributeType.ContinuousConditionalValueAtRiskPortfolioProportional:
                        ret = MessageCalculateContinuousConditionalPortfolioValueAtRisk(m, false);
                        break;
                    case TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional:
                        ret = MessageCalculateConditionalPortfolioValueAtRisk(m, true);
                        break;
                    case TPortfolioAttributeType.ContinuousConditionalValueAtRiskPositionProportional:
                        ret = MessageCalculateContinuousConditionalPortfolioValueAtRisk(m, true);
                        break;
                    case TPortfolioAttributeType.ProbabilityOfLossSingle:
                        ret = MessageCalculatePortfolioSingleProbabilityOfLoss(m);
                        break;
                    case TPortfolioAttributeType.PortfolioTrackRecord:
                        ret = MessageCalculatePortfolioTrackRecord(m);
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Discrete value-at-risk entry point. It reads the scenario and portfolio ids from the
        /// message and looks up the scenario's calculation type, then decides the reply in three
        /// cases. If the portfolio is missing, the reply is a NoObject error. If the
        /// calculation-type lookup failed, that failed lookup message is returned and nothing is
        /// computed. Otherwise the result of the parametric or simulated calculation, with
        /// isContinuous false, is returned.
        /// </summary>
        private WPA30Messaging.Message MessageCalculatePortfolioValueAtRisk(WPA30Messaging.Message m, bool isRelative)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            //lookup the simulation vs. historical flag
            EnumData calcType;
            // The lookup runs before the portfolio check and its reply is held in ret, so a failed
            // lookup becomes the answer unless the portfolio check replaces it with an error.
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
            {
                if (ret.Successful)
                {
                    // Only TCalculationType.Analytic selects the parametric method. Every other
                    // calculation type goes to the simulated method, which works from simulated
                    // cumulative returns.
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                    {
                        ret = CalculatePortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, false, m);
                    }
                    else
                    {
                        ret = CalculateSimulatedPortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, false, m);
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }

        /// <summary>
        /// Identical to the discrete wrapper above, except that both calculation methods receive
        /// isContinuous true and so write the Continuous value-at-risk attribute types.
        /// </summary>
        private WPA30Messaging.Message MessageCalculateContinuousPortfolioValueAtRisk(WPA30Messaging.Message m, bool isRelative)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            //lookup the simulation vs. historical flag
            EnumData calcType;
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
            {
                if (ret.Successful)
                {
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                    {
                        ret = CalculatePortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, true, m);
                    }
                    else
                    {
                        ret = CalculateSimulatedPortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, true, m);
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }

        /// <summary>
        /// Parametric value at risk. The calculator receives the portfolio value, a return
        /// estimate, a risk estimate, the time horizon, the value-at-risk level and the summed
        /// asset weights. The two flags pick one of four attribute keys, and the result is stored
        /// on the portfolio under that key whether or not the inputs could be read.
        /// </summary>
        private WPA30Messaging.Message CalculatePortfolioValueAtRisk(TScenarioID sID, Portfolio.Key pID, EnumData calcType, bool isRelative, bool isContinuous, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey;

            //create the Portfolio value at risk attribute data dependency key
            if (isRelative == false)
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ValueAtRiskPortfolioProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousValueAtRiskPortfolioProportional);
                }
            }
            else
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ValueAtRiskPositionProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousValueAtRiskPositionProportional);
                }
            }
            DoubleData value = new DoubleData();

            //look up the time horizon, the value at risk level and the portfolio value
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.TimeHorizon, TScenarioParameterID.VALUE_AT_RISK, TScenarioParameterID.PortfolioValue };
            // Filled by the lookup in the order of scenarioParameters. If a parameter is added or
            // moved, the index reads below must change with it.
            ObjectModelData[] scenarioVariables;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarioVariables));
            // Index 0 is the horizon, 1 the value-at-risk level and 2 the portfolio value. The
            // casts expect each entry to hold DoubleData.
            DoubleData horizon = (DoubleData)scenarioVariables[0];
            DoubleData valueAtRiskLevel = (DoubleData)scenarioVariables[1];
            DoubleData portfolioValue = (DoubleData)scenarioVariables[2];

            // The calculation type and the three scenario inputs come first in the dependency
            // list. The return and risk estimates are added after the branch, because they are
            // only known once it has run.
            dependantData.Add(calcType);
            dependantData.Add(horizon);
            dependantData.Add(valueAtRiskLevel);
            dependantData.Add(portfolioValue);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            // The portfolio object is itself a dependant, so the result is tied to the portfolio
            // as well as to its individual estimates.
            dependantData.Add(p);
            DoubleData returnEstimate;
            DoubleData riskEstimate;
            //get the asset return estimate attributes
            if (m.Action == TMessageAction.Calculate)
            {
                // The flag passed is !isRelative. Absolute value at risk asks with true, which
                // matches the PortfolioReturn and PortfolioRisk attributes read on the Write path.
                // Relative asks with false, which matches RelativeReturnRB and
                // PortfolioTrackingErrorOne.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out returnEstimate, !isRelative));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out riskEstimate, !isRelative));

                // The check covers the scenario lookup as well as both estimates. If any failed,
                // value keeps its freshly constructed state but is still tagged, given dependants
                // and stored, and the failure travels in the reply.
                if (messages.AllSuccessful())
                {
                    //sum the weights
                    double components = p.PortfolioAssets.Dictionary.Values.Where(pa => pa.Weight.Value != null).Aggregate(0.0, (double current, PortfolioAsset pa) => current + (double)pa.Weight);

                    // components is the sum of all non-null asset weights and is passed as the
                    // last argument. For example, weights 0.5, 0.3, null and 0.2 give 1.0, and a
                    // portfolio with no weighted assets gives 0.0.
                    if (isContinuous == false)
                    {
                        // Arguments go by position: portfolio value, return, risk, horizon, level,
                        // components. Their order must match the calculator's method.
                        value.Value = m_ExposureToLossCalculator.CalculatePortfolioValueAtRisk((double)portfolioValue, (double)returnEstimate, (double)riskEstimate, (double)horizon, (double)valueAtRiskLevel, components);
                    }
                    else
                    {
                        value.Value = m_ExposureToLossCalculator.CalculateContinuousPortfolioValueAtRisk((double)portfolioValue, (double)returnEstimate, (double)riskEstimate, (double)horizon, (double)valueAtRiskLevel, components);
                    }
                }
            }
            else
            {
                // No recomputation happens on this path. The estimates are read from the
                // portfolio's stored attributes only so they can be registered as dependants, and
                // the figure itself is copied from the existing entry under attributeKey.
                if (isRelative == false)
                {
                    returnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioReturn)];
                    riskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk)];
                }
                else
                {
                    returnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeReturnRB)];
                    riskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackingErrorOne)];
                }
                // The old value is copied into a new DoubleData, which replaces the entry below.
                // The number stays the same while its description and dependency list are rebuilt.
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(returnEstimate);
            dependantData.Add(riskEstimate);
            // Marks the value as computed rather than entered. The description reads, for a
            // portfolio "Growth" with id 7, "ValueAtRiskPortfolioProportional for 'Growth'
            // (id:7).".
            value.DerivedData = true;
            value.DescriptiveString = "" + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            // Overwrites any earlier entry for this scenario and type, both after a successful
            // calculation and after failed inputs.
            p.Attributes[attributeKey] = (ObjectModelData)value;
            // The reply is built from every collected message together with the request, so one
            // failed lookup among several is still reported.
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Simulated value at risk, computed from the file of simulated cumulative returns instead
        /// of parametric estimates. The time horizon is not looked up on this path.
        /// </summary>
        private WPA30Messaging.Message CalculateSimulatedPortfolioValueAtRisk(TScenarioID sID, Portfolio.Key pID, EnumData calcType, bool isRelative, bool isContinuous, WPA30Messaging.Message m)
        {
            // Simulated value at risk. It keys the result exactly as the parametric method does
            // but takes its data from a matrix of simulated cumulative returns instead of return
            // and risk estimates.
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey;

            //create the Portfolio value at risk attribute data dependency key
            if (isRelative == false)
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ValueAtRiskPortfolioProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousValueAtRiskPortfolioProportional);
                }
            }
            else
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ValueAtRiskPositionProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousValueAtRiskPositionProportional);
                }
            }

            //create the cumulative returns attribute key
            AttributesCollection<TPortfolioAttributeType>.Key relCumReturnsKey;            
            // Relative requests use RelativeSimulatedCumulativeReturnsWithRebalancing and absolute
            // ones SimulatedCumulativeReturnsWithRebalancing. The key is only read on the Write
            // path; the Calculate path gets the matrix from the utility with the same isRelative
            // flag.
            if (isRelative)
            {
                relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedCumulativeReturnsWithRebalancing);
            }
            else
            {
                relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing);
            }

            DoubleData value = new DoubleData();

            //look up the scenario parameters
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.PortfolioValue, TScenarioParameterID.VALUE_AT_RISK };
            ObjectModelData[] scenarioVariables;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarioVariables));
            // The order is reversed from the parametric method: index 0 is the portfolio value and
            // 1 the value-at-risk level, following scenarioParameters here.
            DoubleData portfolioValue = (DoubleData)scenarioVariables[0];
            DoubleData valueAtRiskLevel = (DoubleData)scenarioVariables[1];
            dependantData.Add(calcType);
            dependantData.Add(portfolioValue);
            dependantData.Add(valueAtRiskLevel);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            dependantData.Add(p);

            MatrixData cumulativeReturns;
            //get the asset return and risk estimate attributes
            if (m.Action == TMessageAction.Calculate)
            {
                // The utility receives isRelative, so relative value at risk is computed from
                // relative cumulative returns, matching the Write-path key above.
                messages.Add(m_ModelCalculatorUtility.GetCumulativePortfolioReturnsWithRecalculation(sID, pID, out cumulativeReturns, isRelative, true));
                // An empty matrix skips the calculation even when every message succeeded. value
                // then stays in its constructed state and is stored that way.
                if (messages.AllSuccessful() && !cumulativeReturns.IsEmpty)
                {
                    if (isContinuous == false)
                    {
                        // The calculator is handed the matrix's binary file rather than in-memory
                        // values, together with the portfolio value and the level; no horizon is
                        // passed on this path.
                        value.Value = m_ExposureToLossCalculator.CalculateSimulatedPortfolioValueAtRisk(cumulativeReturns.MatrixBinaryFile, (double)portfolioValue, (double)valueAtRiskLevel);
                    }
                    else
                    {
                        value.Value = m_ExposureToLossCalculator.CalculateSimulatedContinuousPortfolioValueAtRisk(cumulativeReturns.MatrixBinaryFile, (double)portfolioValue, (double)valueAtRiskLevel);
                    }
                }
            }
            else
            {
                // Reads the stored matrix so it can be registered as a dependant, then carries the
                // existing figure over unchanged.
                cumulativeReturns = (MatrixData)p.Attributes[relCumReturnsKey];
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(cumulativeReturns);
            value.DerivedData = true;
            // The "Simulated " prefix tells this result apart from the parametric one in the
            // description, since both use the same attribute key.
            value.DescriptiveString = "Simulated " + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            p.Attributes[attributeKey] = (ObjectModelData)value;
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Discrete conditional value-at-risk entry point. It follows the value-at-risk wrapper
        /// step by step: calculation-type lookup, portfolio check through Portfolios.Contains, and
        /// Analytic versus any other type choosing the parametric or simulated method.
        /// </summary>
        private WPA30Messaging.Message MessageCalculateConditionalPortfolioValueAtRisk(WPA30Messaging.Message m, bool isRelative)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            //lookup the simulation vs. historical flag
            EnumData calcType;
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            // A missing portfolio replaces the lookup reply with a NoObject error, so that error
            // wins over a failed calculation-type lookup.
            if (m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                if (ret.Successful)
                {
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                    {
                        ret = CalculateConditionalPortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, false, m);
                    }
                    else
                    {
                        ret = CalculateSimulatedConditionalPortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, false, m);
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }

        /// <summary>
        /// Continuous conditional value-at-risk entry point; the same as the wrapper above, but
        /// both methods receive isContinuous true.
        /// </summary>
        private WPA30Messaging.Message MessageCalculateContinuousConditionalPortfolioValueAtRisk(WPA30Messaging.Message m, bool isRelative)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            //lookup the simulation vs. historical flag
            EnumData calcType;
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            if (m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                if (ret.Successful)
                {
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                    {
                        ret = CalculateConditionalPortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, true, m);
                    }
                    else
                    {
                        ret = CalculateSimulatedConditionalPortfolioValueAtRisk(scenarioID, portfolioID, calcType, isRelative, true, m);
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }

        /// <summary>
        /// Parametric conditional value at risk. It gathers the same inputs as the parametric
        /// value-at-risk method and only calls different calculator methods and writes different
        /// attribute types. A change to the inputs of one method usually needs the same change in
        /// the other.
        /// </summary>
        private WPA30Messaging.Message CalculateConditionalPortfolioValueAtRisk(TScenarioID sID, Portfolio.Key pID, EnumData calcType, bool isRelative, bool isContinuous, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey;

            //create the value at risk attribute data dependency key
            if (isRelative == false)
            {
                // Key table: absolute discrete gives ConditionalValueAtRiskPortfolioProportional,
                // absolute continuous ContinuousConditionalValueAtRiskPortfolioProportional,
                // relative discrete ConditionalValueAtRiskPositionProportional, relative
                // continuous ContinuousConditionalValueAtRiskPositionProportional.
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousConditionalValueAtRiskPortfolioProportional);
                }
            }
            else
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousConditionalValueAtRiskPositionProportional);
                }
            }

            DoubleData value = new DoubleData();

            //look up the time horizon, the value at risk level and the portfolio value
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.TimeHorizon, TScenarioParameterID.VALUE_AT_RISK, TScenarioParameterID.PortfolioValue };
            ObjectModelData[] scenarioVariables;
            // As in the value-at-risk method, the results come back in request order: horizon,
            // level, portfolio value.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarioVariables));
            DoubleData horizon = (DoubleData)scenarioVariables[0];
            DoubleData valueAtRiskLevel = (DoubleData)scenarioVariables[1];
            DoubleData portfolioValue = (DoubleData)scenarioVariables[2];

            dependantData.Add(calcType);
            dependantData.Add(horizon);
            dependantData.Add(valueAtRiskLevel);
            dependantData.Add(portfolioValue);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            dependantData.Add(p);
            DoubleData returnEstimate;
            DoubleData riskEstimate;
            //get the asset return estimate attributes
            if (m.Action == TMessageAction.Calculate)
            {
                // Absolute requests pass true and get portfolio return and risk; relative requests
                // pass false and get the relative return and tracking error read on the Write path
                // below.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out returnEstimate, !isRelative));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out riskEstimate, !isRelative));
                // When any message failed, no figure is computed, but the unset value is still
                // stored with its dependants.
                if (messages.AllSuccessful())
                {
                    //sum the weights
                    double components = p.PortfolioAssets.Dictionary.Values.Where(pa => pa.Weight.Value != null).Aggregate(0.0, (double current, PortfolioAsset pa) => current + (double)pa.Weight);

                    // components holds the sum of the non-null asset weights, as in the other
                    // parametric methods.
                    if (isContinuous == false)
                    {
                        // Same argument order as the value-at-risk call: portfolio value, return,
                        // risk, horizon, level, components.
                        value.Value = m_ExposureToLossCalculator.CalculateConditionalPortfolioValueAtRisk((double)portfolioValue, (double)returnEstimate, (double)riskEstimate, (double)horizon, (double)valueAtRiskLevel, components);
                    }
                    else
                    {
                        value.Value = m_ExposureToLossCalculator.CalculateContinuousConditionalPortfolioValueAtRisk((double)portfolioValue, (double)returnEstimate, (double)riskEstimate, (double)horizon, (double)valueAtRiskLevel, components);
                    }
                }
            }
            else
            {
                // The relative flag chooses which stored estimates become dependants, mirroring
                // the flag passed to the utility on the Calculate path.
                if (isRelative == false)
                {
                    returnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioReturn)];
                    riskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk)];
                }
                else
                {
                    returnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeReturnRB)];
                    riskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackingErrorOne)];
                }
                // Keeps the stored figure; only its description and dependants are rebuilt before
                // the entry is replaced.
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(returnEstimate);
            dependantData.Add(riskEstimate);
            value.DerivedData = true;
            value.DescriptiveString = "" + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            // Stored under the conditional key, separate from the value-at-risk entry of the same
            // scenario.
            p.Attributes[attributeKey] = (ObjectModelData)value;
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Simulated conditional value at risk, built from a cumulative-returns matrix. Unlike the
        /// simulated value-at-risk method, it first detaches the dependants of the existing entry
        /// before recomputing.
        /// </summary>
        private WPA30Messaging.Message CalculateSimulatedConditionalPortfolioValueAtRisk(TScenarioID sID, Portfolio.Key pID, EnumData calcType, bool isRelative, bool isContinuous, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey;

            //create the Portfolio value at risk attribute data dependency key
            if (isRelative == false)
            {
                // Same four-way key table as the parametric conditional method, so both
                // calculation types write the same attribute.
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousConditionalValueAtRiskPortfolioProportional);
                }
            }
            else
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousConditionalValueAtRiskPositionProportional);
                }
            }

            //create the cumulative returns attribute key
            AttributesCollection<TPortfolioAttributeType>.Key relCumReturnsKey;            
            // Relative requests read the relative rebalanced cumulative returns on the Write path;
            // absolute requests read the plain rebalanced ones.
            if (isRelative)
            {
                relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedCumulativeReturnsWithRebalancing);
            }
            else
            {
                relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing);
            }

            DoubleData value = new DoubleData();

            //look up the scenario parameters
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.PortfolioValue, TScenarioParameterID.VALUE_AT_RISK };
            ObjectModelData[] scenarioVariables;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarioVariables));
            // Index 0 is the portfolio value and 1 the level, following this method's
            // scenarioParameters.
            DoubleData portfolioValue = (DoubleData)scenarioVariables[0];
            DoubleData valueAtRiskLevel = (DoubleData)scenarioVariables[1];
            dependantData.Add(portfolioValue);    
            dependantData.Add(valueAtRiskLevel);        
            dependantData.Add(calcType);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            dependantData.Add(p);        
            MatrixData cumulativeReturns;
            //get the asset return and risk estimate attributes
            if (m.Action == TMessageAction.Calculate)
            {
                // Remove old dependants and Clear cached values.
                if (p.Attributes.Contains(attributeKey))
                {
                    // Clears the dependants of the entry being replaced, so the old result holds
                    // no links to earlier inputs. The new value gets its own list before it
                    // replaces the entry.
                    p.Attributes[attributeKey].RemoveAllDependants();
                }                
    
                // The matrix comes back through the out parameter. The emptiness test below
                // expects it to be assigned even when the call fails.
                messages.Add(m_ModelCalculatorUtility.GetCumulativePortfolioReturnsWithRecalculation(sID, pID, out cumulativeReturns, isRelative, true));

                // Both a failed message and an empty matrix leave value unset; only the first of
                // these is carried in the reply.
                if (messages.AllSuccessful() && !cumulativeReturns.IsEmpty)
                {
                    if (isContinuous == false)
                    {
                        // Discrete and continuous variants take the same inputs: matrix file,
                        // portfolio value and level.
                        value.Value = m_ExposureToLossCalculator.CalculateSimulatedConditionalPortfolioValueAtRisk(cumulativeReturns.MatrixBinaryFile, (double)portfolioValue, (double)valueAtRiskLevel);
                    }
                    else
                    {
                        value.Value = m_ExposureToLossCalculator.CalculateSimulatedContinuousConditionalPortfolioValueAtRisk(cumulativeReturns.MatrixBinaryFile, (double)portfolioValue, (double)valueAtRiskLevel);
                    }
                }
            }
            else
            {
                // The stored matrix is read so it can be a dependant; the figure is copied from
                // the existing conditional entry.
                cumulativeReturns = (MatrixData)p.Attributes[relCumReturnsKey];

                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(cumulativeReturns);
            value.DerivedData = true;
            value.DescriptiveString = "Simulated " + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            p.Attributes[attributeKey] = (ObjectModelData)value;
            // The reply covers the scenario lookup and, on Calculate, the cumulative-returns
            // request.
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Discrete probability-of-loss entry point. It checks the portfolio, looks up the
        /// calculation type, and sends Analytic to the parametric method and any other type to the
        /// simulated one. A failed lookup is returned as the reply.
        /// </summary>
        private WPA30Messaging.Message MessageCalculatePortfolioProbabilityOfLoss(WPA30Messaging.Message m, bool isRelative)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            //lookup the simulation vs. historical flag
            EnumData calcType;
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
            {
                if (ret.Successful)
                {
                    // Relative requests here write ProbabilityOfLossPositionProportional, which
                    // the single probability of loss later reads back.
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                    {
                        ret = CalculatePortfolioProbabilityOfLoss(scenarioID, portfolioID, calcType, isRelative, false, m);
                    }
                    else
                    {
                        ret = CalculateSimulatedPortfolioProbabilityOfLoss(scenarioID, portfolioID, calcType, isRelative, false, m);
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }

        /// <summary>
        /// Continuous probability-of-loss entry point; the same flow as above with isContinuous
        /// true.
        /// </summary>
        private WPA30Messaging.Message MessageCalculateContinuousPortfolioProbabilityOfLoss(WPA30Messaging.Message m, bool isRelative)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            //lookup the simulation vs. historical flag
            EnumData calcType;
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
            {
                if (ret.Successful)
                {
                    if (calcType.Value.Value == (int)TCalculationType.Analytic)
                    {
                        ret = CalculatePortfolioProbabilityOfLoss(scenarioID, portfolioID, calcType, isRelative, true, m);
                    }
                    else
                    {
                        ret = CalculateSimulatedPortfolioProbabilityOfLoss(scenarioID, portfolioID, calcType, isRelative, true, m);
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }

        /// <summary>
        /// Parametric probability of loss against a break-even return. It uses the time horizon and
        /// the break-even value, not the portfolio value or the value at risk level.
        /// </summary>
        private WPA30Messaging.Message CalculatePortfolioProbabilityOfLoss(TScenarioID sID, Portfolio.Key pID, EnumData calcType, bool isRelative, bool isContinuous, WPA30Messaging.Message m)
        {
            // Holds the lookup, estimate and calculation replies, all of which are folded into the
            // reply at the end.
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey;

            //create the Portfolio probability of loss attribute data dependency key
            if (isRelative == false)
            {
                if (isContinuous == false)
                {
                    // Key table: absolute discrete ProbabilityOfLossPortfolioProportional,
                    // absolute continuous ContinuousProbabilityOfLossPortfolioProportional,
                    // relative discrete ProbabilityOfLossPositionProportional, relative continuous
                    // ContinuousProbabilityOfLossPositionProportional.
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousProbabilityOfLossPortfolioProportional);
                }
            }
            else
            {
                if (isContinuous == false)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossPositionProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousProbabilityOfLossPositionProportional);
                }
            }
            DoubleData value = new DoubleData();

            //look up the time horizon and the break even return
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.TimeHorizon, isRelative ? TScenarioParameterID.RELATIVE_THRESHOLD : TScenarioParameterID.ABSOLUTE_THRESHOLD };
            ObjectModelData[] scenarios;
            // The threshold depends on the relative flag: RELATIVE_THRESHOLD for relative
            // requests, ABSOLUTE_THRESHOLD otherwise. Index 0 is the horizon and 1 the threshold.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarios));
            DoubleData horizon = (DoubleData)scenarios[0];
            DoubleData breakEvenReturn = (DoubleData)scenarios[1];
            dependantData.Add(calcType);
            dependantData.Add(horizon);
            dependantData.Add(breakEvenReturn);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            // The portfolio is a dependant next to the calculation type, horizon and threshold;
            // the estimates are added after the branch.
            dependantData.Add(p);
            DoubleData returnEstimate;
            DoubleData riskEstimate;
            
            // On Calculate, both estimates are obtained with the flag !isRelative, so relative
            // requests use the relative return and the tracking error.
            if (m.Action == TMessageAction.Calculate)
            {
                //get the asset return estimate attributes
                messages.Add(m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out returnEstimate, !isRelative));
                //get the asset risk estimate attributes
                messages.Add(m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out riskEstimate, !isRelative));

                // A failure in the scenario lookup or in either estimate skips the calculation;
                // the unset value is still stored below.
                if (messages.AllSuccessful())
                {
                    //sum the weights
                    double components = p.PortfolioAssets.Dictionary.Values.Where(pa => pa.Weight.Value != null).Aggregate(0.0, (double current, PortfolioAsset pa) => current + (double)pa.Weight);

                    if (isContinuous == false)
                    {
                        // Arguments in order: return, risk, horizon, threshold, components. No
                        // portfolio value or level is involved.
                        value.Value = m_ExposureToLossCalculator.CalculatePortfolioProbabilityOfLoss((double)returnEstimate, (double)riskEstimate, (double)horizon, (double)breakEvenReturn, components);
                    }
                    else
                    {
                        value.Value = m_ExposureToLossCalculator.CalculateContinuousPortfolioProbabilityOfLoss((double)returnEstimate, (double)riskEstimate, (double)horizon, (double)breakEvenReturn, components);
                    }
                }     
            }
            else
            {
                // The stored estimates are chosen by the same relative flag used on the Calculate
                // path, so the dependency list matches whichever path last computed the figure.
                if (isRelative == false)
                {
                    returnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioReturn)];
                    riskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk)];
                }
                else
                {
                    returnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeReturnRB)];
                    riskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackingErrorOne)];
                }
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(returnEstimate);
            dependantData.Add(riskEstimate);
            value.DerivedData = true;
            value.DescriptiveString = "" + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            // The stored entry is replaced even when it only carries the copied value from the
            // Write path.
            p.Attributes[attributeKey] = (ObjectModelData)value;

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Simulated probability of loss from a cumulative-returns matrix and a single threshold.
        /// The entry for the key is detached from its old dependants before recomputation.
        /// </summary>
        private WPA30Messaging.Message CalculateSimulatedPortfolioProbabilityOfLoss(TScenarioID sID, Portfolio.Key pID, EnumData calcType, bool isRelative, bool isContinuous, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            // Starts from the absolute discrete key. The branches below replace it for the
            // continuous and relative cases, giving the same four-way mapping as the parametric
            // method.
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional);
            if (isContinuous)
            {
                if (isRelative)
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousProbabilityOfLossPositionProportional);
                }
                else
                {
                    attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ContinuousProbabilityOfLossPortfolioProportional);
                }
            }
            else if (isRelative)
            {
                attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossPositionProportional);
            }

            //create the cumulative returns attribute key
            AttributesCollection<TPortfolioAttributeType>.Key relCumReturnsKey;            
            // Relative requests read the relative rebalanced cumulative returns on the Write path;
            // absolute requests read the plain ones.
            if (isRelative)
            {
                relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedCumulativeReturnsWithRebalancing);
            }
            else
            {
                relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing);
            }

            DoubleData value = new DoubleData();

            //look up the break even return
            DoubleData breakEvenReturn;
            // Relative requests compare against RELATIVE_THRESHOLD, absolute ones against
            // ABSOLUTE_THRESHOLD. It is a single scenario lookup, so no index order is involved.
            TScenarioParameterID scenarioParam = isRelative ? TScenarioParameterID.RELATIVE_THRESHOLD : TScenarioParameterID.ABSOLUTE_THRESHOLD;
            
            // The lookup reply is collected, so a missing threshold stops the calculation and
            // appears in the reply.
            messages.Add(m_Model.ScenarioModel.ScenarioLookup(sID, scenarioParam, out breakEvenReturn));
            dependantData.Add(breakEvenReturn);
            dependantData.Add(calcType);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            dependantData.Add(p);
            MatrixData cumulativeReturns;
            
            if (m.Action == TMessageAction.Calculate)
            {
                // Remove old dependants and Clear cached values.
                if (p.Attributes.Contains(attributeKey))
                {
                    // Removes the old entry's dependants before the new value, with its own
                    // dependants, replaces it.
                    p.Attributes[attributeKey].RemoveAllDependants();
                }                

                //get the cumulative portfolio returns
                messages.Add(m_ModelCalculatorUtility.GetCumulativePortfolioReturnsWithRecalculation(sID, pID, out cumulativeReturns, isRelative, true));

                // Both a failed message and an empty matrix leave value unset.
                if (messages.AllSuccessful() && !cumulativeReturns.IsEmpty)
                {
                    if (isContinuous == false)
                    {
                        // Only the matrix file and the threshold are passed; the calculator
                        // derives the probability from the simulated outcomes.
                        value.Value = m_ExposureToLossCalculator.CalculateSimulatedPortfolioProbabilityOfLoss(cumulativeReturns.MatrixBinaryFile, (double)breakEvenReturn);
                    }
                    else
                    {
                        value.Value = m_ExposureToLossCalculator.CalculateSimulatedContinuousPortfolioProbabilityOfLoss(cumulativeReturns.MatrixBinaryFile, (double)breakEvenReturn);
                    }
                }
            }
            else
            {
                // The stored matrix is registered as a dependant and the earlier figure is kept.
                cumulativeReturns = (MatrixData)p.Attributes[relCumReturnsKey];
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(cumulativeReturns);
            value.DerivedData = true;
            value.DescriptiveString = "Simulated " + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            p.Attributes[attributeKey] = (ObjectModelData)value;

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }


        /// <summary>
        /// Joint probability of loss requires a benchmark portfolio named by the scenario's
        /// BenchmarkOnePortfolioID. Both the portfolio and the benchmark must exist before any calculation
        /// runs.
        /// </summary>
        private WPA30Messaging.Message MessageCalculateJointProbabilityOfLoss(WPA30Messaging.Message m)
        {
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
    
            //lookup the simulation vs. historical flag
            EnumData calcType;
            // The calculation type is read here and later chooses between the parametric and
            // simulated joint methods.
            WPA30Messaging.Message ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.CalculationType, out calcType);

            if (m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                IntData benchMarkId;
                // The benchmark portfolio id comes from the scenario, not from the message. If
                // this lookup fails, its reply is returned and nothing is computed.
                ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.BenchmarkOnePortfolioID, out benchMarkId);

                if (ret.Successful)
                {
                    // The IntData value is cast to int to form the benchmark's portfolio key.
                    Portfolio.Key benchMarkKey = new Portfolio.Key((int)benchMarkId);

                    // The benchmark is only checked after the portfolio, so a missing benchmark
                    // gives a NoObject error naming the benchmark key.
                    if (m_Model.PortfolioModel.Portfolios.Contains(benchMarkKey))
                    {                    
                        // As elsewhere, only Analytic selects the parametric method; every other
                        // calculation type uses simulated cumulative returns.
                        if (calcType.Value.Value == (int)TCalculationType.Analytic)
                        {
                            ret = CalculateJointProbablityOfLoss(scenarioID, portfolioID, benchMarkKey, calcType, m);
                        }
                        else
                        {
                            ret = CalculateSimulatedJointProbabilityOfLoss(scenarioID, portfolioID, benchMarkKey, calcType, m);
                        }
                    }
                    else
                    {
                        ret = new ErrorMessage(TMessageErrorCode.NoObject, "No benchmark portfolio '" + benchMarkKey + "' exists in the PortfolioModel");
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "No portfolio '" + portfolioID + "' exists in the PortfolioModel");
            }

            return ret;
        }
        
        /// <summary>
        /// Parametric joint probability of loss for a portfolio and its benchmark. It reads four
        /// scenario values and five estimates, sums the weights of both portfolios, and stores the
        /// single result on the portfolio only, never on the benchmark.
        /// </summary>
        private WPA30Messaging.Message CalculateJointProbablityOfLoss(TScenarioID sID, Portfolio.Key pID, Portfolio.Key bID, EnumData calcType, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossJoint);
            DoubleData value = new DoubleData();        

            //look up the frequency, time horizon and break even returns
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.TimeHorizon, TScenarioParameterID.ABSOLUTE_THRESHOLD, TScenarioParameterID.RELATIVE_THRESHOLD };
            ObjectModelData[] scenarios;
            // Index 0 is the active frequency (EnumData), 1 the horizon, 2 the absolute threshold
            // and 3 the relative threshold.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarios));
            EnumData frequency = (EnumData)scenarios[0];
            DoubleData horizon = (DoubleData)scenarios[1];
            DoubleData breakEvenReturn = (DoubleData)scenarios[2];
            DoubleData breakEvenExcessReturn = (DoubleData)scenarios[3];
            dependantData.Add(calcType);
            dependantData.Add(frequency);
            dependantData.Add(horizon);        
            dependantData.Add(breakEvenReturn);
            dependantData.Add(breakEvenExcessReturn);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            //get the benchmark
            Portfolio b = m_Model.PortfolioModel.Portfolios[bID];
            // The benchmark portfolio is a dependant too, so the joint result is tied to both
            // portfolios.
            dependantData.Add(p);
            dependantData.Add(b);
            DoubleData portfolioReturnEstimate;
            DoubleData portfolioReturnEstimateP;
            DoubleData portfolioRiskEstimate;
            DoubleData portfolioRiskEstimateP;
            DoubleData benchMarkRiskEstimate;

            if (m.Action == TMessageAction.Calculate)
            {
                // Flag true gives the absolute estimate and false the relative one, as the Write
                // path below shows. The variables ending in P hold the relative return and
                // tracking error.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioReturnEstimate, true));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioReturnEstimateP, false));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioRiskEstimate, true));
                messages.Add(m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioRiskEstimateP, false));
                // Only the benchmark's absolute risk is needed; its return does not enter the
                // joint calculation.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(bID.m_PortfolioID, sID, out benchMarkRiskEstimate, true));

                // All four scenario values and all five estimates must be available; otherwise
                // value stays unset.
                if (messages.AllSuccessful())
                {
                    // Both sums skip null weights. For example, portfolio weights 0.7 and 0.3 give
                    // pComponents 1.0, and four benchmark weights of 0.25 give bComponents 1.0.
                    double pComponents = 0.0;
                    double bComponents = 0.0;
                    //sum the asset weights
                    pComponents = p.PortfolioAssets.Dictionary.Values.Where(pa => pa.Weight.Value != null).Aggregate(pComponents, (double current, PortfolioAsset pa) => current + (double)pa.Weight);
                    bComponents = b.PortfolioAssets.Dictionary.Values.Where(pa => pa.Weight.Value != null).Aggregate(bComponents, (double current, PortfolioAsset pa) => current + (double)pa.Weight);

                    // The active frequency is passed as an integer through FrequencyToInt.
                    // It is the only input here that the single-portfolio methods do not use.
                    value.Value = m_ExposureToLossCalculator.CalculateJointProbabilityOfLoss(BelteTro.Utility.FrequencyToInt((TFrequency)frequency.Value.Value), (double)portfolioReturnEstimate, (double)portfolioReturnEstimateP, (double)portfolioRiskEstimate, (double)portfolioRiskEstimateP, (double)benchMarkRiskEstimate, (double)horizon, (double)breakEvenReturn, (double)breakEvenExcessReturn, pComponents, bComponents);
                }
            }
            else
            {
                // Reads the same five estimates from stored attributes: PortfolioReturn and
                // PortfolioRisk for the absolute pair, RelativeReturnRB and
                // PortfolioTrackingErrorOne for the relative pair, and the benchmark's
                // PortfolioRisk.
                portfolioReturnEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioReturn)];
                portfolioReturnEstimateP = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeReturnRB)];
                portfolioRiskEstimate = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk)];
                portfolioRiskEstimateP = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackingErrorOne)];
                benchMarkRiskEstimate = (DoubleData)b.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk)];
                // Copies the earlier joint result from the portfolio; the benchmark holds no entry
                // under this key.
                value.CopyValue(p.Attributes[attributeKey]);
            }
            // The estimates are added after the branch because either path assigns them there.
            dependantData.Add(benchMarkRiskEstimate);
            dependantData.Add(portfolioRiskEstimate);
            dependantData.Add(portfolioRiskEstimateP);
            dependantData.Add(portfolioReturnEstimate);
            dependantData.Add(portfolioReturnEstimateP);
            value.DerivedData = true;
            value.DescriptiveString = "" + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            // Stored on the portfolio only. The single probability of loss reads it from the same
            // portfolio.
            p.Attributes[attributeKey] = (ObjectModelData)value;

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Simulated joint probability of loss from the cumulative returns of both the portfolio
        /// and its benchmark, compared against both thresholds.
        /// </summary>
        private WPA30Messaging.Message CalculateSimulatedJointProbabilityOfLoss(TScenarioID sID, Portfolio.Key pID, Portfolio.Key bID, EnumData calcType, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossJoint);
            // Always the non-relative rebalanced cumulative returns, for both portfolios. There is
            // no relative variant of this key here.
            AttributesCollection<TPortfolioAttributeType>.Key relCumReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing);
            DoubleData value = new DoubleData();       

            //look up the break even returns
            TScenarioParameterID[] scenarioParameters = new TScenarioParameterID[] { TScenarioParameterID.ABSOLUTE_THRESHOLD, TScenarioParameterID.RELATIVE_THRESHOLD };
            ObjectModelData[] scenarios;

            // Index 0 is the absolute threshold and 1 the relative threshold.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, scenarioParameters, out scenarios));
            DoubleData breakEvenReturn = (DoubleData)scenarios[0];
            DoubleData breakEvenExcessReturn = (DoubleData)scenarios[1];
            dependantData.Add(calcType);  
            dependantData.Add(breakEvenReturn);
            dependantData.Add(breakEvenExcessReturn);  

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            //get the benchmark            
            Portfolio b = m_Model.PortfolioModel.Portfolios[bID];
            dependantData.Add(p);
            dependantData.Add(b);       

            MatrixData cumulativeReturnsP;
            MatrixData cumulativeReturnsB;
            if (m.Action == TMessageAction.Calculate)
            {
                // Remove old dependants and Clear cached values.
                if (p.Attributes.Contains(attributeKey))
                {
                    // Clears the old joint entry's dependants before it is replaced.
                    p.Attributes[attributeKey].RemoveAllDependants();
                }  

                // Both matrices are requested with isRelative false, matching the non-relative key
                // read on the Write path.
                messages.Add(m_ModelCalculatorUtility.GetCumulativePortfolioReturnsWithRecalculation(sID, pID, out cumulativeReturnsP, false, true));
                messages.Add(m_ModelCalculatorUtility.GetCumulativePortfolioReturnsWithRecalculation(sID, bID, out cumulativeReturnsB, false, true));

                // Both matrices must be non-empty. If either is empty, value stays unset even when
                // every message succeeded.
                if (messages.AllSuccessful() && !cumulativeReturnsP.IsEmpty && !cumulativeReturnsB.IsEmpty)
                {
                    // The portfolio file comes first and the benchmark file second, followed by
                    // the absolute and then the relative threshold.
                    value.Value = m_ExposureToLossCalculator.CalculateSimulatedJointProbabilityOfLoss(cumulativeReturnsP.MatrixBinaryFile, cumulativeReturnsB.MatrixBinaryFile, (double)breakEvenReturn, (double)breakEvenExcessReturn);
                }
            }
            else
            {
                // Reads both stored matrices under the same key, one from each portfolio, so both
                // become dependants.
                cumulativeReturnsP = (MatrixData)p.Attributes[relCumReturnsKey];
                cumulativeReturnsB = (MatrixData)b.Attributes[relCumReturnsKey];
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(cumulativeReturnsP);
            dependantData.Add(cumulativeReturnsB);
            value.DerivedData = true;
            value.DescriptiveString = "Simulated " + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            p.Attributes[attributeKey] = (ObjectModelData)value;
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Single probability of loss has no calculation-type choice; its inputs are other
        /// probability attributes, so it follows whichever type produced them.
        /// </summary>
        private WPA30Messaging.Message MessageCalculatePortfolioSingleProbabilityOfLoss(WPA30Messaging.Message m)
        {            
            WPA30Messaging.Message ret;
            
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
            
            if (m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                ret = CalculatePortfolioSingleProbabilityOfLoss(scenarioID, portfolioID, m);
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }

            return ret;
        }
        
        /// <summary>
        /// Combines three stored probabilities into one figure and stores it under
        /// ProbabilityOfLossSingle.
        /// </summary>
        private WPA30Messaging.Message CalculatePortfolioSingleProbabilityOfLoss(TScenarioID sID, Portfolio.Key pID, WPA30Messaging.Message m)
        {
            List<ObjectModelData> dependantData = new List<ObjectModelData>();
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossSingle);
            DoubleData value = new DoubleData();                
            
            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            DoubleData probabiltyOfLossPortfolioProportional;
            DoubleData probabiltyOfLossPositionProportional;
            DoubleData jointProbabiltyOfLoss;
            //get the probability of loss
            if (m.Action == TMessageAction.Calculate)
            {
                // Remove old dependants and Clear cached values.
                if (p.Attributes.Contains(attributeKey))
                {
                    // Detaches the existing single entry from its old dependants before the new
                    // value is built.
                    p.Attributes[attributeKey].RemoveAllDependants();
                }         
       
                // Each input is fetched by attribute type through the utility rather than computed
                // here. Their availability decides whether the combination runs.
                messages.Add(m_ModelCalculatorUtility.GetDoubleDataPortfolioAttributeWithRecalculation(pID.m_PortfolioID, sID, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional, out probabiltyOfLossPortfolioProportional));
                messages.Add(m_ModelCalculatorUtility.GetDoubleDataPortfolioAttributeWithRecalculation(pID.m_PortfolioID, sID, TPortfolioAttributeType.ProbabilityOfLossPositionProportional, out probabiltyOfLossPositionProportional));
                messages.Add(m_ModelCalculatorUtility.GetDoubleDataPortfolioAttributeWithRecalculation(pID.m_PortfolioID, sID, TPortfolioAttributeType.ProbabilityOfLossJoint, out jointProbabiltyOfLoss));

                if (messages.AllSuccessful())
                {
                    // Adds the two single-sided probabilities and subtracts twice the joint one.
                    // If the joint value is the probability that both losses happen, the result is
                    // the probability that exactly one of them happens. Example: 0.30 + 0.25 − 2 ×
                    // 0.10 = 0.35.
                    value.Value = probabiltyOfLossPortfolioProportional.Value.Value + probabiltyOfLossPositionProportional.Value.Value - 2 * jointProbabiltyOfLoss.Value.Value;
                }
            }
            else
            {
                // The three inputs are read from stored attributes only so they become dependants;
                // the figure itself is copied from the existing entry.
                probabiltyOfLossPortfolioProportional = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional)];
                probabiltyOfLossPositionProportional = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossPositionProportional)];
                jointProbabiltyOfLoss = (DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.ProbabilityOfLossJoint)];
                value.CopyValue(p.Attributes[attributeKey]);
            }
            dependantData.Add(probabiltyOfLossPortfolioProportional);
            dependantData.Add(probabiltyOfLossPositionProportional);
            dependantData.Add(jointProbabiltyOfLoss);
            value.DerivedData = true;
            value.DescriptiveString = "" + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);

            // The entry is replaced only when HasObservers reports false for the new value;
            // otherwise the attribute keeps what it held before.
            if(!value.HasObservers())
            {
                p.Attributes[attributeKey] = (ObjectModelData)value;
            }
            
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m); 
        }

        /// <summary>
        /// Track-record entry point. The only check is that the portfolio exists; the initial
        /// NotHandledMessage is always replaced by either the calculation reply or a NoObject
        /// error.
        /// </summary>
        private WPA30Messaging.Message MessageCalculatePortfolioTrackRecord(WPA30Messaging.Message m)
        {
            WPA30Messaging.Message ret = WPA30Messaging.Message.NotHandledMessage;
            //get the scenario's id from the message
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            //get the portfolio id
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
            
            if (m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                ret = CalculatePortfolioTrackRecord(scenarioID, portfolioID, m);
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.NoObject, "There is no portfolio '" + portfolioID + "' in the PortfolioModel");
            }
            
            return ret;
        }

        /// <summary>
        /// Builds a date-keyed collection of track-record values for one frequency and stores it
        /// under PortfolioTrackRecord. On the Write path it keeps the stored collection if that is
        /// valid.
        /// </summary>
        private WPA30Messaging.Message CalculatePortfolioTrackRecord(TScenarioID sID, Portfolio.Key pID, WPA30Messaging.Message m)
        {
            List<WPA30Messaging.Message> messages = new List<WPA30Messaging.Message>();
            List<ObjectModelData> dependantData = new List<ObjectModelData>();                       
            AttributesCollection<TPortfolioAttributeType>.Key attributeKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackRecord);
            CollectionData<DateTimeKey, DoubleData> value = new CollectionData<DateTimeKey, DoubleData>();
            
            //get the scenarios's active frequency
            EnumData frequency;
            // The scenario value read here is cast to TFrequency at each use and picks which
            // series of the track record is copied.
            messages.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.TimeHorizon, out frequency));
            dependantData.Add(frequency);

            //get the portfolio
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID];
            dependantData.Add(p);

            TimeSeries timeseriesP;

            //get the portfolio's track record
            if (m.Action == TMessageAction.Calculate)
            {
                // The utility returns the portfolio's track-record TimeSeries, whose Data maps
                // each TFrequency to a series.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioTrackRecordTimeSeries((ScenarioID)sID, pID, p.DisplayName, out timeseriesP));
                
                //extracting track record data at the active frequency
                if (messages.AllSuccessful())
                {
                    // If there is no series for that frequency, an UnSupportedOperation error
                    // naming the frequency and portfolio is added and the collection stays empty.
                    if (timeseriesP.Data.ContainsKey((TFrequency)frequency.Value))
                    {
                        
                        DateTime startDate = timeseriesP.Data[(TFrequency)frequency.Value].GetStartDate();
                        DateTime endDate = timeseriesP.Data[(TFrequency)frequency.Value].GetEndDate();
                        // The count covers the series' whole range from its first to its last
                        // date. The loop below copies that many pairs, so both arrays must hold at
                        // least that many entries.
                        int numberOfDatesP = timeseriesP.Data[(TFrequency)frequency.Value].GetNumberOfObservations(startDate, endDate);
                        
                        DateTime[] datesP;
                        Double[] trackRecordValues;
                        // If dates and values cannot be extracted, an IncompleteCalculation error
                        // is added and the collection stays empty.
                        if (timeseriesP.Data[(TFrequency)frequency.Value].GetDatesAndValues(startDate, endDate, out datesP, out trackRecordValues))
                        {                            
                            for (int i = 0; i < numberOfDatesP; i++)
                            {
                                // Each observation becomes one entry keyed by its date. For
                                // example, three monthly observations give three entries in date
                                // order.
                                value.Add(new DateTimeKey(datesP[i]), new DoubleData(trackRecordValues[i]), false);
                            }
                        }
                        else
                        {
                            messages.Add(new ErrorMessage(TMessageErrorCode.IncompleteCalculation, string.Format("Could not extract dates and values from {0} portfolio track record.", p.DisplayName)));
                        }
                    }
                    else
                    {
                        messages.Add(new ErrorMessage(TMessageErrorCode.UnSupportedOperation, string.Format("The active frequency ({0}) is not supported by the {1} portfolio track record", ((TFrequency)frequency.Value).ToString(), p.DisplayName)));
                    }
                }
            }
            else
            {
                // The series is fetched again on the Write path only so it can be registered as a
                // dependant.
                messages.Add(m_ModelCalculatorUtility.GetPortfolioTrackRecordTimeSeries((ScenarioID)sID, pID, p.DisplayName, out timeseriesP));

                // The stored collection is copied only when it holds valid data; otherwise an
                // empty collection replaces it.
                if (p.Attributes[attributeKey].IsValidData())
                {
                    value.CopyValue(p.Attributes[attributeKey]);
                }
            }
            dependantData.Add(timeseriesP);

            value.DerivedData = true;
            value.DescriptiveString = "" + attributeKey.m_AttributeType.ToString() + " for '" + p.DisplayName + "' (id:" + p.PortfolioID + ").";
            value.AddDependant(dependantData);
            // The time series, the scenario value and the portfolio are the dependants of the
            // stored collection.
            p.Attributes[attributeKey] = (ObjectModelData)value;            
            
            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }
        #endregion
    }
    #endregion
}
