/*
 * Handles optimization requests for a scenario-based model. The constructor registers three
 * handlers in the inherited handler list and gives each message subject and action its required
 * data in the model's validator. Scenario-variable messages go by parameter ID to one of three
 * calculations: an end-point portfolio from a parametric optimization, a track-bar limit taken as
 * the minimum or maximum of a portfolio attribute, or a utility function plot. Optimal-portfolio
 * and full-scale messages first add a default account type to the message when it has none, then
 * write optimized weights into model portfolios. Every calculation collects result messages and
 * dependant data as it goes, and the frontier and end-point paths also keep the scenario's
 * LastOptFlag variable current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelteTroCalculator.ExtensionMethods;
using WPA30FormStatus;
using WPA30MatlabCalculator;
using WPA30Messaging;
using BelteTro;
using BelteTroTypes;

namespace BelteTroCalculator
{
    /// <summary>
    /// Relies on the m_MessageHandlers list inherited from BaseModelCalculator, which the
    /// constructor fills with the three Message* handlers.
    /// </summary>
    public class OptimizationModelCalculator : BaseModelCalculator
    {
        //Members
        BelteTro.Model m_Model;
        /// <summary>
        /// Runs the numerical work: ParametricOptimization, EfficientFrontier,
        /// FullScaleOptimization and UtilityPlot, each returning results through out parameters.
        /// </summary>
        IOptimizationCalculator m_OptimizationCalculator;
        /// <summary>
        /// Supplies the matrix and portfolio arithmetic used on optimizer output: the positive
        /// semi-definite check, correlation-to-covariance conversion, and portfolio risk, return
        /// and relative risk.
        /// </summary>
        IUtilityCalculator m_UtilityCalculator;
        /// <summary>
        /// Gathers optimizer inputs from the model, such as returns, constraints, bounds, benchmark
        /// weights and utility parameters, and adds the data it reads to the caller's dependants
        /// list.
        /// </summary>
        ModelCalculatorUtility m_ModelCalculatorUtility;

        //Constructors
        public OptimizationModelCalculator(
            BelteTro.Model m,
            IOptimizationCalculator calc,
            IUtilityCalculator utilCalc,
            ModelCalculatorUtility modelUtil)
        {
            // The collaborators are stored before registration because the validator calls below
            // already go through m_Model.
            m_Model = m;
            m_OptimizationCalculator = calc;
            m_UtilityCalculator = utilCalc;
            m_ModelCalculatorUtility = modelUtil;

            // Each handler is added together with the validator entry for the subject and action
            // it answers; OptimalPortfolio/Calculate names ScenarioID and OptimizationType with
            // differing third Triplet arguments.
            m_MessageHandlers.Add(MessageParametricOptimization);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.OptimalPortfolio,
                TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.OptimizationType, typeof(TOptimizationType), false));

            // ScenarioVariable is registered for both Calculate and Recalculate because the
            // handler accepts either action and the calculations branch on it.
            m_MessageHandlers.Add(MessageCalculateScenarioVariables);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.ScenarioVariable,                
                TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true));
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.ScenarioVariable,                
                TMessageAction.Recalculate,
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true));

            // FullScale/Calculate is registered with no data triplets, although the handler and
            // CalculateFullScale read ScenarioID from the message.
            m_MessageHandlers.Add(MessageCalculateFullScale);
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.FullScale,
                TMessageAction.Calculate);
        }

        /// <summary>
        /// Returns NotHandledMessage unless the subject and action match and ParameterID is
        /// present; a parameter ID outside the listed cases also leaves it NotHandledMessage.
        /// </summary>
        private Message MessageCalculateScenarioVariables(Message m)
        {
            var returnMessage = Message.NotHandledMessage;

            // The if statement has no braces, so the whole switch below is its body.
            if (m.Subject == TMessageSubject.ScenarioVariable
               && (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Recalculate)
               && m.HasData(TMessageData.ParameterID))

                switch ((TScenarioParameterID)m.GetData(TMessageData.ParameterID))
                {
                    // These sixteen IDs form the four groups (risk, return, relative risk, IC
                    // relative risk) that CalculateEndPointPortfolio turns into one stored value
                    // each.
                    case TScenarioParameterID.TargetPortfolioReturn:
                    case TScenarioParameterID.AcceptedPortfolioReturn:
                    case TScenarioParameterID.TargetPortfolioEndPoint:
                    case TScenarioParameterID.MarginalPortfolioEndPoint:
                    case TScenarioParameterID.TargetPortfolioRelativeEndPoint:
                    case TScenarioParameterID.MarginalPortfolioRelativeEndPoint:
                    case TScenarioParameterID.AcceptedMarginalUnderperformanceEndPoint:
                    case TScenarioParameterID.AcceptedMarginalOutperformanceEndPoint:
                    case TScenarioParameterID.lower_risk_endpoint:
                    case TScenarioParameterID.upper_risk_endpoint:
                    case TScenarioParameterID.lower_exp_ret_endpoint:
                    case TScenarioParameterID.upper_exp_ret_endpoint:
                    case TScenarioParameterID.lower_te_endpoint:
                    case TScenarioParameterID.upper_te_endpoint:
                    case TScenarioParameterID.lower_te_long_endpoint:
                    case TScenarioParameterID.upper_te_long_endpoint:
                        // The parameter is cast from m's ParameterID data. The validator for this
                        // subject registers ParameterID with a TScenarioParameterID type, matching
                        // what the dispatch reads.
                        returnMessage = CalculateEndPointPortfolio(m, (TScenarioParameterID)m.GetData(TMessageData.ParameterID));
                        break;
                    // Minimum track-bar IDs pass isMin = true, so the result is the smallest
                    // attribute value capped at zero.
                    case TScenarioParameterID.MinReturnTrackBarEndPoint:
                    case TScenarioParameterID.MinRiskTrackBarEndPoint:
                    case TScenarioParameterID.MinRelativeRiskTrackBarEndPoint:
                    case TScenarioParameterID.MinICRelativeRiskTrackBarEndPoint:
                        returnMessage = CalculateTrackBarEndPoint(m, (TScenarioParameterID)m.GetData(TMessageData.ParameterID),true);
                        break;
                    // Maximum track-bar IDs pass isMin = false, so the result is the largest
                    // attribute value with no cap.
                    case TScenarioParameterID.MaxReturnTrackBarEndPoint:
                    case TScenarioParameterID.MaxRiskTrackBarEndPoint:
                    case TScenarioParameterID.MaxRelativeRiskTrackBarEndPoint:
                    case TScenarioParameterID.MaxICRelativeRiskTrackBarEndPoint:
                        returnMessage = CalculateTrackBarEndPoint(m, (TScenarioParameterID)m.GetData(TMessageData.ParameterID),false);
                        break;
                    // The utility plot reads only scenario utility settings, not ParameterID, once
                    // it has been dispatched here.
                    case TScenarioParameterID.UtilityPlotDataFunction:
                        returnMessage = CalculateUtilityPlot(m);
                        break;
                    default:
                        break;
                }            

            return returnMessage;
        }

        /// <summary>
        /// Answers OptimalPortfolio/Calculate; other messages get NotHandledMessage.
        /// </summary>
        private Message MessageParametricOptimization(Message m)
        {
            var returnMessage = Message.NotHandledMessage;
            
            if (m.Subject == TMessageSubject.OptimalPortfolio && m.Action == TMessageAction.Calculate)
            {
                // When the sender gave no AccountType, the scenario's DefaultAccountType is looked
                // up and added to the message.
                if (!m.HasData(TMessageData.AccountType))
                {
                    IntData accountType;

                    returnMessage = m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID),
                                                                        TScenarioParameterID.DefaultAccountType,
                                                                        out accountType);
                    // A failed lookup is not reported: returnMessage is overwritten by the
                    // frontier result below, and account type 0 is used instead.
                    if (!returnMessage.Successful)
                    {
                        // Zero is the fallback account type whenever the DefaultAccountType lookup
                        // fails.
                        accountType = new IntData(0);
                    }

                    // The value is added to the incoming message itself, so m carries AccountType
                    // from here on.
                    m.AddData(TMessageData.AccountType, accountType.Value);
                }

                // The frontier is calculated whether AccountType was supplied or filled in
                // above.
                returnMessage = CalculateEfficientFrontier(m);
            }

            return returnMessage;
        }

        //Helper Methods
        private Message CalculateEndPointPortfolio(Message m, TScenarioParameterID parameterID)
        {
            // Runs one parametric optimization for the scenario and stores a single derived
            // DoubleData under (scenario, parameterID); on Recalculate it reuses the stored value
            // instead of optimizing.
            WPAStatusUtility.SetStatusTextTimer("Calculating end point portfolio...");
            TScenarioID sc = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();
            ScenarioModel.Key key = new ScenarioModel.Key(sc, parameterID);
            // Four outputs are prepared, one per parameter group, but only the one whose group
            // contains parameterID gets a value and is stored; the others are discarded.
            DoubleData endPointPortfolio = new DoubleData(), endPointPortfolioReturn = new DoubleData(), endPointPortfolioRelativeRisk = new DoubleData(),
                endPointPortfolioICRelativeRisk = new DoubleData();
            // The starting flag is passed by ref to InitializeParametricOptimizationParameters,
            // which may change it; later it is replaced by the optimizer flag, the not-PSD flag,
            // or the stored LastOptFlag.
            TOptimizationFlag flag = TOptimizationFlag.LinearConstraintViolated;

            #region Get Parameters
            // All of these arrays are filled by InitializeParametricOptimizationParameters and
            // share one fund order, that of fundBlockModels.
            double[] fundReturns, risks, lowerBounds, upperBounds, transactionCosts;
            double[,] correlationMatrix;
            double[,] nonlinearConstraints;
            double[,] linearConstraints;
            double[] vectorPsi;
            TFrequency targetFreq;
            Asset[] fundBlockModels;

            //Get parametric optimization parameters
            messages.Add(m_ModelCalculatorUtility.InitializeParametricOptimizationParameters(
                sc, false,
                out fundReturns, out risks, out correlationMatrix, out transactionCosts,
                out linearConstraints, out nonlinearConstraints, out lowerBounds, out upperBounds,
                out vectorPsi, out targetFreq, out fundBlockModels,
                ref dependants, ref flag));

            //Get AccountType
            EnumData accountType;
            // The lookup result joins the other messages, but accountType.Value.Value is read
            // below whatever that result was.
            messages.Add(m_Model.ScenarioModel.ScenarioLookup(sc, TScenarioParameterID.AccountType, out accountType));
            // Registering the account type as a dependant ties the stored end point to it as well
            // as to the optimizer inputs.
            dependants.Add(accountType);
            #endregion
            
            #region Handle message and Calculate
            // Calculate runs the optimizer; any other action, such as Recalculate, takes the value
            // already stored under key and the stored LastOptFlag.
            if (m.Action == TMessageAction.Calculate) // Newly created or modified object, recalculate everything
            {
                // The last argument selects the weight set: false yields the default benchmark
                // weights, true the relative index weights; both are passed to the optimizer.
                double[] defaultBenchmarkWeights;
                m_ModelCalculatorUtility.GetBenchmarkWeights(fundBlockModels, sc, out defaultBenchmarkWeights, ref dependants, false);

                double[] relativeIndexWeights;
                m_ModelCalculatorUtility.GetBenchmarkWeights(fundBlockModels, sc, out relativeIndexWeights, ref dependants, true);

                double riskAversion, trackingErrorAversionOne, trackingErrorAversionTwo;

                // The three aversion values come from parameterID and the account type cast to
                // TOptimizationType, and they steer which end point the optimizer reaches.
                m_ModelCalculatorUtility.CalculateAversion(parameterID, (TOptimizationType)accountType.Value.Value,
                    out riskAversion, out trackingErrorAversionOne, out trackingErrorAversionTwo);

                // psd stays false when no correlation matrix was produced, which sends control to
                // the not-PSD error branch below.
                bool psd = false;
                if (correlationMatrix != null)
                    psd = m_UtilityCalculator.IsMatrixPSD(correlationMatrix);

                // The optimizer runs only when every input message succeeded and the correlation
                // matrix passed the PSD check.
                if (messages.AllSuccessful() && psd != false)
                {
                    double[,] xcalc;
                    double fvalout;
                    TExitFlag flagOut;
                    // The fund count is passed separately as fundBlockModels.Length; xcalc returns
                    // the weights, fvalout the objective value and flagOut the exit status.
                    m_OptimizationCalculator.ParametricOptimization(fundReturns, risks, correlationMatrix, fundBlockModels.Length,
                        vectorPsi, defaultBenchmarkWeights, relativeIndexWeights, transactionCosts,
                        riskAversion, trackingErrorAversionOne, trackingErrorAversionTwo,
                        linearConstraints, nonlinearConstraints,
                        lowerBounds, upperBounds, out xcalc, out fvalout, out flagOut);
                    

                    // A non-optimal exit leaves every output DoubleData without a value and adds
                    // an error instead.
                    if (flagOut.IsOptimal())
                    {
                        // Row 0 of xcalc is copied into a flat weight vector; for a 1×5 xcalc,
                        // xOut gets five weights, xcalc[0,0] to xcalc[0,4].
                        double[] xOut = new double[xcalc.Length];
                        for (int decisionVector = 0; decisionVector < xOut.Length; decisionVector++)
                        {
                            xOut[decisionVector] = xcalc[0, decisionVector];
                        }

                        // Only the quantity of parameterID's group is measured from the weights;
                        // for example lower_risk_endpoint stores portfolio risk computed with the
                        // covariance built from risks and the correlation matrix.
                        switch (parameterID)
                        {
                            case TScenarioParameterID.TargetPortfolioEndPoint:
                            case TScenarioParameterID.MarginalPortfolioEndPoint:
                            case TScenarioParameterID.lower_risk_endpoint:
                            case TScenarioParameterID.upper_risk_endpoint:
                                endPointPortfolio.Value = m_UtilityCalculator.CalculatePortfolioRisk(
                                                                m_UtilityCalculator.CorrelationToCovariance(risks, correlationMatrix), xOut); 
                                break;
                            case TScenarioParameterID.TargetPortfolioReturn:
                            case TScenarioParameterID.AcceptedPortfolioReturn:
                            case TScenarioParameterID.lower_exp_ret_endpoint:
                            case TScenarioParameterID.upper_exp_ret_endpoint:
                                endPointPortfolioReturn.Value = m_UtilityCalculator.CalculatePortfolioReturn(fundReturns, xOut);
                                break;
                            // Relative risk is measured against the default benchmark weights,
                            // while the IC group below uses the relative index weights.
                            case TScenarioParameterID.TargetPortfolioRelativeEndPoint:
                            case TScenarioParameterID.MarginalPortfolioRelativeEndPoint:
                            case TScenarioParameterID.lower_te_endpoint:
                            case TScenarioParameterID.upper_te_endpoint:
                                endPointPortfolioRelativeRisk.Value = m_UtilityCalculator.CalculateRelativePortfolioRisk(
                                    m_UtilityCalculator.CorrelationToCovariance(risks, correlationMatrix), xOut, defaultBenchmarkWeights);
                                break;
                            case TScenarioParameterID.AcceptedMarginalUnderperformanceEndPoint:
                            case TScenarioParameterID.AcceptedMarginalOutperformanceEndPoint:
                            case TScenarioParameterID.lower_te_long_endpoint:
                            case TScenarioParameterID.upper_te_long_endpoint:
                                endPointPortfolioICRelativeRisk.Value = m_UtilityCalculator.CalculateRelativePortfolioRisk(
                                    m_UtilityCalculator.CorrelationToCovariance(risks, correlationMatrix), xOut, relativeIndexWeights);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // The flag text is embedded so the caller's error shows which exit status
                        // the first run produced.
                        messages.Add(
                            new ErrorMessage(TMessageErrorCode.MatlabFunctionError,
                                string.Format("CalculateEndPointPortfolio failed. ParametricOptimization (1st run) returned {0} flag.",
                                flagOut.GetOptimizationFlag()))
                        );
                    }

                    // The first run's flag is recorded here and is overwritten by the second run
                    // when one happens.
                    flag = flagOut.GetOptimizationFlag();

                    // Reaching this block needs all messages successful, which means the first run
                    // was optimal and endPointPortfolioReturn already has a value.
                    if ((parameterID == TScenarioParameterID.TargetPortfolioReturn) &&
                        messages.AllSuccessful())
                    {
                        // For account types 2 and 4 the zero return solution is special:
                        // the optimization is rerun with a large aversion and the
                        // lower of both returns is kept.
                        if (accountType.Value.Value == 2)
                            trackingErrorAversionOne = System.Math.Pow(10, 6);
                        else if (accountType.Value.Value == 4 )
                            trackingErrorAversionTwo = System.Math.Pow(10, 6);

                        // Only the one tracking error aversion that belongs to the account type is
                        // raised to 10^6 = 1,000,000; the risk aversion and the other tracking
                        // error aversion keep their CalculateAversion values.
                        if (accountType.Value.Value == 2 || accountType.Value.Value == 4) 
                        {
                            double[,] xcalczero;
                            double fvaloutzero;
                            TExitFlag flagOutzero;
                            // The second run takes exactly the same inputs as the first, apart
                            // from the raised aversion.
                            m_OptimizationCalculator.ParametricOptimization(fundReturns, risks, correlationMatrix, fundBlockModels.Length,
                                vectorPsi, defaultBenchmarkWeights, relativeIndexWeights, transactionCosts,
                                riskAversion, trackingErrorAversionOne, trackingErrorAversionTwo,
                                linearConstraints, nonlinearConstraints,
                                lowerBounds, upperBounds, out xcalczero, out fvaloutzero, out flagOutzero);

                            if (flagOutzero.IsOptimal())
                            {
                                // The vector is sized by fund count and only indices below
                                // xcalczero.Length are copied, so if the result holds fewer
                                // entries the remaining weights stay 0.
                                double[] xOutzero = new double[fundBlockModels.Length];
                                for (int decisionVector = 0; decisionVector < xOutzero.Length; decisionVector++)
                                {
                                    if (decisionVector < xcalczero.Length)
                                        xOutzero[decisionVector] = xcalczero[0, decisionVector];
                                }

                                decimal targetReturn;
                                // The values are compared as decimal; for returns 0.052 and 0.048
                                // the stored return is 0.048. A NaN or out-of-range double makes
                                // the decimal cast throw.
                                targetReturn = Math.Min((decimal)endPointPortfolioReturn.Value.Value,
                                                        (decimal)m_UtilityCalculator.CalculatePortfolioReturn(fundReturns, xOutzero));
                                endPointPortfolioReturn.Value = Convert.ToDouble(targetReturn);
                            }
                            else
                            {
                                // A failed second run adds an error but leaves the first run's
                                // return in place.
                                messages.Add(
                                    new ErrorMessage(TMessageErrorCode.MatlabFunctionError,
                                        string.Format("CalculateEndPointPortfolio failed. ParametricOptimization (2nd run) returned {0} flag.",
                                        flagOutzero.GetOptimizationFlag()))
                                );
                            }

                            // With a second run, LastOptFlag reflects its status rather than the
                            // first run's.
                            flag = flagOutzero.GetOptimizationFlag();
                        }
                    }                        
                    
                }
                else
                {
                    // This branch covers both failed input messages and a non-PSD matrix; only the
                    // PSD case adds an error here, since failed inputs already carry their own
                    // messages.
                    if (psd == false)
                    {
                        messages.Add(
                            new ErrorMessage(TMessageErrorCode.MatlabFunctionError,
                                string.Format("Correlation matrix is not positive semi-definite"))
                        );
                        // The PSD failure flag replaces whatever
                        // InitializeParametricOptimizationParameters left in flag.
                        flag = TOptimizationFlag.NotSymmetricOrNotPositiveDefinite;
                    }

                }

            }
            else
            {
                // The stored value is copied into the output of the same group, so the re-stored
                // variable keeps its number and gets a fresh dependant list; the indexer needs an
                // entry under key.
                switch (parameterID)
                {
                    case TScenarioParameterID.TargetPortfolioEndPoint:
                    case TScenarioParameterID.MarginalPortfolioEndPoint:
                    case TScenarioParameterID.lower_risk_endpoint:
                    case TScenarioParameterID.upper_risk_endpoint:
                        endPointPortfolio.CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);
                        break;
                    case TScenarioParameterID.TargetPortfolioReturn:
                    case TScenarioParameterID.AcceptedPortfolioReturn:
                    case TScenarioParameterID.lower_exp_ret_endpoint:
                    case TScenarioParameterID.upper_exp_ret_endpoint:
                        endPointPortfolioReturn.CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);
                        break;
                    case TScenarioParameterID.TargetPortfolioRelativeEndPoint:
                    case TScenarioParameterID.MarginalPortfolioRelativeEndPoint:
                    case TScenarioParameterID.lower_te_endpoint:
                    case TScenarioParameterID.upper_te_endpoint:
                        endPointPortfolioRelativeRisk.CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);
                        break;
                    case TScenarioParameterID.AcceptedMarginalUnderperformanceEndPoint:
                    case TScenarioParameterID.AcceptedMarginalOutperformanceEndPoint:
                    case TScenarioParameterID.lower_te_long_endpoint:
                    case TScenarioParameterID.upper_te_long_endpoint:
                        endPointPortfolioICRelativeRisk.CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);
                        break;
                    default:
                        break;
                }
                
                // Reading the stored flag back means the write after the region leaves LastOptFlag
                // unchanged on this path.
                flag = (TOptimizationFlag)((EnumData)m_Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(sc, TScenarioParameterID.LastOptFlag)]).Value.Value;
            }
            #endregion

            #region Prepare for Return
            // All four outputs are marked derived and given the same name and dependants, although
            // only one of them is stored below.
            endPointPortfolio.DerivedData = true;
            endPointPortfolio.DescriptiveString = parameterID.ToString();
            endPointPortfolio.AddDependant(dependants);

            endPointPortfolioReturn.DerivedData = true;
            endPointPortfolioReturn.DescriptiveString = parameterID.ToString();
            endPointPortfolioReturn.AddDependant(dependants);

            endPointPortfolioRelativeRisk.DerivedData = true;
            endPointPortfolioRelativeRisk.DescriptiveString = parameterID.ToString();
            endPointPortfolioRelativeRisk.AddDependant(dependants);

            endPointPortfolioICRelativeRisk.DerivedData = true;
            endPointPortfolioICRelativeRisk.DescriptiveString = parameterID.ToString();
            endPointPortfolioICRelativeRisk.AddDependant(dependants);

            // The switch picks the output that matches parameterID and adds it as the scenario
            // variable under key.
            switch (parameterID)
            {
                case TScenarioParameterID.TargetPortfolioEndPoint:
                case TScenarioParameterID.MarginalPortfolioEndPoint:
                case TScenarioParameterID.lower_risk_endpoint:
                case TScenarioParameterID.upper_risk_endpoint:
                    m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, endPointPortfolio);
                    break;
                case TScenarioParameterID.TargetPortfolioReturn:
                case TScenarioParameterID.AcceptedPortfolioReturn:
                case TScenarioParameterID.lower_exp_ret_endpoint:
                case TScenarioParameterID.upper_exp_ret_endpoint:
                    m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, endPointPortfolioReturn);
                    break;
                case TScenarioParameterID.TargetPortfolioRelativeEndPoint:
                case TScenarioParameterID.MarginalPortfolioRelativeEndPoint:
                case TScenarioParameterID.lower_te_endpoint:
                case TScenarioParameterID.upper_te_endpoint:
                    m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, endPointPortfolioRelativeRisk);
                    break;
                case TScenarioParameterID.AcceptedMarginalUnderperformanceEndPoint:
                case TScenarioParameterID.AcceptedMarginalOutperformanceEndPoint:
                case TScenarioParameterID.lower_te_long_endpoint:
                case TScenarioParameterID.upper_te_long_endpoint:
                    m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, endPointPortfolioICRelativeRisk);
                    break;    
                default:
                    break;
            }

            ((EnumData)m_Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(sc, TScenarioParameterID.LastOptFlag)]).Value = (int)flag;

            // LastOptFlag has been updated in place just above; the returned message combines
            // every result collected in messages for m.
            return messages.ConstructReturnMessage(m);
            #endregion
        }
        /// <summary>
        /// Finds a track-bar limit as the minimum or maximum of the related end point and one
        /// attribute over all portfolios, and stores it as a derived scenario variable.
        /// </summary>
        private Message CalculateTrackBarEndPoint(Message m, TScenarioParameterID parameterID, bool isMin)
        {
            TScenarioID sc = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();
            ScenarioModel.Key key = new ScenarioModel.Key(sc, parameterID);
            DoubleData trackBarEndPoint = new DoubleData();
            // The track-bar ID is mapped both to its parametric end-point ID and to the portfolio
            // attribute that is scanned.
            TScenarioParameterID epID = Utility.TrackBarEndPointToParametricEndPoint(parameterID);
            TPortfolioAttributeType attType = Utility.TrackBarEndPointToPortfolioAttribute(parameterID);

            // Get EndPoint
            DoubleData endPoint;
            // The end point is the first entry in dependants, so its value takes part in the Min
            // and Max below alongside the portfolio attributes.
            messages.Add(m_Model.ScenarioModel.ScenarioLookup(sc, epID, out endPoint));
            dependants.Add(endPoint);

            // Handle Message and Calculate
            if (m.Action == TMessageAction.Calculate)
            {
                DoubleData portfolioReturn;

                // Each portfolio's attribute is fetched with recalculation and appended, so
                // dependants holds only DoubleData items when the Min and Max run.
                foreach (Portfolio p in m_Model.PortfolioModel.Portfolios.Collection)
                {
                    messages.Add(m_ModelCalculatorUtility.GetDoubleDataPortfolioAttributeWithRecalculation(p.PortfolioID, sc, attType, out portfolioReturn));
                    dependants.Add(portfolioReturn);
                }


                // When any lookup failed, trackBarEndPoint stays without a value but is still
                // stored.
                if (messages.AllSuccessful())
                {
                    if (isMin)
                    {
                        // The minimum is capped at zero: for values 0.03, 0.05 and -0.01 the
                        // result is -0.01, and for 0.03, 0.05 and 0.02 it is 0. Every item needs a
                        // value, or .Value.Value throws.
                        double minValue = dependants.Min(x => (x as DoubleData).Value.Value);
                        trackBarEndPoint.Value = (minValue > 0 ? 0 : minValue);
                    }
                    else
                    {
                        // The maximum works on nullable doubles, so LINQ skips entries without a
                        // value; for 0.03, 0.05 and -0.01 the result is 0.05.
                        trackBarEndPoint.Value = dependants.Max(x => (x as DoubleData).Value);
                    }
                }                
            }
            else
            {
                // On Recalculate the attributes are only registered as dependants, without
                // recalculation, and the previously stored limit is copied from
                // ScenarioVariables[key].
                foreach (Portfolio p in m_Model.PortfolioModel.Portfolios.Collection)
                {
                    dependants.Add(p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sc, attType)]);
                }


                trackBarEndPoint.CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);                
            }

            // Prepare for Return
            trackBarEndPoint.DerivedData = true;
            trackBarEndPoint.DescriptiveString = parameterID.ToString();
            trackBarEndPoint.AddDependant(dependants);
            // The portfolio collection is registered as a dependant as well as the individual
            // attributes collected above.
            trackBarEndPoint.AddDependant(m_Model.PortfolioModel.Portfolios);

            // The limit is stored under the track-bar parameter ID, not under the mapped end-point
            // ID.
            m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, trackBarEndPoint);

            return messages.ConstructReturnMessage(m);
        }
        /// <summary>
        /// Computes a set of efficient-frontier portfolios and writes their weights, returns and
        /// flags into the model portfolios chosen through the graph-to-portfolio map.
        /// </summary>
        private Message CalculateEfficientFrontier(Message m)
        {
            WPAStatusUtility.SetStatusTextTimer("Calculating efficient frontier...");
            TScenarioID sc = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();
            // The start value is passed by ref to the parameter setup, so a setup failure can
            // leave a flag that is later written to LastOptFlag.
            TOptimizationFlag lastOptFlag = TOptimizationFlag.LinearConstraintViolated;

            #region Set up utility parameters
            double[] fundCombinedRET;
            double[] risks;
            double[,] correlationMatrix;    // Correlation matrix  
            double[] aKRET;                      //AdminCosts + ExpenseRatio
            double[] vPSI;                       //VectorPsi
            TFrequency targetFreq;
            double[,] linearConstraints;         //LinearConstraints
            double[,] nonlinearConstraints;
            double[] lowerBounds;                //lowerBounds (initial guess vector)
            double[] upperBounds;                //upperBounds (initial guess vector)
            double[] benchmarkWeights;
            double[] averageAssetWeights;
            Asset[] fundBlockModels;

            // Same setup as the end-point calculation, but with true as the second argument, and
            // with the cost vector named aKRET here.
            messages.Add(m_ModelCalculatorUtility.InitializeParametricOptimizationParameters(
                sc, true, 
                out fundCombinedRET, out risks, out correlationMatrix, out aKRET,
                out linearConstraints, out nonlinearConstraints, out lowerBounds, out upperBounds,
                out vPSI, out targetFreq, out fundBlockModels,
                ref dependants, ref lastOptFlag));

            ObjectModelData[] scenarioLookups;
            // The lookup results come back in request order, so indexes 0, 1 and 2 below must keep
            // matching the order of this array.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sc,
                new TScenarioParameterID[] 
                { 
                    TScenarioParameterID.AccountType,
                    TScenarioParameterID.OptimalPortfolioCount,
                    TScenarioParameterID.BenchmarkWeightColumnChoice
                }, out scenarioLookups));

            EnumData accountType = (EnumData)scenarioLookups[0];
            IntData numberOfEFPortfolios = (IntData)scenarioLookups[1];
            // The BenchmarkWeightColumnChoice lookup is cast to a CollectionData<LongKey, IntData>
            // and used as the map from frontier points to optimal portfolio IDs.
            CollectionData<LongKey, IntData> graphToOptimalPortfolioMap = (CollectionData<LongKey, IntData>)scenarioLookups[2];

            dependants.Add(accountType);
            dependants.Add(numberOfEFPortfolios);
            dependants.Add(graphToOptimalPortfolioMap);
            #endregion

            #region Handle message and Calculate
            TExitFlag[] flagOut;
            // Both weight sets are always fetched; the overload with ref dependants registers them
            // as dependants only for a nonzero account type (benchmark) or account type 4 (average
            // asset weights).
            if (accountType.Value.Value != 0)
                m_ModelCalculatorUtility.GetBenchmarkWeights(fundBlockModels, sc, out benchmarkWeights, ref dependants, false);
            else
                m_ModelCalculatorUtility.GetBenchmarkWeights(fundBlockModels, sc, out benchmarkWeights, false);

            if (accountType.Value.Value == 4)
                m_ModelCalculatorUtility.GetBenchmarkWeights(fundBlockModels, sc, out averageAssetWeights, ref dependants, true);
            else
                m_ModelCalculatorUtility.GetBenchmarkWeights(fundBlockModels, sc, out averageAssetWeights, true);

            if (messages.AllSuccessful())
            {
                double[,] xcalc;
                double[,] fcalc;
                
                // The portfolio count goes in through IntData's int conversion and the account
                // type as a double; xcalc and fcalc return per-portfolio weights and values,
                // flagOut one exit flag per portfolio.
                m_OptimizationCalculator.EfficientFrontier((int)numberOfEFPortfolios, fundCombinedRET, risks, correlationMatrix, fundBlockModels.Length,
                                                           vPSI, benchmarkWeights, averageAssetWeights,
                                                           aKRET, (double)accountType.Value.Value, linearConstraints, nonlinearConstraints, lowerBounds, upperBounds, out xcalc, out fcalc, out flagOut);

                // Portfolios are written only when every frontier point is optimal; one failure
                // means no portfolio is touched.
                if (flagOut.AllOptimal())
                {
                    // Sets Optimal Portfolio IDs according to map
                    IntData[] optimalPortfolioIDs = m_ModelCalculatorUtility.SetUpOptimalPortfolios(sc, numberOfEFPortfolios.Value.Value, graphToOptimalPortfolioMap);

                    // Row i of xcalc and fcalc belongs to the i-th ID returned from
                    // SetUpOptimalPortfolios.
                    for (int i = 0; i < optimalPortfolioIDs.Length; i++)
                    {
                        Portfolio p = m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)optimalPortfolioIDs[i])];

                        // Updating is paused while weights and attributes change and resumed after
                        // the last write, so the portfolio is not refreshed once per asset.
                        p.PauseUpdating();
                        for (int j = 0; j < fundBlockModels.Length; j++)
                        {
                            // Column j is the weight of fundBlockModels[j], matched by
                            // AssetModelID; the portfolio must hold an entry for every such asset.
                            p.PortfolioAssets[new Asset.Key(fundBlockModels[j].AssetModelID)].Weight.Modify(xcalc[i, j]);
                        }

                        // Column 0 of fcalc row i becomes the portfolio's PortfolioReturn
                        // attribute for this scenario.
                        p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sc, TPortfolioAttributeType.PortfolioReturn)]
                            = new DoubleData(fcalc[i, 0]);

                        // The flag is stored as EnumData whose Type names TOptimizationFlag, so
                        // the integer can be read back as that enum.
                        EnumData optFlag = new EnumData
                        {
                            Value = (int)flagOut[i].GetOptimizationFlag(),
                            Type = typeof(TOptimizationFlag)
                        };

                        p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sc, TPortfolioAttributeType.OptimizationFlag)]
                            = optFlag;
                        // Every portfolio written here is marked as a frontier portfolio.
                        p.EfficientFrontierPortfolio = TPortfolioType.EfficientFrontier;
                        p.ResumeUpdating();
                    }

                    // All points optimal means the scenario's last flag becomes OptimalSolution.
                    lastOptFlag = TOptimizationFlag.OptimalSolution;
                }
                else
                {
                    // Check flags
                    StringBuilder errorMessage = new System.Text.StringBuilder();

                    // Each non-optimal point adds one line numbered from 1; if points 2 and 5
                    // fail, both are listed and lastOptFlag ends as point 5's flag.
                    for (int i = 0; i < flagOut.Length; i++)
                    {
                        if (flagOut[i].GetOptimizationFlag() != TOptimizationFlag.OptimalSolution)
                        {
                            errorMessage.AppendFormat(@"The optimal portfolio #{0} returned {1} flag (TExitFlag.{2}).{3}",
                                    i + 1, flagOut[i].GetOptimizationFlag().ToString(), flagOut[i].ToString(), "\n");
                            lastOptFlag = flagOut[i].GetOptimizationFlag();
                        }
                    }

                    // All failures are reported together as a single error message.
                    messages.Add(new ErrorMessage(TMessageErrorCode.MatlabFunctionError, errorMessage.ToString()));
                }
            }
            #endregion

            ((EnumData)m_Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(sc, TScenarioParameterID.LastOptFlag)]).Value = (int)lastOptFlag;

            return messages.ConstructReturnMessage(m);
        }

        //Full Scale Portion
        private Message MessageCalculateFullScale(Message m)
        {
            // Answers FullScale/Calculate and adds a default AccountType the same way as
            // MessageParametricOptimization, with 0 as the fallback.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.FullScale && m.Action == TMessageAction.Calculate)
            {
                if (!m.HasData(TMessageData.AccountType))
                {
                    IntData accountType;

                    returnMessage = m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID),
                                                                        TScenarioParameterID.DefaultAccountType,
                                                                        out accountType);
                    if (!returnMessage.Successful)
                    {
                        accountType = new IntData(0);
                    }

                    m.AddData(TMessageData.AccountType, accountType.Value);
                }

                // CalculateFullScale reads AccountType from the message, so the value added above
                // must be in place before this call.
                returnMessage = CalculateFullScale(m);
            }
            return returnMessage;
        }
        /// <summary>
        /// Runs the full-scale optimization on the adjusted return history and writes the results
        /// into two full-scale portfolios; no scenario variable is stored.
        /// </summary>
        private Message CalculateFullScale(Message m)
        {
            TScenarioID sc = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key pKey = new Portfolio.Key((int)m.GetData(TMessageData.AccountType));
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            #region Set up utility parameters
            ObjectModelData[] scenarioLookups;
            // Five settings come back in request order and are cast by index below;
            // ReturnDataAdjusted must be a MatrixData.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sc,
                new TScenarioParameterID[] 
                { 
                        TScenarioParameterID.UtilityType, 
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.UtilityPeriodicity, 
                        TScenarioParameterID.ActiveReturnEstimationType,
                        TScenarioParameterID.ReturnDataAdjusted
                }, out scenarioLookups));

            EnumData utilityType = (EnumData)scenarioLookups[0];
            EnumData freqFullScale = (EnumData)scenarioLookups[1];
            EnumData targetFrequency = (EnumData)scenarioLookups[2];
            EnumData retEstType = (EnumData)scenarioLookups[3];
            MatrixData adjustedReturns = (MatrixData)scenarioLookups[4];

            double probj_lb = Double.NaN;
            double probj_ul = Double.NaN;

            // Get the utility parameters
            DoubleData gamma1;
            DoubleData gamma2;
            DoubleData theta;
            DoubleData slopeA;
            DoubleData slopeB;

            // Which utility parameters apply depends on the utility type; the helper adds the data
            // it reads to dependants.
            messages.Add(m_ModelCalculatorUtility.GetPortfolioUtilityParameters(sc, (TUtilityType)utilityType.Value.Value,
                out gamma1, out gamma2, out theta, out slopeA, out slopeB, ref dependants));

            // The sorted selected assets fix the fund order used for return estimates,
            // constraints, bounds and the weight write-back.
            Asset[] fundBlockModels = m_Model.AssetModel.SelectedAssets.GetSortedList().ToArray();
            dependants.Add(m_Model.AssetModel.SelectedAssets);

            DoubleData[] fundCombinedRET;
            // Return estimates are produced at the active frequency with the scenario's return
            // estimation type, recalculating them when needed.
            messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(
                            fundBlockModels, sc, (TFrequency)freqFullScale.Value.Value,
                            (TAssetReturnEstimates)retEstType.Value.Value, out fundCombinedRET));

            double[,] linearConstraints;
            // Linear constraints are built from the same return estimates, converted to a plain
            // array.
            messages.Add(m_ModelCalculatorUtility.GetLinearConstraints(sc, fundBlockModels, fundCombinedRET.ToDotNetArray(), out linearConstraints, ref dependants, false));

            double[] lowerBounds;
            double[] upperBounds;
            messages.Add(m_ModelCalculatorUtility.GetMinMaxConstraints(sc, fundBlockModels, out lowerBounds, out upperBounds, ref dependants));
            #endregion

            // doCalc is passed to FullScaleOptimization unchanged, together with a zero vector of
            // fund length.
            int doCalc = 1;
            // The progress form opens only when every input succeeded, and it is closed after the
            // optimization whether or not it succeeded.
            if (messages.AllSuccessful())
            {
                // Full Scale Progress
                WPAFullScaleFeedback.InitializeFormAndAssets(fundBlockModels.Select(a => a.AssetModelDisplayName).ToList());

                double[,] weightsACalc, weightsXCalc;
                double utilityACalc, utilityXCalc, riskAversionCalc;
                // The returned bool alone gates the write-back. On false, nothing is stored and an
                // error message is added.
                bool flag = m_OptimizationCalculator.FullScaleOptimization(
                    (double[,])adjustedReturns.Value, fundBlockModels.Length,
                    fundCombinedRET.ToDotNetArray(), Utility.FrequencyToInt(freqFullScale), (double)gamma1, (double)gamma2,
                    (double)theta, (double)slopeA, (double)slopeB, probj_lb, probj_ul, utilityType.Value.Value, Utility.FrequencyToInt(targetFrequency),
                    linearConstraints, lowerBounds, upperBounds, new double[fundBlockModels.Length], doCalc,
                    out weightsACalc, out utilityACalc, out weightsXCalc, out utilityXCalc, out riskAversionCalc);

                if (flag)
                {
                    // Portfolio A (FullScale type) and X (FullScaleMV type) are fetched for the
                    // selected assets and receive the two weight sets.
                    Portfolio A = m_Model.PortfolioModel.Portfolios.GetFullScalePortfolio(m_Model.AssetModel.SelectedAssets, TPortfolioType.FullScale);
                    Portfolio X = m_Model.PortfolioModel.Portfolios.GetFullScalePortfolio(m_Model.AssetModel.SelectedAssets, TPortfolioType.FullScaleMV);

                    A.PauseUpdating();
                    X.PauseUpdating();

                    // Row 0 of each weight matrix holds one weight per fund, in the sorted asset
                    // order.
                    for (int i = 0; i < fundBlockModels.Length; i++)
                    {
                        A.PortfolioAssets[new Asset.Key(fundBlockModels[i].AssetModelID)].Weight.Modify(weightsACalc[0, i]);
                        X.PortfolioAssets[new Asset.Key(fundBlockModels[i].AssetModelID)].Weight.Modify(weightsXCalc[0, i]);
                    }

                    // Each portfolio's average utility; its return follows from its weights.
                    A.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sc, TPortfolioAttributeType.Utility)]
                        = new DoubleData(utilityACalc);
                    X.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sc, TPortfolioAttributeType.Utility)]
                        = new DoubleData(utilityXCalc);

                    // Updating resumes only after both portfolios have their weights and utility
                    // attributes.
                    A.ResumeUpdating();
                    X.ResumeUpdating();
                }
                else
                {
                    messages.Add(new ErrorMessage(TMessageErrorCode.MatlabFunctionError, "FullScaleOptimization failed."));
                }

                WPAFullScaleFeedback.Close();
            }

            return messages.ConstructReturnMessage(m);
        }

        //Utility Plot
        private Message CalculateUtilityPlot(Message m)
        {
            // Computes a utility function curve from the scenario's utility settings and stores it
            // as a derived matrix variable.
            TScenarioID sc = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();
            MatrixData functionPlotData = new MatrixData();
            ScenarioModel.Key key = new ScenarioModel.Key(sc, TScenarioParameterID.UtilityPlotDataFunction);

            #region Utility Function Plot
            // Set up utility parameters
            ObjectModelData[] scenarioLookups;
            // UtilityType and ActiveFrequency come back in request order as indexes 0 and 1.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sc,
                new TScenarioParameterID[] 
                { 
                    TScenarioParameterID.UtilityType, 
                    TScenarioParameterID.ActiveFrequency
                }, out scenarioLookups));

            EnumData utilityType = (EnumData)scenarioLookups[0];
            EnumData freqFullScale = (EnumData)scenarioLookups[1];

            double probj_lb = Double.NaN;
            double probj_ul = Double.NaN;
            // The curve is requested from -1.0 to 1.0 in steps of 0.01; the NaN bounds are passed
            // through unchanged.
            double probjStart = -1.0;
            double probjEnd = 1.0;
            double probjStep = .01;

            DoubleData gamma1;
            DoubleData gamma2;
            DoubleData theta;
            DoubleData slopeA;
            DoubleData slopeB;

            messages.Add(m_ModelCalculatorUtility.GetPortfolioUtilityParameters(sc, (TUtilityType)utilityType.Value.Value,
                out gamma1, out gamma2, out theta, out slopeA, out slopeB, ref dependants));

            // Unlike the full-scale calculation, this one registers the utility type and frequency
            // themselves as dependants.
            dependants.Add(utilityType);
            dependants.Add(freqFullScale);
            
            // Calculate recomputes the curve; otherwise the stored curve is copied, but only when
            // it holds valid data.
            if (m.Action == TMessageAction.Calculate)
            {
                if (messages.AllSuccessful())
                {
                    // Calculate Utility Plot
                    double[,] functionPlot;
                    bool plotValid = m_OptimizationCalculator.UtilityPlot(probjStart, probjStep, probjEnd, 
                        (double)gamma1, (double)gamma2, (double)theta, (double)slopeA, (double)slopeB, probj_lb, probj_ul, utilityType.Value.Value,
                        out functionPlot);
                    
                    // When UtilityPlot returns false, no error is added and the empty matrix is
                    // still stored.
                    if (plotValid)
                    {
                        functionPlotData.Value = functionPlot;
                        // Dimensions are taken from the returned array so they always match the
                        // stored matrix.
                        functionPlotData.Dimensions = functionPlot.GetDimensions();
                    }
                }
            }
            else if (m_Model.ScenarioModel.ScenarioVariables[key].IsValidData())
            {
                functionPlotData.CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);
            }
            
            #endregion

            #region Set up scenario variable and return
            functionPlotData.DerivedData = true;
            functionPlotData.DescriptiveString = "Utility Function Plot";
            functionPlotData.AddDependant(dependants);
            // The plot is stored under UtilityPlotDataFunction whether it was computed, copied or
            // left empty.
            m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, functionPlotData);

            return messages.ConstructReturnMessage(m);
            #endregion
        }
    }
}
