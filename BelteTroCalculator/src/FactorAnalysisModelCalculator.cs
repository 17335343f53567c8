/*
 * Computes the regression fit statistics of the multiple, single and stepwise families and stores
 * them as derived attributes, either for one portfolio or for every asset a message resolves to.
 * The constructor registers two handlers. Each handler checks the message subject, the action and
 * the attribute type, picks the family, and passes control to a Message* method. That method
 * prepares assets and time series through the shared ModelCalculatorUtility and then calls the
 * matching Calculate* method. The Calculate* method reads ten scenario variables by position. It
 * then either runs the regression on the injected factor analysis calculator or copies the values
 * already stored, and writes all nine attribute keys of the family. Each replaced attribute is
 * paused before the swap, and updating resumes on the new items together at the end. Errors from
 * every step go into one list, and the reply is built from that list.
 */
using System; 
using System.Collections.Generic; 
using System.Linq;

using WPA30MatlabCalculator;

using WPA30Messaging;
using BelteTro;
using BelteTroTypes;
using BelteTroCalculator.ExtensionMethods;
using PortfolioAttributeKey = BelteTro.AttributesCollection<BelteTroTypes.TPortfolioAttributeType>.Key;
using AssetAttributeKey = BelteTro.AttributesCollection<BelteTroTypes.TAssetAttributeType>.Key;

namespace BelteTroCalculator
{
    /// <summary>
    /// Answers portfolio and asset calculation messages for the regression fit statistics (R2, LR2,
    /// observations, RMSE, MAE, their log variants, F statistic and p-value) of the multiple,
    /// single and stepwise regression families. Results are written back as derived attributes
    /// keyed by scenario and attribute type.
    /// </summary>
    public class FactorAnalysisModelCalculator : BaseModelCalculator
    {
        /// <summary>
        /// Source of the portfolios, their attribute collections and the scenario model. Every
        /// portfolio lookup, scenario variable lookup and attribute write in this class goes
        /// through it.
        /// </summary>
        protected BelteTro.Model m_Model; 
        protected ModelCalculator m_ModelCalculator; 
        /// <summary>
        /// Resolves the assets and time series named by a message and supplies portfolio weights.
        /// Both the portfolio and the asset paths call it before any regression is attempted.
        /// </summary>
        protected ModelCalculatorUtility m_ModelCalculatorUtility; 

        /// <summary>
        /// Runs the regressions. The portfolio path calls the ForOneDependentVariable methods,
        /// which return one-dimensional arrays. The asset path calls the other methods, which
        /// return matrices indexed [factor, asset]. A false return from any of them is turned into
        /// an error message.
        /// </summary>
        protected WPA30MatlabCalculator.IFactorAnalysisCalculator m_FactorAnalysisCalculator; 
        protected WPA30MatlabCalculator.IUtilityCalculator m_UtilityCalculator; 
        
        /// <summary>
        /// Both handlers are registered here. Each returns Message.NotHandledMessage for anything
        /// outside its subject, action and attribute set, so other handlers can still take those
        /// messages.
        /// </summary>
        public FactorAnalysisModelCalculator(Model m, ModelCalculator mc, IFactorAnalysisCalculator factorCalc, 
            IUtilityCalculator utilCalc, ModelCalculatorUtility modelUtil)
        {
            m_Model = m; 
            m_ModelCalculator = mc; 
            m_FactorAnalysisCalculator = factorCalc; 
            m_UtilityCalculator = utilCalc; 
            m_ModelCalculatorUtility = modelUtil; 

            // The two handlers filter on different subjects, Portfolio and AssetAttribute, so a
            // given message can pass the filter of at most one of them.
            m_MessageHandlers.Add(MessageCalculatePortfolioAttributes); 
            m_MessageHandlers.Add(MessageCalculateAssetAttributes); 
        }

        /// <summary>
        /// Maps any one requested portfolio statistic to its regression family. A request for one
        /// statistic therefore recomputes and rewrites all statistics of that family.
        /// </summary>
        private Message MessageCalculatePortfolioAttributes(Message m)
        {
            // Starting from NotHandledMessage means any message that fails the subject or action
            // check, or whose attribute type is not in one of the three families, comes back as
            // not handled rather than as an error.
            Message returnMessage = Message.NotHandledMessage; 

            // Only eCalculate and eRecalc are handled. eCalculate runs the regression; eRecalc
            // rebuilds the attributes from the values already stored.
            if(m.Subject == TMessageSubject.Portfolio && 
               (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write))
            {
                // The attribute type is cast straight from the message data. The three case groups
                // cover twenty-seven values in all. Example: eSingleMAE selects
                // TRegressionType.Single, so all nine single attributes are recomputed and
                // rewritten, not only the MAE.
                switch ((TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType))
                {
                    case TPortfolioAttributeType.eMultipleR2:
                    case TPortfolioAttributeType.eMultipleLR2:
                    case TPortfolioAttributeType.eMultipleObservations:
                    case TPortfolioAttributeType.eMultipleRMSE:
                    case TPortfolioAttributeType.eMultipleLogLRMSE:
                    case TPortfolioAttributeType.eMultipleMAE:
                    case TPortfolioAttributeType.eMultipleLogLMAE:
                    case TPortfolioAttributeType.eMultipleFStat:
                    case TPortfolioAttributeType.eMultiplePValue:
                        // Only the family and the original message are passed on. Nothing
                        // downstream reads the requested attribute type again, so it has no
                        // further effect on what is computed.
                        returnMessage = MessageCalculatePortfolioRiskFactors(m, TRegressionType.Multiple); 
                        break;

                    case TPortfolioAttributeType.eSingleR2:
                    case TPortfolioAttributeType.eSingleLR2:
                    case TPortfolioAttributeType.eSingleObservations:
                    case TPortfolioAttributeType.eSingleRMSE:
                    case TPortfolioAttributeType.eSingleLogLRMSE:
                    case TPortfolioAttributeType.eSingleMAE:
                    case TPortfolioAttributeType.eSingleLogLMAE:
                    case TPortfolioAttributeType.eSingleFStat:
                    case TPortfolioAttributeType.eSinglePValue:
                        // The single family regresses on each factor separately. Its RMSE, MAE and
                        // observations are therefore stored per factor further down.
                        returnMessage = MessageCalculatePortfolioRiskFactors(m, TRegressionType.Single); 
                        break; 

                    case TPortfolioAttributeType.eStepwiseR2:
                    case TPortfolioAttributeType.eStepwiseLR2:
                    case TPortfolioAttributeType.eStepwiseObservations:
                    case TPortfolioAttributeType.eStepwiseRMSE:
                    case TPortfolioAttributeType.eStepwiseLogLRMSE:
                    case TPortfolioAttributeType.eStepwiseMAE:
                    case TPortfolioAttributeType.eStepwiseLogLMAE:
                    case TPortfolioAttributeType.eStepwiseFStat:
                    case TPortfolioAttributeType.eStepwisePValue:
                        // The stepwise family is stored like the multiple family, except that its
                        // MAE attribute is set to NaN after a Calculate.
                        returnMessage = MessageCalculatePortfolioRiskFactors(m, TRegressionType.Stepwise); 
                        break; 

                    // Any other portfolio attribute type leaves returnMessage as
                    // NotHandledMessage.
                    default: break;
                }
            }

            return returnMessage; 
        }

        /// <summary>
        /// Asset counterpart of MessageCalculatePortfolioAttributes. A single message covers every
        /// asset returned by PrepareAssetsAndTimeSeries, not one asset.
        /// </summary>
        private Message MessageCalculateAssetAttributes(Message m)
        {
            // This value is kept for messages that fail either the subject and action check or the
            // attribute type switch.
            Message returnMessage = Message.NotHandledMessage; 

            // The action filter is the same as in the portfolio handler. Calculate leads to a
            // fresh regression, and Write leads to the branch that copies values already stored on
            // each asset.
            if(m.Subject == TMessageSubject.AssetAttribute && 
               (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write))
            {
                // The asset attribute enum is mapped family by family, in the same way as the
                // portfolio enum. The asset attribute type is read from its own message data
                // field, AssetAttributeType.
                switch ((TAssetAttributeType)m.GetData(TMessageData.AssetAttributeType))
                {
                    case TAssetAttributeType.eMultipleR2:
                    case TAssetAttributeType.eMultipleLR2:
                    case TAssetAttributeType.eMultipleObservations:
                    case TAssetAttributeType.eMultipleRMSE:
                    case TAssetAttributeType.eMultipleLogLRMSE:
                    case TAssetAttributeType.eMultipleMAE:
                    case TAssetAttributeType.eMultipleLogLMAE:
                    case TAssetAttributeType.eMultipleFStat:
                    case TAssetAttributeType.eMultiplePValue:
                        // As in the portfolio handler, one requested statistic brings about the
                        // recomputation of all nine statistics of its family, here for every
                        // prepared asset.
                        returnMessage = MessageCalculateAssetRiskFactors(m, TRegressionType.Multiple); 
                        break;

                    case TAssetAttributeType.eSingleR2:
                    case TAssetAttributeType.eSingleLR2:
                    case TAssetAttributeType.eSingleObservations:
                    case TAssetAttributeType.eSingleRMSE:
                    case TAssetAttributeType.eSingleLogLRMSE:
                    case TAssetAttributeType.eSingleMAE:
                    case TAssetAttributeType.eSingleLogLMAE:
                    case TAssetAttributeType.eSingleFStat:
                    case TAssetAttributeType.eSinglePValue:
                        returnMessage = MessageCalculateAssetRiskFactors(m, TRegressionType.Single); 
                        break; 

                    case TAssetAttributeType.eStepwiseR2:
                    case TAssetAttributeType.eStepwiseLR2:
                    case TAssetAttributeType.eStepwiseObservations:
                    case TAssetAttributeType.eStepwiseRMSE:
                    case TAssetAttributeType.eStepwiseLogLRMSE:
                    case TAssetAttributeType.eStepwiseMAE:
                    case TAssetAttributeType.eStepwiseLogLMAE:
                    case TAssetAttributeType.eStepwiseFStat:
                    case TAssetAttributeType.eStepwisePValue:
                        returnMessage = MessageCalculateAssetRiskFactors(m, TRegressionType.Stepwise); 
                        break; 

                    // Unmatched asset attribute types return NotHandledMessage, which leaves the
                    // message open to other handlers.
                    default: break;
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Fails with a processing error before any work when the portfolio ID is unknown. When
        /// asset or time-series preparation fails, that failure message is returned unchanged.
        /// </summary>
        private Message MessageCalculatePortfolioRiskFactors(Message m, TRegressionType regressionType)
        {
            // This initial value is overwritten on every path below. The method therefore returns
            // one of three results: the preparation failure, the calculation reply, or the error
            // for an unknown portfolio.
            Message returnMessage = Message.NotHandledMessage; 

            // The casts assume that the message carries a scenario ID of type TScenarioID and an
            // integer portfolio ID. The integer is wrapped in a Portfolio.Key for the dictionary
            // lookup.
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID); 
            Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID)); 

            // The existence check comes first. Without it, CalculatePortfolioRiskFactors would
            // reach the portfolio indexer with an unknown key, because it looks the portfolio up
            // by key several times without checking.
            if(m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(pID))
            {
                Portfolio p = m_Model.PortfolioModel.Portfolios[pID];

                Asset[] assets; 
                TimeSeries[] timeSeries; 
                // Preparation reports its outcome through the returned message and fills both
                // arrays through out parameters. The assets array is used later to look up the
                // portfolio weights.
                returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries); 

                // Only a successful preparation leads to the calculation. A failed preparation
                // message is returned as it is, so the caller sees the utility's own error.
                if(returnMessage.Successful)
                    returnMessage = this.CalculatePortfolioRiskFactors(sID, pID, assets, timeSeries, regressionType, m); 
            }
            else
                returnMessage = new ErrorMessage(TMessageErrorCode.eProcessingError,
                    "No portfolio with ID '" + pID + "' exists"); 

            // Example: an unknown ID 42 returns the processing error "No portfolio with ID '42'
            // exists" without touching any attributes.
            return returnMessage;
        }

        /// <summary>
        /// Computes, or reloads on eRecalc, one regression family for one portfolio and stores
        /// every statistic as a derived attribute. The attributes are rewritten even when a step
        /// fails. In that case they hold freshly constructed, unfilled data objects, and the errors
        /// are reported through the returned message.
        /// </summary>
        private Message CalculatePortfolioRiskFactors(TScenarioID sID, Portfolio.Key pID, 
                                                        Asset[] assets, TimeSeries[] timeSeries, 
                                                        TRegressionType regressionType, Message m) 
        {
            // The status text uses the family name in lower case plus the portfolio display name,
            // for example "Performing stepwise regression portfolio factor analysis (name)...".
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(String.Format("Performing {0} regression portfolio factor analysis ({1})...", 
                                                                 regressionType.ToString().ToLower(), 
                                                                 m_Model.PortfolioModel.Portfolios[pID].DisplayName)); 

            // The ten scenario variables and the portfolio are collected here. Each result item
            // later receives this whole list through AddDependant.
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            // Every step appends its message here instead of returning early. Later steps test
            // AllSuccessful on the list, and the final reply is built from it.
            List<Message> callMessages = new List<Message>(); 
            
            // The per-factor collections are keyed by risk factor name. The scalar DoubleData
            // items hold one whole-model value. The single family stores RMSE, MAE and
            // observations per factor instead of as scalars.
            CollectionData<StringKey, DoubleData> rsquaredData = new CollectionData<StringKey, DoubleData>(); 
            CollectionData<StringKey, DoubleData> lrsquaredData = new CollectionData<StringKey, DoubleData>(); 
            CollectionData<StringKey, DoubleData> logLRmseData = new CollectionData<StringKey, DoubleData>(); 

            // rmse and observations are scalars that only the multiple and stepwise families fill
            // on a Calculate. The single family uses the per-factor collections declared below.
            DoubleData rmse = new DoubleData();
            DoubleData observations = new DoubleData();

            CollectionData<StringKey, DoubleData> singleRmseData = new CollectionData<StringKey, DoubleData>(); 
            CollectionData<StringKey, DoubleData> singleMaeData = new CollectionData<StringKey, DoubleData>(); 
            CollectionData<StringKey, DoubleData> singleObservationsData = new CollectionData<StringKey, DoubleData>(); 

            // mae is filled for multiple, or set to NaN for stepwise. logLMae is written back for
            // every family, but on a Calculate only the multiple and stepwise branches assign its
            // value.
            DoubleData mae = new DoubleData();
            DoubleData logLMae = new DoubleData();

            // One F statistic per factor, keyed by factor name, for all three families.
            CollectionData<StringKey, DoubleData> fstatData = new CollectionData<StringKey, DoubleData>(); 
            
            // The p-value is a scalar. On a Calculate it is assigned only for multiple and
            // stepwise. For single, a fresh DoubleData with no assigned value is written back.
            DoubleData pvalue = new DoubleData();

            // The keys start out as the multiple family. The switch below replaces them only for
            // stepwise and single, so eMultiple and any other value keep the multiple keys.
            PortfolioAttributeKey multipleR2Key = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleR2);
            PortfolioAttributeKey multipleLR2Key = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleLR2);
            PortfolioAttributeKey multipleRMSEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleRMSE);
            PortfolioAttributeKey multipleObservationsKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleObservations);
            PortfolioAttributeKey multipleLogLRMSEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleLogLRMSE);
            PortfolioAttributeKey multipleMAEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleMAE);
            PortfolioAttributeKey multipleLogLMAEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleLogLMAE);
            PortfolioAttributeKey multipleFStatKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultipleFStat);
            PortfolioAttributeKey multiplePValueKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eMultiplePValue);
            
            // The variables keep the multiple prefix for every family, and only their attribute
            // types change. Example: for Stepwise, multipleR2Key becomes (sID, eStepwiseR2), so
            // every read and write below targets the stepwise attributes.
            switch (regressionType)
            {
                case TRegressionType.Stepwise:
                    multipleR2Key = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseR2);
                    multipleLR2Key = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseLR2);
                    multipleRMSEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseRMSE);
                    multipleObservationsKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseObservations);
                    multipleLogLRMSEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseLogLRMSE);
                    multipleMAEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseMAE);
                    multipleLogLMAEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseLogLMAE);
                    multipleFStatKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwiseFStat);
                    multiplePValueKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eStepwisePValue);
                    break;

                case TRegressionType.Single: 
                    multipleR2Key = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleR2);
                    multipleLR2Key = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleLR2);
                    multipleRMSEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleRMSE);
                    multipleObservationsKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleObservations);
                    multipleLogLRMSEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleLogLRMSE);
                    multipleMAEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleMAE);
                    multipleLogLMAEKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleLogLMAE);
                    multipleFStatKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSingleFStat);
                    multiplePValueKey = new PortfolioAttributeKey(sID, TPortfolioAttributeType.eSinglePValue);
                    break; 

                default: break; 
            }

            #region Message to Variable
            // Filled through the out parameter of the lookup below. It has one element per
            // requested parameter ID, in request order.
            ObjectModelData[] scenarioVariables; 
            // The parameter order in this array is the contract for the positional casts below.
            // Reordering or inserting an ID here shifts every scenarioVariables index.
            callMessages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, 
                    new TScenarioParameterID[] { TScenarioParameterID.StartDate,
                                                 TScenarioParameterID.EndDate,
                                                 TScenarioParameterID.eRiskFreeAsset,
                                                 TScenarioParameterID.eModelStatisticsType,
                                                 TScenarioParameterID.ActiveFrequency,
                                                 TScenarioParameterID.FactorAnalysisSourceFactors,
                                                 TScenarioParameterID.ReturnDataAdjusted,
                                                 TScenarioParameterID.ReturnDataAdjustedDates,
                                                 TScenarioParameterID.ReturnDataAdjustedFactor,
                                                 TScenarioParameterID.ReturnDataAdjustedDatesFactor},
                out scenarioVariables));
            
            // The positional casts run right after the lookup, before its message is checked. An
            // element of another type throws InvalidCastException here, even if the lookup itself
            // reported an error.
            DateData beginDate = (DateData)scenarioVariables[0]; 
            DateData endDate = (DateData)scenarioVariables[1]; 
            StringData riskFreeAsset = (StringData)scenarioVariables[2]; 
            // The eModelStatisticsType variable is read as BoolData. On this path it is only added
            // to the dependants.
            BoolData isArithmeticReturns = (BoolData)scenarioVariables[3]; 
            EnumData frequency = (EnumData)scenarioVariables[4]; 
            // riskFactors drives the conversion loop below. Its Count sets how many per-factor
            // entries are read and which index holds the model-level log-MAE and p-value.
            CollectionData<LongKey, StringData> riskFactors = (CollectionData<LongKey, StringData>)scenarioVariables[5]; 
            MatrixData bmResponse = (MatrixData)scenarioVariables[6]; 
            MatrixData bmDates = (MatrixData)scenarioVariables[7]; 
            // The variables named Monthly are read from the ReturnDataAdjustedFactor and
            // ReturnDataAdjustedDatesFactor parameters. They become yP and ytP for the calculator.
            MatrixData bmResponseMonthly = (MatrixData)scenarioVariables[8]; 
            MatrixData bmDatesMonthly = (MatrixData)scenarioVariables[9]; 

            // Every scenario input is recorded as a dependency of each result, so a change to any
            // of them, even one not passed to the calculator, such as the dates or the risk-free
            // asset, invalidates the stored statistics.
            dependants.Add(beginDate); dependants.Add(endDate); dependants.Add(riskFreeAsset); 
            dependants.Add(isArithmeticReturns); dependants.Add(frequency); dependants.Add(riskFactors); 
            dependants.Add(bmResponse); dependants.Add(bmDates); dependants.Add(bmResponseMonthly); 
            dependants.Add(bmDatesMonthly); 
            #endregion
            
            // The key was checked by the caller, so this indexer lookup finds the portfolio.
            Portfolio p = m_Model.PortfolioModel.Portfolios[pID]; 
            // The portfolio itself is a dependency too, so portfolio changes also invalidate the
            // results.
            dependants.Add(p); 

            // The handler only lets Calculate and Write through. Any action other than Calculate,
            // which here is Write, takes the reload branch instead of running a regression.
            if(m.Action == TMessageAction.Calculate)
            {
                // On a fresh calculation the old attributes drop their dependency links first.
                // Otherwise the AddDependant calls below would accumulate links from earlier runs.
                if(p.Attributes.Contains(multipleR2Key))
                    p.Attributes[multipleR2Key].RemoveAllDependants(); 
                
                if(p.Attributes.Contains(multipleLR2Key))
                    p.Attributes[multipleLR2Key].RemoveAllDependants(); 

                if(p.Attributes.Contains(multipleRMSEKey))
                    p.Attributes[multipleRMSEKey].RemoveAllDependants(); 

                if(p.Attributes.Contains(multipleObservationsKey))
                    p.Attributes[multipleObservationsKey].RemoveAllDependants(); 

                if(p.Attributes.Contains(multipleLogLRMSEKey))
                    p.Attributes[multipleLogLRMSEKey].RemoveAllDependants(); 

                if(p.Attributes.Contains(multipleMAEKey))
                    p.Attributes[multipleMAEKey].RemoveAllDependants(); 

                if(p.Attributes.Contains(multipleLogLMAEKey))
                    p.Attributes[multipleLogLMAEKey].RemoveAllDependants(); 

                if(p.Attributes.Contains(multipleFStatKey))
                    p.Attributes[multipleFStatKey].RemoveAllDependants(); 

                if(p.Attributes.Contains(multiplePValueKey))
                    p.Attributes[multiplePValueKey].RemoveAllDependants(); 

                // An empty risk factor selection is recorded as an error rather than returned at
                // once. AllSuccessful then blocks the regression, but the attribute rewrite below
                // still runs.
                if(riskFactors.Collection.Count < 1)
                    callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                        "There are no risk factors selected")); 

                #region Get Portfolio Weights
                double[] weights; 
                // The portfolio weights are passed to the calculator, so the portfolio regression
                // runs on the weighted combination of assets. A failure here also blocks the
                // regression through AllSuccessful.
                callMessages.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out weights)); 
                #endregion

                // The benchmark response and date matrices come from the scenario in two sets: one
                // at the chosen frequency and one with the Monthly suffix. The calculator receives
                // both, together with the integer frequency.
                double[,] y = (double[,])bmResponse.Value; 
                // These casts run before the AllSuccessful check, so they execute even when an
                // earlier step failed. A null Value casts to null, while a Value of another type
                // throws InvalidCastException.
                DateTime[] yt = (DateTime[])bmDates.Value; 
                double[,] yP = (double[,])bmResponseMonthly.Value; 
                DateTime[] ytP = (DateTime[])bmDatesMonthly.Value; 

                // Runs only if the scenario lookup, the risk factor check and the weight lookup
                // all succeeded.
                if(callMessages.AllSuccessful())
                {
                    // All outputs start as null and are assigned by the calculator's out
                    // parameters. They are read only after the second AllSuccessful check, which
                    // means the calculator returned true.
                    double[] rsquared = null; 
                    double[] lrsquared = null; 
                    double[] rmseValues = null;
                    double[] observationValues = null; 
                    double[] logLRmseValues = null; 
                    double[] maeValues = null; 
                    double[] fstat = null; 

                    // All three branches pass the same inputs and outputs in the same order. They
                    // differ only in the calculator method called. The frequency enum is converted
                    // to an integer through BelteTro.Utility.FrequencyToInt.
                    switch(regressionType)
                    {
                        case TRegressionType.Multiple: 
                            // A true result from the calculator appends a success message. A false
                            // result appends an error, so the second AllSuccessful check below
                            // fails and the output arrays are not read.
                            if(m_FactorAnalysisCalculator.MultipleRegressionFactorAnalysisForOneDependentVariable(yt, 
                               y, ytP, yP, BelteTro.Utility.FrequencyToInt(frequency), 
                               out rsquared, out lrsquared, out rmseValues, out maeValues, out observationValues, 
                               out logLRmseValues, out fstat, weights) == true)
                                callMessages.Add(Message.SuccessMessage); 
                            else
                                callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                                    "Regression factor analysis was unsuccessful")); 
                            break;

                        case TRegressionType.Stepwise: 
                            // The stepwise call has the same signature as the multiple call. It
                            // also receives the portfolio weights, so the stepwise fit also runs
                            // on the weighted portfolio.
                            if(m_FactorAnalysisCalculator.StepwiseMultipleRegressionFactorAnalysisForOneDependentVariable(yt, 
                               y, ytP, yP, BelteTro.Utility.FrequencyToInt(frequency), 
                               out rsquared, out lrsquared, out rmseValues, out maeValues, out observationValues, 
                               out logLRmseValues, out fstat, weights) == true)
                                callMessages.Add(Message.SuccessMessage); 
                            else
                                callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                                    "Regression factor analysis was unsuccessful")); 
                            break;

                        case TRegressionType.Single: 
                            // For the single family, the RMSE, MAE and observation arrays are read
                            // per factor at the same index i as the other arrays. Each must
                            // therefore have at least Count entries.
                            if(m_FactorAnalysisCalculator.SingleRegressionFactorAnalysisForOneDependentVariable(yt, 
                               y, ytP, yP, BelteTro.Utility.FrequencyToInt(frequency), 
                               out rsquared, out lrsquared, out rmseValues, out maeValues, out observationValues, 
                               out logLRmseValues, out fstat, weights) == true)
                                callMessages.Add(Message.SuccessMessage); 
                            else
                                callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                                    "Regression factor analysis was unsuccessful")); 
                            break;

                        default: break; 
                    }

                    // The result arrays are read by risk factor position i. Each must have at
                    // least one entry per selected factor, in the same order as riskFactors.
                    if(callMessages.AllSuccessful())
                    {
                        #region Convert variable to messages
                        // Example: with factors A and B, rsquared[0] is stored under key A and
                        // rsquared[1] under key B.
                        for(int i = 0; i < riskFactors.Collection.Count; i++)
                        {
                            // Each array element is wrapped in a new DoubleData. Since double is a
                            // value type, the stored items hold copies of the numbers rather than
                            // references into the calculator arrays.
                            rsquaredData.Add(new StringKey(riskFactors[i].Value), new DoubleData(rsquared[i]), false);
                            // The LR2 values follow the same factor order as R2. Position i in
                            // every array must refer to the factor at riskFactors[i].
                            lrsquaredData.Add(new StringKey(riskFactors[i].Value), new DoubleData(lrsquared[i]), false);
                            logLRmseData.Add(new StringKey(riskFactors[i].Value), new DoubleData(logLRmseValues[i]), false);
                            // fstat supplies one F statistic per factor here. For multiple and
                            // stepwise, its element at index Count is later read as the p-value.
                            fstatData.Add(new StringKey(riskFactors[i].Value), new DoubleData(fstat[i]), false);

                            // Only the single family keeps RMSE, MAE and observations per factor,
                            // because each factor has its own one-variable fit.
                            if (regressionType == TRegressionType.Single)
                            {
                                // These three collections are filled only on the single path. For
                                // the other families they stay empty and are not written back.
                                singleRmseData.Add(new StringKey(riskFactors[i].Value), new DoubleData(rmseValues[i]), false);
                                singleMaeData.Add(new StringKey(riskFactors[i].Value), new DoubleData(maeValues[i]), false);
                                singleObservationsData.Add(new StringKey(riskFactors[i].Value), new DoubleData(observationValues[i]), false);
                            }
                        }

                        // For multiple and stepwise, RMSE, observations and MAE are whole-model
                        // values taken from element 0. The log-MAE and p-value are taken from the
                        // element just past the per-factor entries. So logLRmseValues and fstat
                        // need Count + 1 entries. Example: with 3 factors, indexes 0 to 2 are per
                        // factor and index 3 is the model value.
                        if (regressionType != TRegressionType.Single)
                        {
                            // rmseValues, observationValues and maeValues are read only at index 0
                            // on this path. One element each is enough for multiple and stepwise.
                            rmse.Value = rmseValues[0];
                            observations.Value = observationValues[0];

                            // No separate output arrays carry the log-MAE and p-value. They are
                            // read from the element at index Count of the LogLRMSE and F statistic
                            // arrays. Example: with 2 factors, logLMae comes from
                            // logLRmseValues[2] and pvalue from fstat[2].
                            logLMae.Value = logLRmseValues[riskFactors.Collection.Count];
                            pvalue.Value = fstat[riskFactors.Collection.Count];

                            // The stepwise family stores NaN for MAE instead of reading maeValues.
                            if (regressionType == TRegressionType.Stepwise)
                                mae.Value = Double.NaN;
                            else
                                mae.Value = maeValues[0];
                        }
                        #endregion
                    }
                }
            }
            else
            {
                #region Move data into data items
                // Recalc path: the stored attributes are indexed without a Contains check, so this
                // branch expects all of the family's attributes to exist already. Typically they
                // come from an earlier eCalculate. Invalid stored data is skipped, which leaves
                // the new item empty.
                if(p.Attributes[multipleR2Key].IsValidData())
                    rsquaredData.CopyValue(p.Attributes[multipleR2Key]); 

                // Each statistic is copied on its own. Where one stored item is invalid and
                // another is valid, only the valid one carries its old value into the rewrite.
                if(p.Attributes[multipleLR2Key].IsValidData())
                    lrsquaredData.CopyValue(p.Attributes[multipleLR2Key]); 

                if(p.Attributes[multipleLogLRMSEKey].IsValidData())
                    logLRmseData.CopyValue(p.Attributes[multipleLogLRMSEKey]); 

                // logLMae is copied for every family. On a Write, the single family can therefore
                // keep a stored log-MAE value, while a Calculate leaves it unassigned.
                if(p.Attributes[multipleLogLMAEKey].IsValidData())
                    logLMae.CopyValue(p.Attributes[multipleLogLMAEKey]); 

                if(p.Attributes[multipleFStatKey].IsValidData())
                    fstatData.CopyValue(p.Attributes[multipleFStatKey]); 

                // The p-value is copied the same way for all families, into a scalar DoubleData.
                if(p.Attributes[multiplePValueKey].IsValidData())
                    pvalue.CopyValue(p.Attributes[multiplePValueKey]); 

                // The single family reads RMSE, MAE and observations into per-factor collections,
                // and the other families into scalars. This matches how each family is written
                // below.
                if (regressionType == TRegressionType.Single)
                {
                    // On the single path, these three keys hold per-factor collections from a
                    // previous single write. Their values are copied into collection items rather
                    // than into scalars.
                    if(p.Attributes[multipleRMSEKey].IsValidData())
                        singleRmseData.CopyValue(p.Attributes[multipleRMSEKey]); 

                    if(p.Attributes[multipleMAEKey].IsValidData())
                        singleMaeData.CopyValue(p.Attributes[multipleMAEKey]); 

                    if(p.Attributes[multipleObservationsKey].IsValidData())
                        singleObservationsData.CopyValue(p.Attributes[multipleObservationsKey]); 
                }
                else
                {
                    // For multiple and stepwise, the stored scalars are copied into DoubleData
                    // items. Example: after an earlier stepwise Calculate, the stored MAE of NaN
                    // is carried over unchanged.
                    if(p.Attributes[multipleRMSEKey].IsValidData())
                        rmse.CopyValue(p.Attributes[multipleRMSEKey]); 

                    if(p.Attributes[multipleMAEKey].IsValidData())
                        mae.CopyValue(p.Attributes[multipleMAEKey]); 

                    if(p.Attributes[multipleObservationsKey].IsValidData())
                        observations.CopyValue(p.Attributes[multipleObservationsKey]); 
                }
                #endregion
            }

            // datas collects the attributes as they stand after replacement, so that updating
            // resumes on the new objects.
            List<ObjectModelData> datas = new List<ObjectModelData>(); 

            #region Set data items
            // The same pattern applies to every statistic. Mark the item as derived. Give it a
            // readable description. Attach the scenario and portfolio dependencies. Pause the
            // attribute currently stored. Replace it with the new item.
            rsquaredData.DerivedData = true; 
            // The description uses the enum name of the key's attribute type. Example: a stepwise
            // run for portfolio 7 gives "eStepwiseR2 for 'name' (id:7).".
            rsquaredData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleR2Key.m_AttributeType.ToString(), 
                                                                p.DisplayName, p.PortfolioID);
            // Every result item receives the same dependants list, so any change to a scenario
            // input or to the portfolio reaches all nine statistics.
            rsquaredData.AddDependant(dependants); 
            // The existing attribute is read before the assignment. This indexer call therefore
            // also expects the key to be present.
            p.Attributes[multipleR2Key].PauseUpdating(); 
            // The indexer swaps in the new object. The old object that was paused above is not
            // resumed, because the resume loop at the end runs only over the new items in datas.
            p.Attributes[multipleR2Key] = rsquaredData; 
            // Reading back through the indexer puts into datas the object now stored under the
            // key, which is the new item just assigned.
            datas.Add(p.Attributes[multipleR2Key]); 

            lrsquaredData.DerivedData = true; 
            lrsquaredData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleLR2Key.m_AttributeType.ToString(), 
                                                                p.DisplayName, p.PortfolioID);
            // LR2 follows the same derived, description, dependants, pause and replace order as
            // R2. The pause call here also reads the existing attribute through the indexer.
            lrsquaredData.AddDependant(dependants); 
            p.Attributes[multipleLR2Key].PauseUpdating(); 
            p.Attributes[multipleLR2Key] = lrsquaredData; 
            datas.Add(p.Attributes[multipleLR2Key]); 

            logLRmseData.DerivedData = true; 
            logLRmseData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleLogLRMSEKey.m_AttributeType.ToString(), 
                                                                p.DisplayName, p.PortfolioID);
            // The LogLRMSE collection is written for every family, keyed by factor name.
            logLRmseData.AddDependant(dependants); 
            p.Attributes[multipleLogLRMSEKey].PauseUpdating(); 
            p.Attributes[multipleLogLRMSEKey] = logLRmseData; 
            datas.Add(p.Attributes[multipleLogLRMSEKey]); 

            // logLMae is written for every family. Only the single family on a Calculate stores it
            // with no value assigned.
            logLMae.DerivedData = true; 
            logLMae.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleLogLMAEKey.m_AttributeType.ToString(), 
                                                                p.DisplayName, p.PortfolioID);
            logLMae.AddDependant(dependants); 
            p.Attributes[multipleLogLMAEKey].PauseUpdating(); 
            p.Attributes[multipleLogLMAEKey] = logLMae; 
            datas.Add(p.Attributes[multipleLogLMAEKey]); 

            // The F statistic collection is per factor for every family, so it is written outside
            // the family check.
            fstatData.DerivedData = true; 
            fstatData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleFStatKey.m_AttributeType.ToString(), 
                                                                p.DisplayName, p.PortfolioID);
            fstatData.AddDependant(dependants); 
            p.Attributes[multipleFStatKey].PauseUpdating(); 
            p.Attributes[multipleFStatKey] = fstatData; 
            datas.Add(p.Attributes[multipleFStatKey]); 

            // The p-value is written for every family. For single on a Calculate, the stored item
            // is the freshly constructed DoubleData.
            pvalue.DerivedData = true; 
            pvalue.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multiplePValueKey.m_AttributeType.ToString(), 
                                                                p.DisplayName, p.PortfolioID);
            pvalue.AddDependant(dependants); 
            p.Attributes[multiplePValueKey].PauseUpdating(); 
            p.Attributes[multiplePValueKey] = pvalue; 
            datas.Add(p.Attributes[multiplePValueKey]); 

            // The single family writes its per-factor collections to the RMSE, MAE and
            // observations keys. Multiple and stepwise write scalars to the same keys under their
            // own family's attribute types.
            if (regressionType == TRegressionType.Single)
            {
                // The single family writes collections under the eSingleRMSE, eSingleMAE and
                // eSingleObservations keys. Reloading them later reads collections back, which
                // matches the single branch of the recalc code.
                singleRmseData.DerivedData = true;
                singleRmseData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                    multipleRMSEKey.m_AttributeType.ToString(),
                                                                    p.DisplayName, p.PortfolioID);
                singleRmseData.AddDependant(dependants);
                p.Attributes[multipleRMSEKey].PauseUpdating();
                p.Attributes[multipleRMSEKey] = singleRmseData;
                datas.Add(p.Attributes[multipleRMSEKey]);

                // The per-factor MAE collection replaces the stored single MAE attribute in the
                // same pause and replace order.
                singleMaeData.DerivedData = true;
                singleMaeData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                    multipleMAEKey.m_AttributeType.ToString(),
                                                                    p.DisplayName, p.PortfolioID);
                singleMaeData.AddDependant(dependants);
                p.Attributes[multipleMAEKey].PauseUpdating();
                p.Attributes[multipleMAEKey] = singleMaeData;
                datas.Add(p.Attributes[multipleMAEKey]);

                // Observation counts are stored per factor as DoubleData values inside the
                // collection.
                singleObservationsData.DerivedData = true;
                singleObservationsData.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                    multipleObservationsKey.m_AttributeType.ToString(),
                                                                    p.DisplayName, p.PortfolioID);
                singleObservationsData.AddDependant(dependants);
                p.Attributes[multipleObservationsKey].PauseUpdating();
                p.Attributes[multipleObservationsKey] = singleObservationsData;
                datas.Add(p.Attributes[multipleObservationsKey]);
            }
            else
            {
                // Multiple and stepwise store RMSE as one scalar per portfolio. The recalc branch
                // reads it back into a scalar for those two families.
                rmse.DerivedData = true;
                rmse.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                    multipleRMSEKey.m_AttributeType.ToString(),
                                                                    p.DisplayName, p.PortfolioID);
                rmse.AddDependant(dependants);
                p.Attributes[multipleRMSEKey].PauseUpdating();
                p.Attributes[multipleRMSEKey] = rmse;
                datas.Add(p.Attributes[multipleRMSEKey]);

                // For stepwise this item holds NaN after a Calculate. After a Write it holds
                // whatever value was copied from the stored attribute.
                mae.DerivedData = true;
                mae.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                    multipleMAEKey.m_AttributeType.ToString(),
                                                                    p.DisplayName, p.PortfolioID);
                mae.AddDependant(dependants);
                p.Attributes[multipleMAEKey].PauseUpdating();
                p.Attributes[multipleMAEKey] = mae;
                datas.Add(p.Attributes[multipleMAEKey]);

                // The observation count is stored as a DoubleData scalar and taken from
                // observationValues[0] on a Calculate.
                observations.DerivedData = true;
                observations.DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                    multipleObservationsKey.m_AttributeType.ToString(),
                                                                    p.DisplayName, p.PortfolioID);
                observations.AddDependant(dependants);
                p.Attributes[multipleObservationsKey].PauseUpdating();
                p.Attributes[multipleObservationsKey] = observations;
                datas.Add(p.Attributes[multipleObservationsKey]);
            }

            // Updating resumes only after every attribute of the family has been replaced.
            // Dependants are therefore never notified while some statistics are new and others
            // still old.
            foreach(ObjectModelData data in datas)
                data.ResumeUpdating(); 
            #endregion

            // Builds the reply from all collected call messages, so any failure recorded above
            // shows up here.
            return callMessages.ConstructReturnMessage(m);
        }

        /// <summary>
        /// Preparation failure is replaced by a generic processing error rather than passed
        /// through, unlike in the portfolio path.
        /// </summary>
        private Message MessageCalculateAssetRiskFactors(Message m, TRegressionType regressionType)
        {
            // This value is replaced on both branches, so it is never what the method returns.
            Message returnMessage = Message.NotHandledMessage; 
            // The scenario ID is cast from the message data. No portfolio ID is read on the asset
            // path.
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID); 

            Asset[] assets; 
            TimeSeries[] timeSeries; 
            // Preparation decides which assets are processed. Every asset it returns has its
            // family attributes rewritten, and an empty array leads to no attribute writes at all.
            returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries); 
            
            // On failure the preparation message is discarded and replaced by a generic processing
            // error. The caller therefore does not see the utility's own error text.
            if(returnMessage.Successful)
                returnMessage = this.CalculateAssetRiskFactors(sID, assets, timeSeries, regressionType, m); 
            else
                returnMessage = new ErrorMessage(TMessageErrorCode.eProcessingError, "Unsuccesful at retrieving assets and time series"); 

            return returnMessage; 
        }

        /// <summary>
        /// Asset version of CalculatePortfolioRiskFactors. It handles all assets at once. The
        /// calculator returns matrices indexed [factor, asset], and no weights are passed.
        /// </summary>
        private Message CalculateAssetRiskFactors(TScenarioID sID, Asset[] assets, TimeSeries[] timeSeries, 
                                                    TRegressionType regressionType, Message m)
        {
            // The status text names only the family and no asset. Example: "Performing single
            // regression asset factor analysis...".
            WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer(String.Format("Performing {0} regression asset factor analysis...", regressionType.ToString().ToLower())); 
            
            // The scenario variables are collected here. They become the dependants of every
            // asset's result items.
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            // As on the portfolio path, each step appends its message here. The single reply at
            // the end covers all assets.
            List<Message> callMessages = new List<Message>(); 
            
            // There is one data item per asset for each statistic. The index matches the position
            // in assets, and the loops below rely on that.
            List<CollectionData<StringKey, DoubleData>> rsquaredData = new List<CollectionData<StringKey, DoubleData>>();
            List<CollectionData<StringKey, DoubleData>> lrsquaredData = new List<CollectionData<StringKey, DoubleData>>();
            List<CollectionData<StringKey, DoubleData>> logLRmseData = new List<CollectionData<StringKey, DoubleData>>();

            List<CollectionData<StringKey, DoubleData>> singleRmseData = new List<CollectionData<StringKey, DoubleData>>();
            List<CollectionData<StringKey, DoubleData>> singleMaeData = new List<CollectionData<StringKey, DoubleData>>();
            List<CollectionData<StringKey, DoubleData>> singleObservationsData = new List<CollectionData<StringKey, DoubleData>>();
            
            // Scalar per-asset items for RMSE, observations, MAE and log-MAE. Only multiple and
            // stepwise assign RMSE, observations and MAE on a Calculate.
            List<DoubleData> rmse = new List<DoubleData>();
            List<DoubleData> observations = new List<DoubleData>();
            List<DoubleData> mae = new List<DoubleData>();
            List<DoubleData> logLMae = new List<DoubleData>();

            // One F statistic collection per asset, keyed by factor name inside each collection.
            List<CollectionData<StringKey, DoubleData>> fstatData = new List<CollectionData<StringKey, DoubleData>>();

            List<DoubleData> pvalue = new List<DoubleData>();

            // The lists are filled for every asset before any branch. The write-back loop
            // therefore indexes them for all assets, even when the calculation failed or was
            // skipped.
            foreach(Asset a in assets)
            {
                // Each of the twelve lists grows by exactly one item per asset in this same pass.
                // All twelve lists therefore end with assets.Length entries, and index i always
                // refers to assets[i].
                rsquaredData.Add(new CollectionData<StringKey, DoubleData>()); 
                lrsquaredData.Add(new CollectionData<StringKey, DoubleData>()); 
                logLRmseData.Add(new CollectionData<StringKey, DoubleData>()); 
                rmse.Add(new DoubleData()); 
                mae.Add(new DoubleData()); 
                observations.Add(new DoubleData()); 

                // The per-factor RMSE, MAE and observation collections are created for every
                // family. Only the single family writes them back.
                singleRmseData.Add(new CollectionData<StringKey, DoubleData>()); 
                singleMaeData.Add(new CollectionData<StringKey, DoubleData>());
                singleObservationsData.Add(new CollectionData<StringKey, DoubleData>());
                logLMae.Add(new DoubleData());

                fstatData.Add(new CollectionData<StringKey, DoubleData>());
                pvalue.Add(new DoubleData());
            }

            // The keys start as the multiple family. The switch below replaces them for stepwise
            // and single.
            AssetAttributeKey multipleR2Key = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleR2);
            AssetAttributeKey multipleLR2Key = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleLR2);
            AssetAttributeKey multipleRMSEKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleRMSE);
            AssetAttributeKey multipleObservationsKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleObservations);
            AssetAttributeKey multipleLogLRMSEKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleLogLRMSE);
            AssetAttributeKey multipleMAEKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleMAE);
            AssetAttributeKey multipleLogLMAEKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleLogLMAE);
            AssetAttributeKey multipleFStatKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultipleFStat);
            AssetAttributeKey multiplePValueKey = new AssetAttributeKey(sID, TAssetAttributeType.eMultiplePValue);
            
            // Example: for Single, multipleMAEKey becomes (sID, eSingleMAE). The reads, pauses and
            // writes below then target the single attributes of each asset.
            switch (regressionType)
            {
                case TRegressionType.Stepwise:
                    multipleR2Key = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseR2);
                    multipleLR2Key = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseLR2);
                    multipleRMSEKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseRMSE);
                    multipleObservationsKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseObservations);
                    multipleLogLRMSEKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseLogLRMSE);
                    multipleMAEKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseMAE);
                    multipleLogLMAEKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseLogLMAE);
                    multipleFStatKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwiseFStat);
                    multiplePValueKey = new AssetAttributeKey(sID, TAssetAttributeType.eStepwisePValue);
                    break;

                case TRegressionType.Single: 
                    multipleR2Key = new AssetAttributeKey(sID, TAssetAttributeType.eSingleR2);
                    multipleLR2Key = new AssetAttributeKey(sID, TAssetAttributeType.eSingleLR2);
                    multipleRMSEKey = new AssetAttributeKey(sID, TAssetAttributeType.eSingleRMSE);
                    multipleObservationsKey = new AssetAttributeKey(sID, TAssetAttributeType.eSingleObservations);
                    multipleLogLRMSEKey = new AssetAttributeKey(sID, TAssetAttributeType.eSingleLogLRMSE);
                    multipleMAEKey = new AssetAttributeKey(sID, TAssetAttributeType.eSingleMAE);
                    multipleLogLMAEKey = new AssetAttributeKey(sID, TAssetAttributeType.eSingleLogLMAE);
                    multipleFStatKey = new AssetAttributeKey(sID, TAssetAttributeType.eSingleFStat);
                    multiplePValueKey = new AssetAttributeKey(sID, TAssetAttributeType.eSinglePValue);
                    break; 

                default: break; 
            }

            #region Message to Variable
            // Filled through the out parameter with one element per requested ID, in the order of
            // the array below.
            ObjectModelData[] scenarioVariables; 
            callMessages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, 
                    new TScenarioParameterID[] { TScenarioParameterID.StartDate,
                                                 TScenarioParameterID.EndDate,
                                                 TScenarioParameterID.eRiskFreeAsset,
                                                 TScenarioParameterID.eModelStatisticsType,
                                                 TScenarioParameterID.ActiveFrequency,
                                                 TScenarioParameterID.FactorAnalysisSourceFactors,
                                                 TScenarioParameterID.ReturnDataAdjusted,
                                                 TScenarioParameterID.ReturnDataAdjustedDates,
                                                 TScenarioParameterID.ReturnDataAdjustedFactor,
                                                 TScenarioParameterID.ReturnDataAdjustedDatesFactor},
                out scenarioVariables));
            
            // The positional casts run before the lookup message is checked. An element of another
            // type throws InvalidCastException.
            DateData beginDate = (DateData)scenarioVariables[0]; 
            DateData endDate = (DateData)scenarioVariables[1]; 
            StringData riskFreeAsset = (StringData)scenarioVariables[2]; 
            // The eModelStatisticsType variable is read as BoolData. On this path it is only added
            // to the dependants.
            BoolData isArithmeticReturns = (BoolData)scenarioVariables[3]; 
            EnumData frequency = (EnumData)scenarioVariables[4]; 
            CollectionData<LongKey, StringData> riskFactors = (CollectionData<LongKey, StringData>)scenarioVariables[5]; 
            MatrixData bmResponse = (MatrixData)scenarioVariables[6]; 
            MatrixData bmDates = (MatrixData)scenarioVariables[7]; 
            // The same positional contract as the parameter array above. Each index must match its
            // position in that array.
            MatrixData bmResponseMonthly = (MatrixData)scenarioVariables[8]; 
            MatrixData bmDatesMonthly = (MatrixData)scenarioVariables[9]; 

            // The asset results depend only on the scenario inputs. Unlike the portfolio path, no
            // asset object is added as a dependency.
            dependants.Add(beginDate); dependants.Add(endDate); dependants.Add(riskFreeAsset); 
            // The same ten variables as on the portfolio path are recorded. Each asset's items
            // receive this one shared list.
            dependants.Add(isArithmeticReturns); dependants.Add(frequency); dependants.Add(riskFactors); 
            dependants.Add(bmResponse); dependants.Add(bmDates); dependants.Add(bmResponseMonthly); 
            dependants.Add(bmDatesMonthly);
            #endregion            

            // Calculate runs the regression for all assets. Write, the only other action the
            // handler admits, reloads the values stored on each asset.
            if(m.Action == TMessageAction.Calculate)
            {
                // On a fresh calculation, each asset's old attributes for this family first drop
                // their dependency links.
                foreach(Asset a in assets)
                {
                    // The Contains checks allow assets that have never been calculated. For those,
                    // no old links exist to remove.
                    if(a.Attributes.Contains(multipleR2Key))
                        a.Attributes[multipleR2Key].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleLR2Key))
                        a.Attributes[multipleLR2Key].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleRMSEKey))
                        a.Attributes[multipleRMSEKey].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleObservationsKey))
                        a.Attributes[multipleObservationsKey].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleLogLRMSEKey))
                        a.Attributes[multipleLogLRMSEKey].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleMAEKey))
                        a.Attributes[multipleMAEKey].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleLogLMAEKey))
                        a.Attributes[multipleLogLMAEKey].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multipleFStatKey))
                        a.Attributes[multipleFStatKey].RemoveAllDependants(); 

                    if(a.Attributes.Contains(multiplePValueKey))
                        a.Attributes[multiplePValueKey].RemoveAllDependants(); 
                }

                // With no factors selected, an error is added and the regression is skipped. Every
                // asset then still gets fresh, empty items written under all nine keys.
                if(riskFactors.Collection.Count < 1)
                    callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                        "There are no risk factors selected")); 

                // The benchmark series are shared by all assets. The calculator is expected to
                // return one column per asset, in the order of assets.
                double[,] y = (double[,])bmResponse.Value; 
                // These casts run before the AllSuccessful check. A null Value casts to null, and
                // a Value of another type throws InvalidCastException.
                DateTime[] yt = (DateTime[])bmDates.Value; 
                double[,] yP = (double[,])bmResponseMonthly.Value; 
                DateTime[] ytP = (DateTime[])bmDatesMonthly.Value; 

                // Unlike the portfolio path, no weight lookup happens here. Only the scenario
                // lookup and the risk factor check decide whether the regression runs.
                if(callMessages.AllSuccessful())
                {
                    // The outputs are matrices with factors in rows and assets in columns. They
                    // stay null until the calculator assigns them.
                    double[,] rsquared = null; 
                    double[,] lrsquared = null; 
                    double[,] rmseValues = null;
                    double[,] observationValues = null; 
                    double[,] logLRmseValues = null; 
                    double[,] maeValues = null; 
                    double[,] fstat = null; 

                    // The three branches differ only in the calculator method. Each receives the
                    // same benchmark series, frequency and output matrices.
                    switch(regressionType)
                    {
                        case TRegressionType.Multiple:
                            // Weights are passed as null because each asset is regressed on its
                            // own.
                            if(m_FactorAnalysisCalculator.MultipleRegressionFactorAnalysis(yt, 
                               y, ytP, yP, BelteTro.Utility.FrequencyToInt(frequency), 
                               out rsquared, out lrsquared, out rmseValues, out maeValues, out observationValues, 
                               out logLRmseValues, out fstat, null) == true)
                                callMessages.Add(Message.SuccessMessage); 
                            else
                                callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                                    "Regression factor analysis was unsuccessful")); 
                            break; 

                        case TRegressionType.Stepwise:
                            // The stepwise asset call also passes null weights. Its results are
                            // converted like the multiple results, except that MAE becomes NaN.
                            if(m_FactorAnalysisCalculator.StepwiseMultipleRegressionFactorAnalysis(yt, 
                               y, ytP, yP, BelteTro.Utility.FrequencyToInt(frequency), 
                               out rsquared, out lrsquared, out rmseValues, out maeValues, out observationValues, 
                               out logLRmseValues, out fstat, null) == true)
                                callMessages.Add(Message.SuccessMessage); 
                            else
                                callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                                    "Regression factor analysis was unsuccessful")); 
                            break; 

                        case TRegressionType.Single: 
                            // Single regression returns per-factor RMSE, MAE and observation rows.
                            // The conversion loop reads them at [j, i].
                            if(m_FactorAnalysisCalculator.SingleRegressionFactorAnalysis(yt, 
                               y, ytP, yP, BelteTro.Utility.FrequencyToInt(frequency), 
                               out rsquared, out lrsquared, out rmseValues, out maeValues, out observationValues, 
                               out logLRmseValues, out fstat, null) == true)
                                callMessages.Add(Message.SuccessMessage); 
                            else
                                callMessages.Add(new ErrorMessage(TMessageErrorCode.eProcessingError,
                                    "Regression factor analysis was unsuccessful")); 
                            break; 

                        default: break; 
                    }

                    // This second check fails if the calculator returned false. The new per-asset
                    // items then stay empty but are still written back.
                    if(callMessages.AllSuccessful())
                    {
                        #region Convert variable to messages
                        // Row j is the risk factor and column i is the asset. Example: rsquared[1,
                        // 0] is stored for the first asset under the second factor's name.
                        for(int i = 0; i < assets.Length; i++)
                        {
                            // Example with 2 assets and 3 factors: for asset i = 1, the loop reads
                            // rsquared[0,1], rsquared[1,1] and rsquared[2,1], keyed by the three
                            // factor names in order.
                            for(int j = 0; j < riskFactors.Collection.Count; j++)
                            {
                                // Each matrix element is copied into a new DoubleData in the
                                // asset's own collection. The collections therefore do not share
                                // storage.
                                rsquaredData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(rsquared[j, i]), false);
                                lrsquaredData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(lrsquared[j, i]), false);
                                logLRmseData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(logLRmseValues[j, i]), false);
                                fstatData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(fstat[j, i]), false);

                                if (regressionType == TRegressionType.Single)
                                {
                                    // Only the single family fills these three collections. They
                                    // need at least Count rows and assets.Length columns.
                                    singleRmseData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(rmseValues[j, i]), false);
                                    singleMaeData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(maeValues[j, i]), false);
                                    singleObservationsData[i].Add(new StringKey(riskFactors[j].Value), new DoubleData(observationValues[j, i]), false);
                                }
                            }

                            // For multiple and stepwise, row 0 holds the whole-model values. Row
                            // Count holds the model log-MAE and p-value. So logLRmseValues and
                            // fstat need Count + 1 rows.
                            if (regressionType != TRegressionType.Single)
                            {
                                // For multiple and stepwise, one value per asset is read from row
                                // 0. Example with 3 factors: pvalue for asset i comes from
                                // fstat[3, i] and logLMae from logLRmseValues[3, i].
                                rmse[i].Value = rmseValues[0, i];
                                observations[i].Value = observationValues[0, i];

                                // The log-MAE and p-value are taken from the extra row past the
                                // per-factor rows. For the single family they are not assigned on
                                // a Calculate.
                                logLMae[i].Value = logLRmseValues[riskFactors.Collection.Count, i];
                                pvalue[i].Value = fstat[riskFactors.Collection.Count, i];

                                if (regressionType == TRegressionType.Stepwise)
                                    mae[i].Value = Double.NaN;
                                else
                                    mae[i].Value = maeValues[0, i];
                            }
                        }
                        #endregion
                    }
                }
            }
            else
            {
                #region Move data into data items
                // Recalc path: every asset is expected to hold all of the family's attributes
                // already, since they are indexed without a Contains check.
                for(int i = 0; i < assets.Length; i++)
                {
                    // Each asset's stored values are copied into its fresh items. An invalid
                    // stored item leaves the matching new item empty.
                    if(assets[i].Attributes[multipleR2Key].IsValidData())
                        rsquaredData[i].CopyValue(assets[i].Attributes[multipleR2Key]); 

                    if(assets[i].Attributes[multipleLR2Key].IsValidData())
                        lrsquaredData[i].CopyValue(assets[i].Attributes[multipleLR2Key]); 

                    if(assets[i].Attributes[multipleLogLRMSEKey].IsValidData())
                        logLRmseData[i].CopyValue(assets[i].Attributes[multipleLogLRMSEKey]); 

                    // logLMae is copied for every family, so a Write keeps any stored log-MAE
                    // value for single as well.
                    if(assets[i].Attributes[multipleLogLMAEKey].IsValidData())
                        logLMae[i].CopyValue(assets[i].Attributes[multipleLogLMAEKey]); 

                    if(assets[i].Attributes[multipleFStatKey].IsValidData())
                        fstatData[i].CopyValue(assets[i].Attributes[multipleFStatKey]); 

                    if(assets[i].Attributes[multiplePValueKey].IsValidData())
                        pvalue[i].CopyValue(assets[i].Attributes[multiplePValueKey]); 

                    // The family decides between per-factor collections and scalars. This matches
                    // how the write-back section stores each family.
                    if (regressionType == TRegressionType.Single)
                    {
                        if(assets[i].Attributes[multipleRMSEKey].IsValidData())
                            singleRmseData[i].CopyValue(assets[i].Attributes[multipleRMSEKey]); 

                        if(assets[i].Attributes[multipleMAEKey].IsValidData())
                            singleMaeData[i].CopyValue(assets[i].Attributes[multipleMAEKey]); 

                        if(assets[i].Attributes[multipleObservationsKey].IsValidData())
                            singleObservationsData[i].CopyValue(assets[i].Attributes[multipleObservationsKey]); 
                    }
                    else
                    {
                        // Scalar RMSE, MAE and observations are copied for multiple and stepwise.
                        // A stored stepwise MAE of NaN is carried over.
                        if(assets[i].Attributes[multipleRMSEKey].IsValidData())
                            rmse[i].CopyValue(assets[i].Attributes[multipleRMSEKey]); 

                        if(assets[i].Attributes[multipleMAEKey].IsValidData())
                            mae[i].CopyValue(assets[i].Attributes[multipleMAEKey]); 

                        if(assets[i].Attributes[multipleObservationsKey].IsValidData())
                            observations[i].CopyValue(assets[i].Attributes[multipleObservationsKey]); 
                    }
                }
                #endregion
            }

            #region Set data items
            // The same pause, replace and collect pattern as the portfolio path, applied to every
            // asset. Updating resumes only after all assets and all statistics are replaced.
            List<ObjectModelData> datas = new List<ObjectModelData>(); 
            // Each asset gets nine replacements: six common statistics and three family-specific
            // ones. All of them are collected in datas before any resume.
            for(int i = 0; i < assets.Length; i++)
            {
                rsquaredData[i].DerivedData = true; 
                // The asset description uses AssetModelDisplayName and AssetModelID. Example:
                // "eMultipleR2 for 'name' (id:12).".
                rsquaredData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                    multipleR2Key.m_AttributeType.ToString(), 
                                                                    assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                // Every asset's items share the scenario dependants. Unlike the portfolio path, no
                // asset object is among them.
                rsquaredData[i].AddDependant(dependants); 
                // The old attribute is paused and then replaced. Only the new item is added to
                // datas, so only the new item is resumed at the end.
                assets[i].Attributes[multipleR2Key].PauseUpdating(); 
                assets[i].Attributes[multipleR2Key] = rsquaredData[i]; 
                // The object read back through the indexer is the new item, so datas holds exactly
                // the objects that were just stored.
                datas.Add(assets[i].Attributes[multipleR2Key]); 

                lrsquaredData[i].DerivedData = true; 
                lrsquaredData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                    multipleLR2Key.m_AttributeType.ToString(), 
                                                                    assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                lrsquaredData[i].AddDependant(dependants); 
                // LR2 follows the same pause and replace order, and the indexer read here also
                // expects the key to exist on the asset.
                assets[i].Attributes[multipleLR2Key].PauseUpdating();
                assets[i].Attributes[multipleLR2Key] = lrsquaredData[i]; 
                datas.Add(assets[i].Attributes[multipleLR2Key]); 

                logLRmseData[i].DerivedData = true; 
                logLRmseData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleLogLRMSEKey.m_AttributeType.ToString(), 
                                                                assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                logLRmseData[i].AddDependant(dependants); 
                // The LogLRMSE collection is written for every family, keyed by factor name.
                assets[i].Attributes[multipleLogLRMSEKey].PauseUpdating();
                assets[i].Attributes[multipleLogLRMSEKey] = logLRmseData[i]; 
                datas.Add(assets[i].Attributes[multipleLogLRMSEKey]); 

                // logLMae is written for every family. For single on a Calculate, it is stored
                // without an assigned value.
                logLMae[i].DerivedData = true; 
                logLMae[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                multipleLogLMAEKey.m_AttributeType.ToString(), 
                                                                assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                logLMae[i].AddDependant(dependants); 
                assets[i].Attributes[multipleLogLMAEKey].PauseUpdating();
                assets[i].Attributes[multipleLogLMAEKey] = logLMae[i]; 
                datas.Add(assets[i].Attributes[multipleLogLMAEKey]); 

                fstatData[i].DerivedData = true; 
                fstatData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                    multipleFStatKey.m_AttributeType.ToString(), 
                                                                    assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                // Per-factor F statistics are written for every family.
                fstatData[i].AddDependant(dependants); 
                assets[i].Attributes[multipleFStatKey].PauseUpdating();
                assets[i].Attributes[multipleFStatKey] = fstatData[i]; 
                datas.Add(assets[i].Attributes[multipleFStatKey]); 

                pvalue[i].DerivedData = true; 
                pvalue[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).", 
                                                                    multiplePValueKey.m_AttributeType.ToString(), 
                                                                    assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                // The p-value scalar is written for every family. On a Calculate, it is assigned
                // only for multiple and stepwise.
                pvalue[i].AddDependant(dependants); 
                assets[i].Attributes[multiplePValueKey].PauseUpdating();
                assets[i].Attributes[multiplePValueKey] = pvalue[i]; 
                datas.Add(assets[i].Attributes[multiplePValueKey]); 

                // The family check decides whether the RMSE, MAE and observation keys receive
                // per-factor collections or scalars for this asset.
                if (regressionType == TRegressionType.Single)
                {
                    // Per-factor RMSE collections replace the single family's stored RMSE
                    // attribute for this asset.
                    singleRmseData[i].DerivedData = true;
                    singleRmseData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                        multipleRMSEKey.m_AttributeType.ToString(),
                                                                        assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                    singleRmseData[i].AddDependant(dependants);
                    assets[i].Attributes[multipleRMSEKey].PauseUpdating();
                    assets[i].Attributes[multipleRMSEKey] = singleRmseData[i];
                    datas.Add(assets[i].Attributes[multipleRMSEKey]);

                    singleMaeData[i].DerivedData = true;
                    singleMaeData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                        multipleMAEKey.m_AttributeType.ToString(),
                                                                        assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                    singleMaeData[i].AddDependant(dependants);
                    assets[i].Attributes[multipleMAEKey].PauseUpdating();
                    assets[i].Attributes[multipleMAEKey] = singleMaeData[i];
                    datas.Add(assets[i].Attributes[multipleMAEKey]);

                    singleObservationsData[i].DerivedData = true;
                    singleObservationsData[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                        multipleObservationsKey.m_AttributeType.ToString(),
                                                                        assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                    singleObservationsData[i].AddDependant(dependants);
                    assets[i].Attributes[multipleObservationsKey].PauseUpdating();
                    assets[i].Attributes[multipleObservationsKey] = singleObservationsData[i];
                    datas.Add(assets[i].Attributes[multipleObservationsKey]);
                }
                else
                {
                    // Multiple and stepwise store scalar RMSE, MAE and observations for each asset
                    // under the family's keys.
                    rmse[i].DerivedData = true;
                    // The scalar RMSE item for multiple and stepwise, taken from row 0 on a
                    // Calculate.
                    rmse[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                        multipleRMSEKey.m_AttributeType.ToString(),
                                                                        assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                    rmse[i].AddDependant(dependants);
                    assets[i].Attributes[multipleRMSEKey].PauseUpdating();
                    assets[i].Attributes[multipleRMSEKey] = rmse[i];
                    datas.Add(assets[i].Attributes[multipleRMSEKey]);

                    // For stepwise this scalar holds NaN after a Calculate. For multiple it holds
                    // maeValues[0, i].
                    mae[i].DerivedData = true;
                    mae[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                        multipleMAEKey.m_AttributeType.ToString(),
                                                                        assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                    mae[i].AddDependant(dependants);
                    assets[i].Attributes[multipleMAEKey].PauseUpdating();
                    assets[i].Attributes[multipleMAEKey] = mae[i];
                    datas.Add(assets[i].Attributes[multipleMAEKey]);

                    // The observation count per asset is stored as a DoubleData scalar.
                    observations[i].DerivedData = true;
                    observations[i].DescriptiveString = String.Format("{0} for '{1}' (id:{2}).",
                                                                        multipleObservationsKey.m_AttributeType.ToString(),
                                                                        assets[i].AssetModelDisplayName, assets[i].AssetModelID);
                    observations[i].AddDependant(dependants);
                    assets[i].Attributes[multipleObservationsKey].PauseUpdating();
                    assets[i].Attributes[multipleObservationsKey] = observations[i];
                    datas.Add(assets[i].Attributes[multipleObservationsKey]);
                }
            }

            // datas holds nine items per asset in write order. They all resume here, after the
            // last asset has been replaced.
            foreach(ObjectModelData data in datas)
                data.ResumeUpdating(); 
            #endregion

            // The reply is built from one shared list for all assets, so it carries no separate
            // outcome for each asset.
            return callMessages.ConstructReturnMessage(m); 
        }
    }
}
