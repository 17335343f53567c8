/*
 * Answers calculation requests for asset return estimates, portfolio return attributes, asset beta
 * and the adjusted return-data scenario variables. The constructor registers four handlers with
 * the base class, plus the message shapes the validator accepts. Each handler returns
 * Message.NotHandledMessage unless the subject, action and data type are its own; otherwise it
 * dispatches to a Message* wrapper that prepares assets, then to a Calculate* worker. Each worker
 * reads scenario parameters, gathers inputs (recalculated for Calculate, read as stored for
 * GetCalculatingData), computes through the return or utility calculator, links the result to its
 * inputs with AddDependant and writes it back into the model. Replies are collected in a list and
 * merged into one answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WPA30Messaging;
using BelteTro;
using BelteTroTypes;
using WPA30MatlabCalculator;

// The ModelCalculatorMessageHandlers are a set of functions which convert Messages 
// into work for this calculator.
namespace BelteTroCalculator
{
    using ExtensionMethods;

    /// <summary>
    /// This subclass provides functions to answer calculation requests for all 
    /// messages that are handled by the ReturnModelCalculator.
    /// </summary>
    public class ReturnModelCalculator : BaseModelCalculator
    {
        /// <summary>
        /// The whole object model. Handlers read scenario parameters from its ScenarioModel and
        /// store results in its AssetModel, PortfolioModel and ScenarioModel; the constructor
        /// registers message shapes with its MessageValidator.
        /// </summary>
        protected Model m_Model;
        protected ModelCalculator m_ModelCalculator;
        /// <summary>
        /// Shared helper that prepares assets and time series from a message and fetches dependent
        /// estimates. Most fetches come in two forms: WithRecalculation, used on the Calculate
        /// path, and NoRecalculation, used on the GetCalculatingData path so inputs can be linked
        /// without being recomputed.
        /// </summary>
        protected ModelCalculatorUtility m_ModelCalculatorUtility;
        /// <summary>
        /// Numeric return routines. Each reports success as a bool and hands results back through
        /// out matrices, which the workers read either as one row with a column per asset ([0, i])
        /// or as one column with a row per asset ([i, 0]).
        /// </summary>
        protected IReturnCalculator m_ReturnCalculator;
        /// <summary>
        /// Numeric helpers used here for correlation-to-covariance conversion, portfolio and
        /// relative portfolio returns, geometric portfolio returns and after-tax returns.
        /// </summary>
        protected IUtilityCalculator m_UtilityCalculator;

        /// <summary>
        /// Construct the calculator and register its message handlers
        /// </summary>
        /// <param name="m">The entire Model</param>
        /// <param name="mc">The ModelCalculator</param>
        /// <param name="retCalc">The Return calculations</param>
        /// <param name="utilCalc">The Utility calculations</param>
        /// <param name="modelUtil">The ModelCalculatorUtility</param>
        public ReturnModelCalculator(Model m, ModelCalculator mc, IReturnCalculator retCalc, IUtilityCalculator utilCalc, ModelCalculatorUtility modelUtil)
        {
            // Stores the collaborators first; the handlers registered below read them only when a
            // message is dispatched to them.
            m_Model = m;
            m_ModelCalculator = mc;
            m_ReturnCalculator = retCalc;
            m_UtilityCalculator = utilCalc;
            m_ModelCalculatorUtility = modelUtil;

            // Registered with the two Asset shapes below. Both require an AssetReturnEstimateType
            // and a ScenarioID, and the Frequency flag is false for Calculate but true for
            // GetCalculatingData. A Calculate message that arrives without Frequency gets the
            // scenario's ActiveFrequency filled in by MessageCalculateReturns.
            // MessageCalculateAssetAttributes also accepts Asset messages, but it acts only when
            // an AssetAttributeType is present.
            m_MessageHandlers.Add(MessageCalculateReturns);

            // calculate return estimates
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.Asset,
                TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.AssetReturnEstimateType, typeof(TAssetReturnEstimates), true),
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false));

            // validate the data required to calculate asset return estimates
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.Asset,
                TMessageAction.GetCalculatingData,
                new MessageValidator.Triplet(TMessageData.AssetReturnEstimateType, typeof(TAssetReturnEstimates), true),
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), true));

            // The portfolio handler reads ScenarioID, PortfolioID and PortfolioAttributeType
            // straight from the message; no shape for it is added in this constructor.
            m_MessageHandlers.Add(MessageCalculatePortfolioAttributes);
            m_MessageHandlers.Add(MessageCalculateAssetAttributes);
            // The scenario-variable handler uses the two shapes below. Frequency is flagged false
            // in both because the adjusted-data worker takes its frequency from the
            // ActiveFrequency scenario parameter rather than from the message.
            m_MessageHandlers.Add(MessageCalculateScenarioVariable);

            // calculate adjusted dates and returns scenario parameters
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.ScenarioVariable,
                TMessageAction.Calculate,
                new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true),
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false));

            // validate the data required to calculate scenario parameters
            m_Model.MessageValidator.AddToValidator(
                TMessageSubject.ScenarioVariable,
                TMessageAction.GetCalculatingData,
                new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true),
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false));
        }

         /// <summary>
         /// Calculate the portfolio, asset, or scenario return estimates depending on the Subject and Action in the message
         /// </summary>
         /// <param name="m">The Message</param>
         /// <returns>The Result</returns>
         public Message MessageCalculateReturns(Message m)
         {
             // Starts as NotHandled, so any action, subject or estimate type not listed below
             // passes through unanswered for another handler.
             Message ret = Message.NotHandledMessage;

             // Only Calculate and GetCalculatingData on the Asset subject are answered here;
             // everything else keeps the NotHandled reply.
             if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.GetCalculatingData)
             {

                 if (m.Subject == TMessageSubject.Asset)
                 {

                     // default to the Base Frequency for the calculations
                     if (!m.HasData(TMessageData.Frequency))
                     {
                         // The default frequency is written into the message itself, so the worker
                         // and any request built from m see the same value. The lookup's reply is
                         // not checked, so ActiveFrequency must resolve for the scenario before
                         // its Value is cast.
                         EnumData frequencyScenarioParameter;
                         this.m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID), TScenarioParameterID.ActiveFrequency, out frequencyScenarioParameter);
                         m.AddData(TMessageData.Frequency, (TFrequency)frequencyScenarioParameter.Value);
                     }

                     // Plain estimate types go to their own worker. Each after-tax type goes to
                     // one shared worker together with its pre-tax counterpart; for example,
                     // BlendAfterTax brings Blend returns up to date and stores the taxed result
                     // under the BlendAfterTax key, leaving the Blend entries in place.
                     TAssetReturnEstimates returnType = (TAssetReturnEstimates)m.GetData(TMessageData.AssetReturnEstimateType);
                     switch (returnType)
                     {
                         case TAssetReturnEstimates.Historical:
                             ret = this.MessageCalculateHistoricalReturns(m);
                             break;
                         // All five views types share one handler, which stores user-supplied
                         // numbers rather than computing anything.
                         case TAssetReturnEstimates.AnalystViews:
                         case TAssetReturnEstimates.DefaultViews:
                         case TAssetReturnEstimates.DefaultFundamentalViews:
                         case TAssetReturnEstimates.DefaultTechnicalViews:
                         case TAssetReturnEstimates.DefaultQuantitativeViews:
                             ret = this.MessageCalculateViews(m, returnType);
                             break;
                         case TAssetReturnEstimates.Equilibrium:
                             ret = this.MessageCalculateEquilibriumReturns(m);
                             break;
                         case TAssetReturnEstimates.BlackLitterman:
                             ret = this.MessageCalculateBlackLittermanReturns(m);
                             break;
                         case TAssetReturnEstimates.Blend:
                             ret = this.MessageCalculateBlendedReturns(m);
                             break;
                         case TAssetReturnEstimates.Implied:
                             ret = this.MessageCalculateImpliedReturns(m);
                             break;
                         case TAssetReturnEstimates.HistoricalAfterTax:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.Historical, returnType);
                             break;
                         case TAssetReturnEstimates.AfterTaxAnalystViews:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.AnalystViews, returnType);
                             break;
                         case TAssetReturnEstimates.AfterTaxDefaultViews:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.DefaultViews, returnType);
                             break;
                         case TAssetReturnEstimates.AfterTaxDefaultFundamentalViews:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.DefaultFundamentalViews, returnType);
                             break;
                         case TAssetReturnEstimates.AfterTaxDefaultTechnicalViews:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.DefaultTechnicalViews, returnType);
                             break;
                         case TAssetReturnEstimates.AfterTaxDefaultQuantitativeViews:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.DefaultQuantitativeViews, returnType);
                             break;
                         case TAssetReturnEstimates.BlendAfterTax:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.Blend, returnType);
                             break;
                         case TAssetReturnEstimates.BlackLittermanAfterTax:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.BlackLitterman, returnType);
                             break;
                         case TAssetReturnEstimates.ImpliedAfterTax:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.Implied, returnType);
                             break;
                         case TAssetReturnEstimates.EquilibriumAfterTax:
                             ret = this.MessageCalculateAfterTaxReturns(m, TAssetReturnEstimates.Equilibrium, returnType);
                             break;
                     }
                 }
             }

             return ret;
         }
         /// <summary>
         /// Prepares assets and time series from the message. A preparation reply whose Code is not
         /// Success is returned unchanged, and nothing in the model is touched.
         /// </summary>
         private Message MessageCalculateHistoricalReturns(Message m)
         {
             TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
             TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

             Asset[] assets;
             TimeSeries[] timeseries;
             Message ret = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeseries);

             if (ret.Code == TMessageResponseCode.Success)
             {
                 ret = CalculateHistoricalReturns(assets, timeseries, frequency, scenarioID, m);
           }
            return ret;
         }
         /// <summary>
         /// Computes one historical return per asset from the scenario's adjusted monthly return
         /// matrix. The estimator is chosen by UseHistoricalMLE. Each asset's Historical entry for
         /// (sID, freq) is then replaced with a new derived value that is linked to the parameters
         /// used and to the asset.
         /// </summary>
         private Message CalculateHistoricalReturns(Asset[] assets, TimeSeries[] timeseries, TFrequency freq, TScenarioID sID, Message m)
         {
             // scenarioVariables gathers every scenario input the results are linked to. messages
             // gathers every lookup and calculation reply, so a single failure shows up in the
             // final answer.
             List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
             List<Message> messages = new List<Message>();

             AssetReturnEstimates.Key historReturnKey = new AssetReturnEstimates.Key(sID, freq, TAssetReturnEstimates.Historical);

             // A fresh object is built for each asset even on the GetCalculatingData path, because
             // the stored entry is replaced with it at the end.
             DoubleData[] assetHistoric = new DoubleData[assets.Length];
             for (int i = 0; i < assets.Length; i++)
             {
                 assetHistoric[i] = new DoubleData();

             }

             EnumData scenarioUseMLE;
             messages.Add(this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.UseHistoricalMLE, out scenarioUseMLE));

             MatrixData assetMonthlyReturns;
             // The MLE type selects the ReturnDataAdjustedUseMLE matrix; every other type reads
             // ReturnDataAdjusted. Both are scenario variables that
             // MessageCalculateAdjustedDatesAndReturns in this class stores.
             bool useMLE = (int)scenarioUseMLE.Value == (int)THistoricalEstimationType.MLE;
             messages.Add(this.m_Model.ScenarioModel.ScenarioLookup(sID, useMLE ? TScenarioParameterID.ReturnDataAdjustedUseMLE : TScenarioParameterID.ReturnDataAdjusted, out assetMonthlyReturns));

             EnumData scenarioHistoricalCalcType;
             // HistoricalCalculationType is always looked up, but it becomes a linked input only
             // for LowFrequency, the one branch that passes it to the calculator.
             messages.Add(this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.HistoricalCalculationType, out scenarioHistoricalCalcType));

             scenarioVariables.Add(scenarioUseMLE);
             scenarioVariables.Add(assetMonthlyReturns);

             if ((int)scenarioUseMLE.Value == (int)THistoricalEstimationType.LowFrequency)
             {
                 scenarioVariables.Add(scenarioHistoricalCalcType);
             }

             // Calculate runs the estimator. GetCalculatingData only copies the stored value, so
             // the same input links are rebuilt without recomputing.
             if (m.Action == TMessageAction.Calculate)
             {
                 if (messages.AllSuccessful() && messages.AllSuccessful())
                 {
                     // retrieve data as 2D array
                     double[,] assetMonthlyReturnsArray = (double[,])assetMonthlyReturns.Value;

                     // utilize mean and covariance calculator and structured data
                     double[,] assetHistoricValues;
                     bool calculated;

                     // There are three estimators: MLE, Arithmetic, and a fall-through to the
                     // low-frequency routine for any other value. The low-frequency routine also
                     // receives HistoricalCalculationType converted with FrequencyToInt, so that
                     // parameter holds a frequency value.
                     if ((int)scenarioUseMLE.Value == (int)THistoricalEstimationType.MLE)
                     {
                         calculated = this.m_ReturnCalculator.CalculateMLEHistoricalReturns(assetMonthlyReturnsArray, Utility.FrequencyToInt(freq), out assetHistoricValues);
                     }
                     else  if ((int)scenarioUseMLE.Value == (int)THistoricalEstimationType.Arithmetic)
                     {
                         calculated = this.m_ReturnCalculator.CalculateHistoricalReturns(assetMonthlyReturnsArray, Utility.FrequencyToInt(freq), out assetHistoricValues);
                     }
                     else
                     {
                         calculated = this.m_ReturnCalculator.CalculateLowFrequencyHistoricalReturns(assetMonthlyReturnsArray, Utility.FrequencyToInt(freq), Utility.FrequencyToInt(scenarioHistoricalCalcType), out assetHistoricValues);
                     }

                     // If the calculator reports failure, an InternalCalculationError joins the
                     // replies and the per-asset objects keep whatever new DoubleData() gave them.
                     // The swap into the model below still happens.
                     if (calculated)
                     {
                         for (int i = 0; i < assets.Length; i++)
                         {  
                             // The result comes back as one row and is read column by column, with
                             // column i taken as asset i. For example, with 3 assets the last
                             // asset's return is assetHistoricValues[0, 2].
                             assetHistoric[i].Value = assetHistoricValues[0, i];
                         }
                     }
                     else
                     {
                         messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "CalculateHistoricalReturns did not complete successfully."));
                     }
                 }
             }
             else
             {
                 for (int i = 0; i < assets.Length; i++)
                 {
                     // Copies only the value held under the Historical key, so the replacement
                     // below keeps the same number but gains freshly built input links.
                     assetHistoric[i].CopyValue(assets[i].ReturnEstimates[historReturnKey]);
                 }
            }
            
            // add dependants
            for (int i = 0; i < assets.Length; i++)
             {
                // Each result is flagged as derived, labelled 'Historical Return (name)' and
                // linked to the scenario inputs and to its own asset.
                assetHistoric[i].DerivedData = true;
                assetHistoric[i].DescriptiveString = "Historical Return (" + assets[i].AssetModelDisplayName + ")";
                assetHistoric[i].AddDependant(scenarioVariables);
                assetHistoric[i].AddDependant(assets[i]);
             }

             // update assetModel - use oldest asset return as a source of event data
             List<ObjectModelData> oldAssetReturns = new List<ObjectModelData>();
             for (int i = 0; i < assets.Length; i++)
             {
                 // Each old entry is collected and paused before it is replaced. All of them are
                 // resumed only after every asset holds its new object, so whatever they do on
                 // resume happens once the whole set is in place. With 3 assets, for example,
                 // three entries are paused during the loop and resumed together afterwards.
                 oldAssetReturns.Add(assets[i].ReturnEstimates[historReturnKey]);
                 assets[i].ReturnEstimates[historReturnKey].PauseUpdating();
                 assets[i].ReturnEstimates[historReturnKey] = assetHistoric[i];
             }
             foreach (ObjectModelData oamd in oldAssetReturns) { oamd.ResumeUpdating(); }

             // ConstructReturnMessage(m) merges the collected replies for the request into the
             // single answer the handler returns.
             return messages.ConstructReturnMessage(m);
         }

         /// <summary>
         /// The initial NotHandled value is always overwritten by PrepareAssets. Blending needs no
         /// time series, so only the assets are prepared.
         /// </summary>
         private Message MessageCalculateBlendedReturns(Message m)
         {
             Message ret = Message.NotHandledMessage;

            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

            Asset[] assets;
            ret = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

            if (ret.Successful)
            {
                ret = CalculateBlendedReturns(assets, frequency, scenarioID, m);
            }

            return ret;
         }
         /// <summary>
         /// Blends two other estimate types per asset, named by BlendReturnTypeOne and
         /// BlendReturnTypeTwo and weighted by each asset's confidence. The result is stored under
         /// the Blend key for (sID, freq).
         /// </summary>
         private Message CalculateBlendedReturns(Asset[] assets, TFrequency freq, TScenarioID sID, Message m)
         {
             List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
             List<Message> messages = new List<Message>();

             AssetReturnEstimates.Key historicalBlendKey = new AssetReturnEstimates.Key(sID, freq, TAssetReturnEstimates.Blend);

             DoubleData[] assetHistoricalBlendReturn = new DoubleData[assets.Length];
             for (int i = 0; i < assets.Length; i++)
             {
                 assetHistoricalBlendReturn[i] = new DoubleData();
             }

             // pull the types of returns to blend
             ObjectModelData[] scenarioData;
             // Both parameters are read in one lookup. scenarioData[0] and scenarioData[1] follow
             // the order of this parameter array, so reordering the array means changing the casts
             // below.
             messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] 
                 { 
                     TScenarioParameterID.BlendReturnTypeOne,
                     TScenarioParameterID.BlendReturnTypeTwo 
                 },out scenarioData));

             // Both hold a TAssetReturnEstimates value.
             EnumData blendReturnTypeOne = (EnumData)scenarioData[0];
             EnumData blendReturnTypeTwo = (EnumData)scenarioData[1];
             scenarioVariables.Add(blendReturnTypeOne);
             scenarioVariables.Add(blendReturnTypeTwo);

             // pull confidence data
             DoubleData[] assetHistoricalConfidence;
             // Confidence is read on both paths, so it is linked as an input whether or not the
             // blend is recomputed.
             messages.Add(this.m_ModelCalculatorUtility.GetAssetConfidence(assets, sID, out assetHistoricalConfidence));

             // fetch the two returns to blend
             DoubleData[] assetBlendOneReturn;
             DoubleData[] assetBlendTwoReturn;

             if (m.Action == TMessageAction.Calculate)
             {
                 // WithRecalculation brings each source estimate up to date first. A blend of
                 // Historical and Equilibrium, for example, refreshes both sets before they are
                 // combined.
                 messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, freq, (TAssetReturnEstimates)blendReturnTypeOne.Value, out assetBlendOneReturn));
                 messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, freq, (TAssetReturnEstimates)blendReturnTypeTwo.Value, out assetBlendTwoReturn));

                 if (messages.AllSuccessful())
                 {
                     // utilize utility calculator and structured data
                     double[,] assetBlendedReturn;

                     // The calculator gets both source sets and the confidences as plain arrays in
                     // asset order, plus the asset count and the integer frequency. The result is
                     // read as a column, with row i for asset i.
                     if (this.m_ReturnCalculator.CalculateHistoricalBlendReturns(assetBlendOneReturn.ToDotNetArray(),
                         assetBlendTwoReturn.ToDotNetArray(), assetHistoricalConfidence.ToDotNetArray(), assets.Length, Utility.FrequencyToInt(freq), out assetBlendedReturn))
                     {
                         for (int i = 0; i < assets.Length; i++)
                         {
                             assetHistoricalBlendReturn[i].Value = assetBlendedReturn[i, 0];
                         }

                     }
                     else
                     {
                         messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "CalculateBlendedReturns did not complete successfully."));
                     }
                 }
             }
             else
             {
                 // NoRecalculation still fetches both source sets, because their per-asset objects
                 // are linked as inputs below.
                 messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, freq, (TAssetReturnEstimates)blendReturnTypeOne.Value, out assetBlendOneReturn));
                 messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, freq, (TAssetReturnEstimates)blendReturnTypeTwo.Value, out assetBlendTwoReturn));

                 for (int i = 0; i < assets.Length; i++)
                 {
                     assetHistoricalBlendReturn[i].CopyValue(assets[i].ReturnEstimates[historicalBlendKey]);
                 }
             }

             // add dependents
             for (int i = 0; i < assets.Length; i++)
             {
                 // Each blended value is linked to both type parameters, to its asset's confidence
                 // and to that asset's two source returns.
                 assetHistoricalBlendReturn[i].DerivedData = true;
                 assetHistoricalBlendReturn[i].DescriptiveString = "Blended Return (" + assets[i].AssetModelDisplayName + ")";
                 assetHistoricalBlendReturn[i].AddDependant(scenarioVariables);
                 assetHistoricalBlendReturn[i].AddDependant(assetHistoricalConfidence[i]);
                 assetHistoricalBlendReturn[i].AddDependant(assetBlendOneReturn[i]);
                 assetHistoricalBlendReturn[i].AddDependant(assetBlendTwoReturn[i]);
             }

             
             // update asset model
             List<ObjectModelData> oldReturn = new List<ObjectModelData>();
             for (int i = 0; i < assets.Length; i++)
             {
                 // Uses the same pause, replace, resume-all order as the historical worker.
                 assets[i].ReturnEstimates[historicalBlendKey].PauseUpdating();
                 oldReturn.Add(assets[i].ReturnEstimates[historicalBlendKey]);
                 assets[i].ReturnEstimates[historicalBlendKey] = assetHistoricalBlendReturn[i];
             }
             foreach (ObjectModelData oamd in oldReturn) { oamd.ResumeUpdating(); }

             return messages.ConstructReturnMessage(m);
        }

         /// <summary>
         /// Chooses one of two equilibrium methods by UseZenrifenMarketPortfolio. It then stores
         /// two outputs per asset: the return under the Equilibrium key and the beta under the Beta
         /// attribute key. Beta attribute requests are routed here too, so both outputs are always
         /// rewritten together.
         /// </summary>
         private Message MessageCalculateEquilibriumReturns(Message m)
         {
             Message ret = Message.NotHandledMessage;

            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

            Asset[] assets;
            TimeSeries[] timeSeries;
            ret = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries);

            if (ret.Successful)
            {
                BoolData useZenrifenMarketPortfolio;
                // If this lookup fails, the method ends here with the lookup's reply and the
                // stored estimates stay as they were.
                ret = this.m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.UseZenrifenMarketPortfolio, out useZenrifenMarketPortfolio);
                if (ret.Successful)
                {
                    DoubleData[] returns;
                    DoubleData[] assetBeta;
                    // false uses the weights of the portfolio named by MarketPortfolioID. true
                    // uses the market asset's own return series, via the RENDALIN worker.
                    if (!(bool)useZenrifenMarketPortfolio)
                    {
                        ret = CalculateEquilibriumReturns(out returns, out assetBeta, assets, timeSeries, frequency, scenarioID, useZenrifenMarketPortfolio, m.Action);
                    }
                    else
                    {
                        ret = CalculateEquilibriumReturnsRENDALIN(out returns, out assetBeta, assets, timeSeries, frequency, scenarioID, useZenrifenMarketPortfolio, m.Action);
                    }
                    // The swap below runs whatever reply the worker gave. After a failed
                    // calculation, the stored entries become the worker's fresh objects, whose
                    // Value was not set.
                    List<ObjectModelData> oldReturns = new List<ObjectModelData>();
                    AssetReturnEstimates.Key returnKey = new AssetReturnEstimates.Key(scenarioID, frequency, TAssetReturnEstimates.Equilibrium);
                    AttributesCollection<TAssetAttributeType>.Key returnBetaKey = new AttributesCollection<TAssetAttributeType>.Key(scenarioID, TAssetAttributeType.Beta);
                    for (int i = 0; i < assets.Length; i++)
                    {
                        // Return and beta entries go into one list, so none is resumed until both
                        // outputs of every asset have been replaced.
                        assets[i].ReturnEstimates[returnKey].PauseUpdating();
                        oldReturns.Add(assets[i].ReturnEstimates[returnKey]);
                        assets[i].ReturnEstimates[returnKey] = returns[i];
                        assets[i].Attributes[returnBetaKey].PauseUpdating();
                        oldReturns.Add(assets[i].Attributes[returnBetaKey]);
                        assets[i].Attributes[returnBetaKey] = assetBeta[i];
                    }
                    foreach (ObjectModelData md in oldReturns) { md.ResumeUpdating(); }
                }
            }
            return ret;
         }
         /// <summary>
         /// Calculate the Equilibrium Returns for the assets passed in:
         ///     r = p x B
         /// </summary>
         private Message CalculateEquilibriumReturns(out DoubleData[] returns, out DoubleData[] assetBeta, Asset[] assets, TimeSeries[] timeSeries, TFrequency freq, TScenarioID sID, BoolData useZenrifenMarketPortfolio, TMessageAction action)
         {
             // Equilibrium from market-portfolio weights, a covariance built from risk estimates
             // and correlations, historical returns, the risk-free rate and the market return
             // rate. Results are handed back through the out arrays; the caller writes them into
             // the model.
             List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
             List<Message> messages = new List<Message>();

             // get scenario data
             returns = new DoubleData[assets.Length];
             assetBeta = new DoubleData[assets.Length];
             // Both out arrays are filled with fresh objects before anything can fail, so the
             // caller can always index them for every asset.
             for (int i = 0; i < assets.Length; ++i)
             {
                 returns[i] = new DoubleData();
                 assetBeta[i] = new DoubleData();
             }

             ObjectModelData[] scenarios;
             // scenarios[i] follows the order of this array, so adding or moving a parameter means
             // shifting the casts below.
             messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                {
                      TScenarioParameterID.StartDate
                    , TScenarioParameterID.EndDate
                    , TScenarioParameterID.BaseCurrency
                    , TScenarioParameterID.RiskFreeRate
                    , TScenarioParameterID.MarketReturnRate
                    , TScenarioParameterID.MarketPortfolioID
                    , TScenarioParameterID.ActiveRiskEstimationType
                }, out scenarios));
             DateData dataStart = (DateData)scenarios[0];
             DateData dataEnd = (DateData)scenarios[1];
             StringData baseCurrency = (StringData)scenarios[2];
             DoubleData rfr = (DoubleData)scenarios[3];
             DoubleData marketReturnRate = (DoubleData)scenarios[4];
             IntData portfolioID = (IntData)scenarios[5];
             EnumData scenarioRM = (EnumData)scenarios[6];
             scenarioVariables.Add(useZenrifenMarketPortfolio);
             scenarioVariables.Add(dataStart);
             scenarioVariables.Add(dataEnd);
             scenarioVariables.Add(rfr);
             scenarioVariables.Add(marketReturnRate);
             scenarioVariables.Add(portfolioID);
             scenarioVariables.Add(scenarioRM);

             Portfolio marketPortfolio;
             // The market portfolio ID must have a value and name an existing portfolio. Otherwise
             // a BadArgument reply is added, and that reply keeps the weights lookup and the
             // calculation below from running.
             if (portfolioID.Value.HasValue && this.m_Model.PortfolioModel.Portfolios.Contains(new Portfolio.Key((int)portfolioID)))
             {
                 marketPortfolio = this.m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)portfolioID)];
                 scenarioVariables.Add(marketPortfolio);
             }
             else
             {
                 messages.Add(new ErrorMessage(TMessageErrorCode.BadArgument, "The defined Market Portfolio does not exist in the Portfolio Model"));
             }

            // get return and cv
            DoubleData[] assetReturns;
            DoubleData[] assetRisk;
            MatrixData corrMatrix;

            if (action == TMessageAction.Calculate)
            {
                // Brings up to date the historical returns, the risk estimates for
                // ActiveRiskEstimationType and the full correlation matrix for that same risk
                // type.
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, freq, TAssetReturnEstimates.Historical, out assetReturns));
                messages.Add(this.m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, freq, (TAssetRiskEstimates)scenarioRM.Value, out assetRisk));
                messages.Add(this.m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, freq, (TAssetRiskEstimates)scenarioRM.Value, out corrMatrix));

                // Stays null unless the weights lookup below runs.
                double[] marketPortWeights = null;
                // Market weights come from the portfolio named by MarketPortfolioID, aligned with
                // the assets array, when that portfolio exists.
                if (messages.AllSuccessful())
                    messages.Add(this.m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, new Portfolio.Key((int)portfolioID), out marketPortWeights));

                // The calculator runs only when every reply so far succeeded, including the market
                // portfolio check and its weights.
                if (messages.AllSuccessful())
                {
                    // determine covariance as the history and matrix will be up to date
                    double[,] assetCovariance = this.m_UtilityCalculator.CorrelationToCovariance(assetRisk.ToDotNetArray(), (double[,])corrMatrix.Value);
                    // Both outputs come back as single rows, with one column per asset.
                    double[,] assetEquilibriumReturn;
                    double[,] assetEquilibriumBeta;

                    // utilize return calculator and structured data
                    if (this.m_ReturnCalculator.CalculateEquilibriumReturns(assetReturns.ToDotNetArray(), assetCovariance, assets.Length, 
                        Utility.FrequencyToInt(freq), marketPortWeights, (double)rfr, (double)marketReturnRate, out assetEquilibriumReturn, out assetEquilibriumBeta))
                    {
                        // Column i of each output row is asset i's beta or equilibrium return.
                        for (int i = 0; i < assets.Length; ++i)
                        {
                            assetBeta[i].Value = assetEquilibriumBeta[0, i];
                            returns[i].Value = assetEquilibriumReturn[0, i];
                        }
                    }
                    else
                    {
                        messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "CalculateEquilibriumReturns did not complete successfully."));
                    }
                }
            }
            else
            {
                // The GetCalculatingData path fetches the same inputs without recalculating them
                // so they can be linked. It takes the correlation matrix directly from
                // AssetCorrelations under the same (sID, freq, risk type) key.
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, freq, TAssetReturnEstimates.Historical, out assetReturns));
                messages.Add(this.m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID, freq, (TAssetRiskEstimates)scenarioRM.Value, out assetRisk));

                corrMatrix = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, (TAssetRiskEstimates)scenarioRM.Value)];

                for (int i = 0; i < assets.Length; ++i)
                {
                    // Copies the stored beta and equilibrium values, which the caller will replace
                    // with these objects.
                    assetBeta[i].CopyValue(assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.Beta)]);
                    returns[i].CopyValue(assets[i].ReturnEstimates[new AssetReturnEstimates.Key(sID, freq, TAssetReturnEstimates.Equilibrium)]);
                }
            }

            // The correlation matrix is linked after both branches because each branch obtains it
            // in a different way.
            scenarioVariables.Add(corrMatrix);

            // do the depency marking
            for (int i = 0; i < assets.Length; ++i)
            {
                // Beta and return share the same inputs: the scenario parameters, the asset, its
                // historical return and its risk estimate.
                assetBeta[i].DerivedData = true;
                assetBeta[i].DescriptiveString = "Beta (" + assets[i].AssetModelDisplayName + ")";
                assetBeta[i].AddDependant(scenarioVariables);
                assetBeta[i].AddDependant(assets[i]);
                assetBeta[i].AddDependant(assetReturns[i]);
                assetBeta[i].AddDependant(assetRisk[i]);

                returns[i].DerivedData = true;
                returns[i].DescriptiveString = "Equilibrium Return (" + assets[i].AssetModelDisplayName + ")";
                returns[i].AddDependant(scenarioVariables);
                returns[i].AddDependant(assets[i]);
                returns[i].AddDependant(assetReturns[i]);
                returns[i].AddDependant(assetRisk[i]);
            }
            // The caller uses this reply as its result and performs the model update itself.
            return messages.ConstructReturnMessage();
        }
         /// <summary>
         /// Calculate the Equilibrium Returns using the Zenrifen Market Portfolio:
         ///         r = p x R(E)x R(M)
         /// </summary>
         private Message CalculateEquilibriumReturnsRENDALIN(out DoubleData[] returns, out DoubleData[] assetBeta, Asset[] assets, TimeSeries[] timeseries, TFrequency freq, TScenarioID sID, BoolData useZenrifenMarketPortfolio, TMessageAction action)
         {
             // Equilibrium from the market asset's own return series rather than portfolio
             // weights. The market series is prepared and aligned to the dates of the assets'
             // adjusted returns before the calculator sees both.
             List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
             List<Message> messages = new List<Message>();

             // get scenario data
            returns = new DoubleData[assets.Length];
            assetBeta = new DoubleData[assets.Length];
            for (int i = 0; i < assets.Length; ++i)
            {
                returns[i] = new DoubleData();
                assetBeta[i] = new DoubleData();
            }

            ObjectModelData[] scenarios;
            // Besides rates and dates, this needs the scenario's adjusted return matrix and its
            // dates, so the market series can be set against the same periods as the assets.
            messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                {
                      TScenarioParameterID.StartDate
                    , TScenarioParameterID.EndDate
                    , TScenarioParameterID.BaseCurrency
                    , TScenarioParameterID.AdjustReturnsForInflation
                    , TScenarioParameterID.RiskFreeRate
                    , TScenarioParameterID.MarketReturnRate
                    , TScenarioParameterID.MarketProxyAsset
                    , TScenarioParameterID.ReturnDataAdjusted
                    , TScenarioParameterID.ReturnDataAdjustedDates
                }, out scenarios));
            DateData dataStart = (DateData)scenarios[0];
            DateData dataEnd = (DateData)scenarios[1];
            StringData baseCurrency = (StringData)scenarios[2];
            BoolData adjustForInflation = (BoolData)scenarios[3];
            DoubleData rfr = (DoubleData)scenarios[4];
            DoubleData marketReturnRate = (DoubleData)scenarios[5];
            StringData marketAssetID = (StringData)scenarios[6];
            MatrixData assetMonthlyReturns = (MatrixData)scenarios[7];
            MatrixData assetMonthlyReturnsDates = (MatrixData)scenarios[8];
            // Every parameter except the dates matrix is linked, together with the Zenrifen flag
            // passed in by the caller.
            scenarioVariables.Add(useZenrifenMarketPortfolio);
            scenarioVariables.Add(dataStart);
            scenarioVariables.Add(dataEnd);
            scenarioVariables.Add(baseCurrency);
            scenarioVariables.Add(adjustForInflation);
            scenarioVariables.Add(rfr);
            scenarioVariables.Add(marketReturnRate);
            scenarioVariables.Add(marketAssetID);
            scenarioVariables.Add(assetMonthlyReturns);

            // Use Zenrifen Market Portfolio Asset
            Asset marketPortfolioAsset = this.m_Model.AssetModel.MarketPortfolioAsset;
            // The market asset comes from AssetModel.MarketPortfolioAsset, and both it and its
            // time series are linked. When it is absent, an error is added that keeps the
            // calculation below from running.
            if (marketPortfolioAsset != null)
            {
                scenarioVariables.Add(marketPortfolioAsset);
                scenarioVariables.Add(marketPortfolioAsset.TimeSeries);
            }
            else
            {
                messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "Unable to get Market Asset"));
            }

            if (action == TMessageAction.Calculate)
            {
                // Nothing is computed unless every reply so far succeeded. That also ensures
                // marketPortfolioAsset is not null when it is used below.
                if (messages.AllSuccessful())
                {
                    // Recalculate the monthly returns for the Market Asset with respect to dates
                    double[,] marketReturnData;
                    DateTime[] marketDates;
                    // The market asset is run through the same date, currency and inflation
                    // adjustment as the assets so that both series share periods.
                    messages.Add(this.m_ModelCalculatorUtility.PrepareAdjustedDatesAndReturns(
                                        new Asset[] { marketPortfolioAsset },
                                        new TimeSeries[] { marketPortfolioAsset.TimeSeries },
                                        sID, freq, dataStart, dataEnd,
                                        (string)baseCurrency, out marketDates,
                                        out marketReturnData,
                                        (bool)adjustForInflation, false));

                    // The market series was prepared with useMLE false, the same setting that
                    // produces the ReturnDataAdjusted matrix the assets use here.
                    if (messages.AllSuccessful())
                    {
                        // The assets' adjusted returns and their dates are the scenario variables
                        // looked up above.
                        double[,] marketASADRs = (double[,])assetMonthlyReturns.Value;
                        DateTime[] marketASADates = (DateTime[])assetMonthlyReturnsDates.Value;

                        // Construct double[] from the market return data
                        double[] marketMonthlyReturns = new double[marketReturnData.Length];
                        // Flattens the market asset's return column into a vector. Only one asset
                        // was prepared, so each row holds one value and Length matches the number
                        // of periods.
                        for (int i = 0; i < marketReturnData.Length; ++i)
                            marketMonthlyReturns[i] = marketReturnData[i, 0];

                        double[] marketAssetXCSRData;
                        // Trims the market vector against the assets' adjusted dates, so the
                        // calculator receives a market series matched to the master date list.
                        Utility.TruncateTimeSeriesValuesToMasterDateListRange(out marketAssetXCSRData, marketMonthlyReturns,
                            marketDates, marketASADates);

                        double[,] assetEquilibriumReturn;
                        double[,] assetEquilibriumBeta;

                        // utilize return calculator and structured data
                        if (this.m_ReturnCalculator.CalculateEquilibriumReturnsWCM(
                            marketASADRs,
                            assets.Length,
                            marketAssetXCSRData,
                            Utility.FrequencyToInt(freq),
                            (double)rfr,
                            (double)marketReturnRate,
                            out assetEquilibriumReturn,
                            out assetEquilibriumBeta))
                        {
                            // Column i of each output row is asset i's beta or equilibrium return.
                            for (int i = 0; i < assets.Length; ++i)
                            {
                                assetBeta[i].Value = assetEquilibriumBeta[0, i];
                                returns[i].Value = assetEquilibriumReturn[0, i];
                            }
                        }
                        else
                        {
                            messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "CalculateEquilibriumReturnsRENDALIN did not complete successfully."));
                        }
                    }
                }
            }
            else
            {
                // The GetCalculatingData path copies the stored beta and equilibrium values; no
                // other inputs are fetched.
                for (int i = 0; i < assets.Length; ++i)
                {
                    assetBeta[i].CopyValue(assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.Beta)]);
                    returns[i].CopyValue(assets[i].ReturnEstimates[new AssetReturnEstimates.Key(sID, freq, TAssetReturnEstimates.Equilibrium)]);
                }
            }

            for (int i = 0; i < assets.Length; ++i)
            {
                // Results are linked only to the scenario inputs and to the asset, not to any
                // per-asset return or risk estimate.
                assetBeta[i].DerivedData = true;
                assetBeta[i].DescriptiveString = "Beta RENDALIN (" + assets[i].AssetModelDisplayName + ")";
                assetBeta[i].AddDependant(scenarioVariables);
                assetBeta[i].AddDependant(assets[i]);

                returns[i].DerivedData = true;
                returns[i].DescriptiveString = "Equilibrium RENDALIN Return (" + assets[i].AssetModelDisplayName + ")";
                returns[i].AddDependant(scenarioVariables);
                returns[i].AddDependant(assets[i]);
            }
            return messages.ConstructReturnMessage();
        }

        /// <summary>
        /// Prepares the assets and their time series, then runs the Black-Litterman worker only if
        /// preparation succeeded.
        /// </summary>
        private Message MessageCalculateBlackLittermanReturns(Message m)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

            Asset[] assets;
            TimeSeries[] timeseries;
            ret = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeseries);

            if (ret.Successful)
            {
                ret = CalculateBlackLittermanReturns(assets, timeseries, frequency, scenarioID, m);
            }
            return ret;
        }
        // we are creating a vector of expected returns from view returns
        // Our matrix problem:  Rbl = W*inv(inv(cW*cov)+inv(P*Omega*Pt))*(inv(cWCov)*Rp+inv(Omega*Pt*P)*V);
        //we need to put flags in a special format...
        //  that format is a matrix with each column being 0, 1, or -1
        /// <summary>
        /// Calculate the Black Litterman Returns for the assets passed in:
        ///     E{r} = (1/a (S)^-1 + z'WQ^-1WzS^-1) x (1/a (S)^-1 x r + z'WQ^-1y)
        ///          = S + SWz(Wz'SWz + (1/a)Q)^-1Wz'S
        ///          
        /// r represents the equilibrium asset returns, calculated from the market portfolio. 
        /// z the pick matrix which determines which assets are involved in the views.
        /// y the view values which contains the expected asset returns for the selected assets
        /// Q is the asset return covariance matrix for the selected assets. 
        /// S represents the covariance of the expected asset returns adjusted for the confidence in the views.
        ///    being a representation of the investors confidence over all of the views.
        /// a is an adjustment factor.
        ///  We are using that the ith view forms the ith row of the matrix Wz
        ///  and the ith confidence ws the ith diagonal entry of the matrix W.
        /// </summary>
        /// <param name="assets">The assets to which these returns should apply.</param>
        /// <param name="timeseries">Not used, but is  provided uniformly for all member functions acting on assets.</param>
        /// <param name="freq">The frequecy to use for calculating this return estimates.</param>
        /// <param name="sID">The scenario ID to use to gather scenario data, as well as the one to store results in.</param>
        /// <returns>The result.</returns>
        private Message CalculateBlackLittermanReturns(Asset[] assets, TimeSeries[] timeseries, TFrequency freq, TScenarioID sID, Message m)
        {
            // Collects inputs for the Black-Litterman blend, runs it on Calculate, links the
            // results and replaces each asset's entry under the BlackLitterman key.
            List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            // get scenario data
            AssetReturnEstimates.Key blackLReturnKey = new AssetReturnEstimates.Key(sID, freq, TAssetReturnEstimates.BlackLitterman);
            // Results start as NaN, so an asset keeps NaN when the calculation does not run or
            // fails.
            DoubleData[] assetBLReturn = new DoubleData[assets.Length];
            for (int i = 0; i < assets.Length; ++i)
            {
                assetBLReturn[i] = new DoubleData(double.NaN);
            }

            ObjectModelData[] scenarios;
            // tau is BlackLittermanCovarianceWeight, passed to the calculator as the covariance
            // scale. The views collection and the risk type are read in the same lookup.
            messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                {
                      TScenarioParameterID.StartDate
                    , TScenarioParameterID.EndDate
                    , TScenarioParameterID.BlackLittermanCovarianceWeight
                    , TScenarioParameterID.BlackLittermanViews
                    ,TScenarioParameterID.ActiveRiskEstimationType
                }, out scenarios));
            DateData start = (DateData)scenarios[0];
            DateData stop = (DateData)scenarios[1];
            DoubleData tau = (DoubleData)scenarios[2];
            BlackLittermanViewCollection BLViews = (BlackLittermanViewCollection)scenarios[3];
            EnumData riskModel = (EnumData)scenarios[4];
            scenarioVariables.Add(start);
            scenarioVariables.Add(stop);
            scenarioVariables.Add(tau);
            scenarioVariables.Add(riskModel);
            scenarioVariables.Add(BLViews);

            // The views are taken from the collection for these assets, and their count sizes the
            // arrays below. For example, 2 views over 4 assets give viewReturns and
            // viewConfidences of length 2 and a pick array of length 8.
            List<BlackLittermanView> views = BLViews.GetAllViews(assets);

            // setup the matrix arguments
            double[] viewReturns = new double[views.Count];
            double[] viewConfidences = new double[views.Count];
            double[] pick = new double[views.Count * assets.Length];
            for (int view = 0; view < views.Count; ++view)
            {
                // Index k of viewReturns, of viewConfidences and of the pick matrix's rows all
                // describe the same view.
                viewReturns[view] = (double)views[view].View;
                viewConfidences[view] = (double)views[view].Confidence;
                for (int a = 0; a < assets.Length; ++a)
                {
                    // The indicator is looked up by AssetModelID but stored at this array
                    // position, so the index of each asset here must match its position in the
                    // covariance and equilibrium returns. The views-by-assets matrix is laid out
                    // column by column, the order the MATLAB array reads it.
                    pick[a * views.Count + view] = (int)(views[view].GetIndicator(assets[a].AssetModelID));
                }
            }
            // Each view object is linked as an input, alongside the collection that holds them.
            for (int view = 0; view < views.Count; ++view)
            {
                scenarioVariables.Add(views[view]);
            }

            // if we are calculating...
            DoubleData[] returns;
            MatrixData corrMatrix;
            double[] riskArray;
            double[,] FullCovariance;
            double[] initialEquilibriumReturn;
            double[,] assetBLRet;

            if (m.Action == TMessageAction.Calculate)
            {
                // The prior is the equilibrium return set, brought up to date first, together with
                // the correlations and risk estimates for the scenario's risk type.
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, freq, TAssetReturnEstimates.Equilibrium, out returns));
                messages.Add(this.m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, freq, (TAssetRiskEstimates)riskModel.Value, out corrMatrix));
                messages.Add(this.m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, freq, (TAssetRiskEstimates)riskModel.Value, out riskArray));

                if (messages.AllSuccessful())
                {
                    // The covariance is built from the per-asset risk vector and the correlation
                    // matrix of the same risk type.
                    FullCovariance = this.m_UtilityCalculator.CorrelationToCovariance(riskArray, (double[,])corrMatrix.Value);
                    // A zero-filled vector of length assets.Length is passed as
                    // initialEquilibriumReturn, alongside the equilibrium returns.
                    initialEquilibriumReturn = new double[assets.Length];
                    if (this.m_ReturnCalculator.CalculateBlackLittermanReturns(FullCovariance, assets.Length, pick, viewReturns, viewConfidences, (double)tau, returns.ToDotNetArray(), initialEquilibriumReturn, out assetBLRet))
                    {
                        // Column asset of the single result row is that asset's Black-Litterman
                        // return.
                        for (int asset = 0; asset < assets.Length; ++asset)
                        {
                            assetBLReturn[asset].Value = assetBLRet[0, asset];
                        }
                    }
                    else
                    {
                        messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "CalculateBlackLittermanReturns did not complete successfully."));
                    }
                }

            }
            else // otherwise we are just retrieving/copying
            {
                // The GetCalculatingData path fetches the equilibrium returns without
                // recalculating them, because they are linked below, and reads the stored
                // correlation matrix.
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, freq, TAssetReturnEstimates.Equilibrium, out returns));
                corrMatrix = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, (TAssetRiskEstimates)riskModel.Value)];
                for (int i = 0; i < assets.Length; ++i)
                {
                    assetBLReturn[i].CopyValue(assets[i].ReturnEstimates[blackLReturnKey]);
                }
            }

            scenarioVariables.Add(corrMatrix);

            // Each result is linked to the scenario inputs, the views, its asset and its
            // equilibrium return.
            for (int asset = 0; asset < assets.Length; ++asset)
            {
                assetBLReturn[asset].DerivedData = true;
                assetBLReturn[asset].DescriptiveString = "Black-Litterman Return (" + assets[asset].AssetModelDisplayName + ")";
                assetBLReturn[asset].AddDependant(scenarioVariables);
                assetBLReturn[asset].AddDependant(assets[asset]);
                assetBLReturn[asset].AddDependant(returns[asset]);
            }

            // update asset model
            List<ObjectModelData> oldReturns = new List<ObjectModelData>();
            for (int i = 0; i < assets.Length; ++i)
            {
                // Uses the same pause, replace, resume-all order as the other per-asset workers.
                assets[i].ReturnEstimates[blackLReturnKey].PauseUpdating();
                oldReturns.Add(assets[i].ReturnEstimates[blackLReturnKey]);
                assets[i].ReturnEstimates[blackLReturnKey] = assetBLReturn[i];
            }
            foreach (ObjectModelData md in oldReturns) { md.ResumeUpdating(); }

            return messages.ConstructReturnMessage(m);
        }

         /// <summary>
         /// Views are user-entered numbers. Calculate with a Value stores that number for one
         /// asset, while Calculate without one returns an error. GetCalculatingData returns the
         /// PrepareAssets reply and changes nothing.
         /// </summary>
         private Message MessageCalculateViews(Message m, TAssetReturnEstimates viewsType)
         {
             TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
             TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

            AssetReturnEstimates.Key viewsKey = new AssetReturnEstimates.Key(scenarioID, frequency, viewsType);

            Asset[] assets;
            Message ret = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

            if (ret.Successful)
            {
                if (m.Action == TMessageAction.Calculate)
                {
                    if (m.HasData(TMessageData.Value))
                    {
                        // Only the asset named by AssetID receives the value, looked up in
                        // SelectedAssets under Asset.Key(AssetID, 0). The new entry is a plain
                        // value with no derived flag and no linked inputs.
                        string assetModelID = (string)m.GetData(TMessageData.AssetID);
                        double value = (double)m.GetData(TMessageData.Value);

                        m_Model.AssetModel.SelectedAssets[new Asset.Key(assetModelID, 0)].ReturnEstimates[viewsKey] = new DoubleData(value);
                    }
                    else
                    {
                        // ensure that there is something stored for this asset in case the GUI is trying to rework it
                        for (int i = 0; i < assets.Length; ++i)
                        {
                            // A NaN placeholder is stored only for assets that have no entry, so
                            // existing views survive a request that lacks a value.
                            if (assets[i].ReturnEstimates[viewsKey] == null)
                            {
                                assets[i].ReturnEstimates[viewsKey] = new DoubleData(double.NaN);
                            }
                        }

                        // returns now do not call recalcualteReturns so we can return an error
                        ret = new ErrorMessage(TMessageErrorCode.InternalCalculationError, "Asset views must be supplied");
                    }
                }
            }
            return ret;
         }

        private Message MessageCalculateImpliedReturns(Message m)
        {
            // Prepares the assets and their time series, then runs the implied-return worker only
            // if preparation succeeded.
            Message ret = Message.NotHandledMessage;
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

            Asset[] assets;
            TimeSeries[] timeSeries;
            ret = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries);

            if (ret.Successful)
            {
                ret = CalculateImpliedReturns(assets, timeSeries, frequency, scenarioID, m);
            }
            return ret;
        }
         private Message CalculateImpliedReturns(Asset[] assets, TimeSeries[] timeSeries, TFrequency freq, TScenarioID sID, Message m)
         {
             // Computes implied returns per asset from the adjusted return data, a covariance, the
             // current portfolio's weights, asset types, a risk aversion and one anchor asset with
             // a known expected return. The results replace the entries under the Implied key.
             List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
             List<Message> messages = new List<Message>();

             // get scenario data
             AssetReturnEstimates.Key impliedReturnKey = new AssetReturnEstimates.Key(sID, freq, TAssetReturnEstimates.Implied);
             DoubleData[] assetImpliedReturn = new DoubleData[assets.Length];
             for (int i = 0; i < assets.Length; ++i)
             {
                 assetImpliedReturn[i] = new DoubleData();
             }

             ObjectModelData[] scenarios;
             messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                {
                      TScenarioParameterID.ImpliedAnchorInstrument
                    , TScenarioParameterID.ImpliedRiskAversion
                    , TScenarioParameterID.ImpliedExpectedReturns
                    , TScenarioParameterID.CurrentPortfolioID
                    , TScenarioParameterID.ActiveRiskEstimationType
                    , TScenarioParameterID.ReturnDataAdjusted
                }, out scenarios));
            // The anchor asset, risk aversion and the anchor's expected return are the ones the return
            // page sets, the weights the current portfolio's (ImpliedAsset, ImpliedInverseRiskAversion,
            // ActivenessFactor and CurrentAssetWeightsPortfolio were other names).

            StringData implied = (StringData)scenarios[0];
            DoubleData riskAversion = (DoubleData)scenarios[1];
            DoubleData anchorExpectedReturn = (DoubleData)scenarios[2];
            IntData current = (IntData)scenarios[3];
            EnumData scenarioRM = (EnumData)scenarios[4];
            MatrixData returnDataAdjusted = (MatrixData)scenarios[5];
            scenarioVariables.Add(implied);
            scenarioVariables.Add(riskAversion);
            scenarioVariables.Add(anchorExpectedReturn);
            scenarioVariables.Add(current);
            scenarioVariables.Add(scenarioRM);
            scenarioVariables.Add(returnDataAdjusted);

            // Verify that a valid asset has been selected as the implied Asset
            int impliedIndex = this.m_ModelCalculatorUtility.GetAssetDisplayOrder(m, implied);
            // impliedIndex is the anchor's position in display order and goes to the calculator as
            // is. -1 means the anchor is not among the selected assets; it adds a BadArgument
            // reply, which keeps the calculation from running.
            if(impliedIndex == -1)
            {
                messages.Add(new ErrorMessage(TMessageErrorCode.BadArgument, "Could not find implied asset within selected assets"));
            }

            // The current portfolio ID must hold valid data and name an existing portfolio. That
            // portfolio is linked here, and its weights are read on the Calculate path.
            if (((IntData)current).IsValidData() && this.m_Model.PortfolioModel.Portfolios.Contains(new Portfolio.Key((int)current)))
            {
                Portfolio currentPortfolio = this.m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)current)];
                scenarioVariables.Add(currentPortfolio);
            }
            else
            {
                messages.Add(new ErrorMessage(TMessageErrorCode.BadArgument, "The defined Current Portfolio does not exist in the Portfolio Model"));
            }

             DoubleData[] risks;
             MatrixData corrMatrix;
             double[] currentWeights;
             EnumData[] assetType;
             // Stays null unless the asset-type lookup runs, and that lookup runs only after the
             // replies before it succeeded.
             int[] tempAssetType = null;
             double[,] returnsMatrix;
             double[,] FullCovariance;
             double[,] assetImplRet;

            if (m.Action == TMessageAction.Calculate)
            {
                // Reads the weights of the scenario's current portfolio for these assets.
                messages.Add(this.m_ModelCalculatorUtility.GetCurrentWeights(assets, sID, out currentWeights));
                // The asset types are read once the anchor asset and the current portfolio are found.
                if (messages.AllSuccessful())
                    messages.Add(this.m_ModelCalculatorUtility.GetAssetTypeIndicatorVector(sID, assets, out assetType, out tempAssetType));
                // The per-asset risk estimates from the chosen risk model, used to build the
                // covariance.
                messages.Add(this.m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, freq, (TAssetRiskEstimates)scenarioRM.Value, out risks));
                // The correlation matrix is for the same risk type as the risk estimates, so the
                // two combine into one covariance.
                messages.Add(this.m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, freq, (TAssetRiskEstimates)scenarioRM.Value, out corrMatrix));

                // The calculator runs only when every reply succeeded, which also guarantees
                // tempAssetType was set.
                if (messages.AllSuccessful())
                {
                    // Uses the ReturnDataAdjusted matrix read from the scenario rather than a
                    // per-asset estimate.
                    returnsMatrix = (double[,])returnDataAdjusted.Value;
                    FullCovariance = this.m_UtilityCalculator.CorrelationToCovariance(risks.ToDotNetArray(), (double[,])corrMatrix.Value);

                    // The output is one row with a column per asset, read as assetImplRet[0, i].
                    if (this.m_ReturnCalculator.CalculateImpliedReturns( returnsMatrix, Utility.FrequencyToInt(freq), 
                        FullCovariance, currentWeights, tempAssetType, (double)riskAversion, impliedIndex, (double)anchorExpectedReturn, out assetImplRet))
                    {
                        for (int i = 0; i < assets.Length; ++i)
                        {
                            assetImpliedReturn[i].Value = assetImplRet[0, i];
                        }
                    }
                    else
                    {
                        messages.Add(new ErrorMessage(TMessageErrorCode.InternalCalculationError, "CalculateImpliedReturns did not complete successfully."));
                    }
                }
            }
            else
            {
                // The GetCalculatingData path fetches the risk estimates without recalculating
                // them so they can be linked, and reads the stored correlations under the same
                // key.
                messages.Add(this.m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID, freq, (TAssetRiskEstimates)scenarioRM.Value, out risks));

                corrMatrix = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, (TAssetRiskEstimates)scenarioRM.Value)];
                for (int i = 0; i < assets.Length; i++)
                {
                    assetImpliedReturn[i].CopyValue(assets[i].ReturnEstimates[impliedReturnKey]);
                }
            }
            scenarioVariables.Add(corrMatrix);

            // Each implied return is linked to the scenario inputs, the current portfolio, its
            // asset and its risk estimate.
            for (int i = 0; i < assetImpliedReturn.Length; ++i)
            {
                assetImpliedReturn[i].DerivedData = true;
                assetImpliedReturn[i].DescriptiveString = "Implied Return (" + assets[i].AssetModelDisplayName + ")";
                assetImpliedReturn[i].AddDependant(scenarioVariables);
                assetImpliedReturn[i].AddDependant(assets[i]);
                assetImpliedReturn[i].AddDependant(risks[i]);
            }

            // update asset model
            List<ObjectModelData> oldReturns = new List<ObjectModelData>();
            for (int i = 0; i < assets.Length; i++)
            {
                // Uses the same pause, replace, resume-all order as the other per-asset workers.
                assets[i].ReturnEstimates[impliedReturnKey].PauseUpdating();
                oldReturns.Add(assets[i].ReturnEstimates[impliedReturnKey]);
                assets[i].ReturnEstimates[impliedReturnKey] = assetImpliedReturn[i];
            }
            foreach (ObjectModelData md in oldReturns)
            {
                md.ResumeUpdating();
            }

            return messages.ConstructReturnMessage(m);
        }
        #region Portfolio Attributes
        /// <summary>
        /// Calculate the Portfolio Attributes depending on the Subject, Action and attribute type in the message
        /// </summary>
        /// <param name="m">The Message</param>
        /// <returns>The Result</returns>
        private Message MessageCalculatePortfolioAttributes(Message m)
        {
            // Attribute types not listed in the switch below leave the reply as NotHandled.
            Message ret = Message.NotHandledMessage;

            if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.GetCalculatingData)
            {
                if (m.Subject == TMessageSubject.Portfolio)
                {
                    if (!m.HasData(TMessageData.Frequency))
                    {
                        EnumData frequency_scenarioParameterEnumData;
                        Message scenarioLookupMessage = this.m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID),
                            TScenarioParameterID.ActiveFrequency, out frequency_scenarioParameterEnumData);

                        // A failed ActiveFrequency lookup is tolerated here: NullFrequency is
                        // stored in the message instead.
                        if (scenarioLookupMessage.Successful)
                        {
                            m.AddData(TMessageData.Frequency, (TFrequency)frequency_scenarioParameterEnumData.Value);
                        }
                        else
                        {
                            m.AddData(TMessageData.Frequency, TFrequency.NullFrequency);
                        }
                    }

                    TPortfolioAttributeType portfolioAttributeType = (TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType);
                    switch (portfolioAttributeType)
                    {
                        case TPortfolioAttributeType.PortfolioReturn:
                            ret = this.MessageCalculatePortfolioReturn(m);
                            break;

                        // The three relative types share one worker, which chooses the benchmark
                        // parameter by type.
                        case TPortfolioAttributeType.RelativeReturnRB:
                        case TPortfolioAttributeType.RelativeReturnCB:
                        case TPortfolioAttributeType.ReturnRelativeIB:
                            ret = this.MessageCalculateRelativePortfolioReturn(m, portfolioAttributeType);
                            break;

                        case TPortfolioAttributeType.HistoricalGeometricReturn:
                            ret = this.MessageCalculatePortfolioHistoricalGeometricReturn(m, false);
                            break;

                        // Geometric, public and private share one worker. The attribute type
                        // decides which return and risk pair feeds the geometric formula.
                        case TPortfolioAttributeType.GeometricReturn:
                        case TPortfolioAttributeType.PublicReturn:
                        case TPortfolioAttributeType.PrivateReturn:
                            ret = this.MessageCalculatePortfolioExpectedGeometricReturn(m, (TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType));
                            break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Calculate the Portfolio Returns both cumulative and monthly returns
        /// </summary>
        /// <param name="m">The Message</param>
        /// <returns>The Result</returns>
        private Message MessageCalculatePortfolioReturn(Message m)
        {
            // The portfolio must exist before assets are prepared. Otherwise an
            // InternalCalculationError naming the ID is returned.
            Message ret = Message.NotHandledMessage;

            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
            if (this.m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                Asset[] assets;
                ret = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

                if (ret.Successful)
                {
                    ret = CalculatePortfolioReturn(assets, scenarioID, portfolioID, m);
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.InternalCalculationError, "No portfolio with id '" + portfolioID + "' exists");
            }
            return ret;
        }
        /// <summary>
        /// Calculate the Portfolio Geometric Return for Portfolio, Public and Private Portfolio 
        /// Return Type.
        /// </summary>
        /// <param name="m">The Message.</param>
        /// <param name="attributeType">Type of the Portfolio Attribute.</param>
        /// <returns>The Result.</returns>
        private Message MessageCalculatePortfolioExpectedGeometricReturn(Message m, TPortfolioAttributeType attributeType)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // Only the portfolio's existence is checked here, since this worker needs no asset
            // list.
            if (this.m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                ret = CalculatePortfolioExpectedGeometricReturn(scenarioID, portfolioID, attributeType, m);
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.InternalCalculationError, "Portfolio ID '" + portfolioID + "' does not exist.");
            }
            return ret;
        }
        /// <summary>
        /// Calculate the Portfolio Returns both cumulative and monthly returns
        /// </summary>
        private Message CalculatePortfolioReturn(Asset[] assets, TScenarioID sID, Portfolio.Key pID, Message m)
        {
            // Computes one portfolio return from the asset return estimates and the portfolio's
            // weights. Frequency and estimate type come from ActiveFrequency and
            // ActiveReturnEstimationType, not from the message. The result is stored as the
            // portfolio's PortfolioReturn attribute for the scenario.
            List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            // get scenario data
            AttributesCollection<TPortfolioAttributeType>.Key portReturnsKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioReturn);
            DoubleData portfolioReturn = new DoubleData();

            ObjectModelData[] scenarios;
            messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                {
                    //  Return specific
                      TScenarioParameterID.ActiveFrequency
                    // param for return
                    , TScenarioParameterID.ActiveReturnEstimationType
                }, out scenarios));

            EnumData scenarioFrequency = (EnumData)scenarios[0];
            EnumData scenarioReturnType = (EnumData)scenarios[1];
            scenarioVariables.Add(scenarioFrequency);
            scenarioVariables.Add(scenarioReturnType);

            // Get the Portfolio associated with the portfolio ID passed in
            Portfolio portfolio = this.m_Model.PortfolioModel.Portfolios[pID];
            // The portfolio itself is linked as an input, next to the two scenario parameters.
            scenarioVariables.Add(portfolio);

            // get return and cv

            DoubleData[] assetReturns;
            double[] portfolioWeights;

            if (m.Action == TMessageAction.Calculate)
            {
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID,
                    (TFrequency)scenarioFrequency.Value,
                    (TAssetReturnEstimates)scenarioReturnType.Value, 
                    out assetReturns));

                // Weights are returned in the same asset order as the return estimates, so the two
                // arrays pair up by index.
                messages.Add(this.m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out portfolioWeights));

                if (messages.AllSuccessful())
                {
                    portfolioReturn.Value = this.m_UtilityCalculator.CalculatePortfolioReturn((double[])assetReturns.ToDotNetArray(), portfolioWeights);
                }
            }
            else
            {
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID,
                    (TFrequency)scenarioFrequency.Value,
                    (TAssetReturnEstimates)scenarioReturnType.Value, 
                    out assetReturns));

                // The GetCalculatingData path copies the stored PortfolioReturn attribute.
                portfolioReturn.CopyValue(portfolio.Attributes[portReturnsKey]);
            }

            // Every asset return is linked, whichever branch fetched it.
            for (int i = 0; i < assetReturns.Length; ++i)
            {
                scenarioVariables.Add(assetReturns[i]);
            }

            portfolioReturn.DerivedData = true;
            portfolioReturn.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", portReturnsKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID);
            portfolioReturn.AddDependant(scenarioVariables);

            // Replaces the attribute directly, with no pause and resume around it.
            portfolio.Attributes[portReturnsKey] = portfolioReturn;

            return messages.ConstructReturnMessage(m);
        }
        /// <summary>
        /// Calculate the Portfolio Return relative to the benchmark (RelativeReturnRB), the second benchmark
        /// (ReturnRelativeIB) or risk adjusted portfolio (RelativeReturnCB)
        /// </summary>
        private Message MessageCalculateRelativePortfolioReturn(Message m, TPortfolioAttributeType relativeType)
        {
            Message ret = Message.NotHandledMessage;

            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // if the portfolio we are calculating a relative return for is in the collection
            if (this.m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(portfolioID))
            {
                // get the name of the benchmark portfolio
                IntData cbid;
                // The benchmark parameter depends on the type: RelativeReturnRB reads
                // BenchmarkOnePortfolioID, ReturnRelativeIB reads BenchmarkTwoPortfolioID, and
                // RelativeReturnCB, or any other type, reads RiskAdjustedPortfolioID.
                if (relativeType == TPortfolioAttributeType.RelativeReturnRB)
                {
                    ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.BenchmarkOnePortfolioID, out cbid);
                }
                else if (relativeType == TPortfolioAttributeType.ReturnRelativeIB)
                {
                    ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.BenchmarkTwoPortfolioID, out cbid);
                }
                else
                {
                    ret = m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.RiskAdjustedPortfolioID, out cbid);
                }

                // A failed benchmark lookup is returned as is. The benchmark portfolio must exist
                // before assets are prepared.
                if(ret.Successful)
                {
                    // if the Selected Benchmark Portfolio is in the collection, continue,
                    if (this.m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(new Portfolio.Key((int)cbid)))
                    {
                        Asset[] assets;
                        ret = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

                        if (ret.Successful)
                        {
                            ret = CalculateRelativePortfolioReturn(assets, scenarioID, portfolioID, cbid, relativeType, m);
                        }
                    }
                    // Else we can not find the PortfolioID in the Portfolios collection, so return an Error Message
                    else
                    {
                        ret = new ErrorMessage(TMessageErrorCode.InternalCalculationError, "The specified benchmark portfolio '" + cbid + "' does not exist in the PortfolioModel");
                    }
                }
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.InternalCalculationError, "No portfolio with id '" + portfolioID + "' exists");
            }
            return ret;
        }

        #endregion
        /// <summary>
        /// Computes a relative return from one set of asset return estimates and two weight
        /// vectors, the portfolio's and the benchmark's, all in asset order. The result is stored
        /// under the relative type's attribute key.
        /// </summary>
        private Message CalculateRelativePortfolioReturn(Asset[] assets, TScenarioID sID, Portfolio.Key pID, IntData benchID, TPortfolioAttributeType relativeType, Message m)
        {
            List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            // get scenario data and benchmark return 
            AttributesCollection<TPortfolioAttributeType>.Key portRelRetKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, relativeType);
            
            DoubleData portfolioRelativeReturn = new DoubleData();

            ObjectModelData[] scenarios;
            messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                {
                    //  Return specific
                      TScenarioParameterID.ActiveFrequency
                    // param for return
                    , TScenarioParameterID.ActiveReturnEstimationType
                }, out scenarios));
            EnumData scenarioFrequency = (EnumData)scenarios[0];
            EnumData scenarioReturnType = (EnumData)scenarios[1];
            scenarioVariables.Add(scenarioFrequency);
            scenarioVariables.Add(scenarioReturnType);

            Portfolio portfolioOfInt = this.m_Model.PortfolioModel.Portfolios[pID];
            Portfolio portfolioOfBench = this.m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)benchID)];
            scenarioVariables.Add(portfolioOfInt);
            // Both the chosen benchmark ID and the benchmark portfolio are linked, alongside the
            // portfolio of interest.
            scenarioVariables.Add(benchID);
            scenarioVariables.Add(portfolioOfBench);

            // get return and risk
            DoubleData[] assetReturns;
            double[] portfolioWeightsPortfolioOfInt;
            double[] portfolioWeightsPortfolioOfBench;


            if (m.Action == TMessageAction.Calculate)
            {
                // Both weight vectors are read against the same asset array, so their indices line
                // up with the return estimates.
                messages.Add(this.m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out portfolioWeightsPortfolioOfInt));
                messages.Add(this.m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, new Portfolio.Key((int)benchID), out portfolioWeightsPortfolioOfBench));
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID,
                    (TFrequency)scenarioFrequency.Value,
                    (TAssetReturnEstimates)scenarioReturnType.Value,
                    out assetReturns));

                if (messages.AllSuccessful())
                {
                    portfolioRelativeReturn.Value = this.m_UtilityCalculator.CalculateRelativePortfolioReturn((double[])assetReturns.ToDotNetArray(), portfolioWeightsPortfolioOfInt, portfolioWeightsPortfolioOfBench);
                }
            }
            else
            {
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID,
                    (TFrequency)scenarioFrequency.Value,
                    (TAssetReturnEstimates)scenarioReturnType.Value,
                    out assetReturns));

                // The GetCalculatingData path copies the stored attribute for this relative type.
                portfolioRelativeReturn.CopyValue(portfolioOfInt.Attributes[portRelRetKey]);
            }

            for (int i = 0; i < assetReturns.Length; ++i)
            {
                scenarioVariables.Add(assetReturns[i]);
            }


            portfolioRelativeReturn.DerivedData = true;
            portfolioRelativeReturn.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", portRelRetKey.m_AttributeType.ToString(), portfolioOfInt.DisplayName, portfolioOfInt.PortfolioID);
            portfolioRelativeReturn.AddDependant(scenarioVariables);

            // Stored on the portfolio of interest, not on the benchmark.
            portfolioOfInt.Attributes[portRelRetKey] = portfolioRelativeReturn;

            return messages.ConstructReturnMessage(m);
        }

        private Message MessageCalculatePortfolioHistoricalGeometricReturn(Message m, bool isRelativeOne)
        {
            Message ret = Message.NotHandledMessage;
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

            // Only the portfolio's existence is checked; the worker reads its own frequency and
            // return history.
            if (this.m_Model.PortfolioModel.Portfolios.Contains(portfolioID))
            {
                ret = CalculatePortfolioHistoricalGeometricReturn(scenarioID, portfolioID, m);
            }
            else
            {
                ret = new ErrorMessage(TMessageErrorCode.InternalCalculationError, "No portfolio with id '" + portfolioID + "' exists");
            }
            return ret;
        }
        private Message CalculatePortfolioExpectedGeometricReturn(TScenarioID sID, Portfolio.Key pID, TPortfolioAttributeType attributeType, Message m)
        {
            // Derives a geometric return from a portfolio return and risk pair. PublicReturn and
            // PrivateReturn compute that pair with the special public-asset or private-asset
            // portfolio IDs; any other type uses the whole portfolio. The result is stored under
            // the requested attribute key.
            List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            // get scenario data
            AttributesCollection<TPortfolioAttributeType>.Key portfolioGeometricReturnKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, attributeType);
            DoubleData portfolioGeometricReturn = new DoubleData();

            Portfolio portfolioOfInt = this.m_Model.PortfolioModel.Portfolios[pID];

            DoubleData portfolioReturn;
            DoubleData portfolioRisk;

            if (m.Action == TMessageAction.Calculate)
            {
                switch (attributeType)
                {
                    case TPortfolioAttributeType.PublicReturn:
                        messages.Add(this.m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioReturn, TSpecialPortfolios.PortfolioIDPublicAssets));
                        messages.Add(this.m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioRisk, TSpecialPortfolios.PortfolioIDPublicAssets));
                        break;
                    case TPortfolioAttributeType.PrivateReturn:
                        messages.Add(this.m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioReturn, TSpecialPortfolios.PortfolioIDPrivateAssets));
                        messages.Add(this.m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioRisk, TSpecialPortfolios.PortfolioIDPrivateAssets));
                        break;
                    default:
                        messages.Add(this.m_ModelCalculatorUtility.GetPortfolioReturnEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioReturn));
                        messages.Add(this.m_ModelCalculatorUtility.GetPortfolioRiskEstimateWithRecalculation(pID.m_PortfolioID, sID, out portfolioRisk));
                        break;
                }
                if (messages.AllSuccessful())
                {
                    // Both Values are cast to double, so both replies must have succeeded first.
                    portfolioGeometricReturn.Value = this.m_UtilityCalculator.CalculateGeometricPortfolioReturn((double)portfolioReturn.Value, (double)portfolioRisk.Value);
                }
            }
            else
            {
                // The GetCalculatingData path reads stored attributes: PublicReturn reads
                // RelativeReturnRB and RelativeRiskRB, PrivateReturn reads RelativeReturnCB and
                // RelativeRiskCB, and any other type reads PortfolioReturn and PortfolioRisk.
                switch (attributeType)
                {
                    case TPortfolioAttributeType.PublicReturn:
                        portfolioReturn = (DoubleData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeReturnRB)];
                        portfolioRisk = (DoubleData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeRiskRB)];
                        break;
                    case TPortfolioAttributeType.PrivateReturn:
                        portfolioReturn = (DoubleData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeReturnCB)];
                        portfolioRisk = (DoubleData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeRiskCB)];
                        break;
                    default:
                        portfolioReturn = (DoubleData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioReturn)];
                        portfolioRisk = (DoubleData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk)];
                        break;
                }
                portfolioGeometricReturn.CopyValue(portfolioOfInt.Attributes[portfolioGeometricReturnKey]);
            }

            // The return and the risk are the only linked inputs.
            scenarioVariables.Add(portfolioReturn);
            scenarioVariables.Add(portfolioRisk);

            portfolioGeometricReturn.DerivedData = true;
            portfolioGeometricReturn.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", portfolioGeometricReturnKey.m_AttributeType.ToString(), portfolioOfInt.DisplayName, portfolioOfInt.PortfolioID);
            portfolioGeometricReturn.AddDependant(scenarioVariables);

            portfolioOfInt.Attributes[portfolioGeometricReturnKey] = portfolioGeometricReturn;

            return messages.ConstructReturnMessage(m);
        }

        private Message CalculatePortfolioHistoricalGeometricReturn(TScenarioID sID, Portfolio.Key pID, Message m)
        {
            // Computes a historical geometric return from the portfolio's rebalanced return
            // history at the scenario's ActiveFrequency, and stores it as the
            // HistoricalGeometricReturn attribute.
            List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            // get scenario data
            AttributesCollection<TPortfolioAttributeType>.Key portfolioHistoricalGeometricReturnKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.HistoricalGeometricReturn);
            DoubleData portfolioHistoricalGeometricReturn = new DoubleData();

            EnumData scenarioFrequency;
            messages.Add(this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveFrequency, out scenarioFrequency));

            scenarioVariables.Add(scenarioFrequency);

            Portfolio portfolioOfInt = this.m_Model.PortfolioModel.Portfolios[pID];
            scenarioVariables.Add(portfolioOfInt);

            MatrixData portfolioReturnsHistory;

            if (m.Action == TMessageAction.Calculate)
            {
                // Brings the rebalanced return history up to date, with both flags passed as
                // false.
                messages.Add(this.m_ModelCalculatorUtility.GetRebalancedPortfolioReturnsWithRecalculation(sID, pID, out portfolioReturnsHistory, false, false));
                if (messages.AllSuccessful())
                {
                    // obs is the total element count of the history, which equals its row count
                    // while it holds one column. Column 0 is copied into an obs-by-1 array; 60
                    // periods, for example, give a 60×1 input.
                    int obs = portfolioReturnsHistory.Value.Length;
                    double[,] portfolioReturnsKeyless = new double[obs, 1];
                    for (int j = 0; j < obs; j++)
                    {
                        portfolioReturnsKeyless[j, 0] = (double)portfolioReturnsHistory.Value.GetValue(j, 0);
                    }
                    // The frequency is the scenario's ActiveFrequency in integer form.
                    portfolioHistoricalGeometricReturn.Value = this.m_ReturnCalculator.CalculatePortfolioHistoricalGeometricReturn(portfolioReturnsKeyless, Utility.FrequencyToInt((TFrequency)scenarioFrequency.Value));
                }
            }
            else
            {
                // The stored RebalancedPortfolioReturns attribute is read so it can be linked as
                // an input.
                portfolioReturnsHistory = (MatrixData)portfolioOfInt.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RebalancedPortfolioReturns)];
                portfolioHistoricalGeometricReturn.CopyValue(portfolioOfInt.Attributes[portfolioHistoricalGeometricReturnKey]);
            }

            scenarioVariables.Add(portfolioReturnsHistory);

            portfolioHistoricalGeometricReturn.DerivedData = true;
            portfolioHistoricalGeometricReturn.DescriptiveString = string.Format("{0} for '{1}' (id:{2}).", portfolioHistoricalGeometricReturnKey.m_AttributeType.ToString(), portfolioOfInt.DisplayName, portfolioOfInt.PortfolioID);
            portfolioHistoricalGeometricReturn.AddDependant(scenarioVariables);

            portfolioOfInt.Attributes[portfolioHistoricalGeometricReturnKey] = portfolioHistoricalGeometricReturn;

            return messages.ConstructReturnMessage(m);
        }

        #region Asset Attributes
        /// <summary>
        /// Calculate the Asset Attributes depending on the Subject and Action in the message
        /// </summary>
        /// <param name="m">The Message</param>
        /// <returns>The Result</returns>
        private Message MessageCalculateAssetAttributes(Message m)
        {
            // Attribute types not listed in the switch below leave the reply as NotHandled.
            Message ret = Message.NotHandledMessage;

            if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.GetCalculatingData)
            {
                // An asset request for a return estimate no handler calculates carries no attribute type.
                if (m.Subject == TMessageSubject.Asset && m.HasData(TMessageData.AssetAttributeType))
                {
                    // default to the Base Frequency for the calculations
                    if (!m.HasData(TMessageData.Frequency))
                    {
                        EnumData frequencyScenarioParameter;
                        this.m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID), TScenarioParameterID.ActiveFrequency, out frequencyScenarioParameter);
                        m.AddData(TMessageData.Frequency, (TFrequency)frequencyScenarioParameter.Value);
                    }

                    // Beta comes out of the equilibrium calculation, so a Beta request recomputes
                    // and stores both beta and equilibrium returns for every prepared asset.
                    TAssetAttributeType type = (TAssetAttributeType)m.GetData(TMessageData.AssetAttributeType);
                    switch (type)
                    {
                        case TAssetAttributeType.Beta:
                            ret = this.MessageCalculateEquilibriumReturns(m);
                            break;
                    }
                }
            }
            return ret;
        }
        #endregion
        private Message MessageCalculateAfterTaxReturns(Message m, TAssetReturnEstimates preTaxReturnType, TAssetReturnEstimates postTaxReturnType)
        {
            // The pre-tax and post-tax types come from the dispatcher's mapping; the frequency
            // comes from the message.
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TFrequency frequency = (TFrequency)m.GetData(TMessageData.Frequency);

            Asset[] assets;
            Message ret = m_ModelCalculatorUtility.PrepareAssets(m, out assets);

            if (ret.Successful)
            {
                ret = CalculateAfterTaxReturns(assets, scenarioID, frequency, preTaxReturnType, postTaxReturnType, m);
            }

            return ret;
        }
        private Message CalculateAfterTaxReturns(Asset[] assets, TScenarioID sID, TFrequency freq, 
            TAssetReturnEstimates preTaxReturnType, TAssetReturnEstimates postTaxReturnType, Message m)
        {
            // Computes after-tax returns per asset from a pre-tax estimate set and the
            // TaxEffective attribute. The results are stored under the post-tax key, for example
            // HistoricalAfterTax, so the pre-tax entries are left as they were.
            List<Message> messages = new List<Message>();

            AssetReturnEstimates.Key afterTaxReturnKey = new AssetReturnEstimates.Key(sID, freq, postTaxReturnType);

            DoubleData[] afterTaxReturnData = new DoubleData[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                afterTaxReturnData[i] = new DoubleData();
            }

            // get the tax type
            EnumData effectiveTaxType;
            // EffectiveTaxRateType is linked to every result below.
            messages.Add(this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.EffectiveTaxRateType, out effectiveTaxType));

            // The returns are reduced by the asset's effective tax rate, which the tax calculator
            // stores (TaxEffective; IncomeTaxLongTerm and IncomeTaxShortTerm were other names).
            TAssetAttributeType taxEstReturnType = TAssetAttributeType.TaxEffective;

            DoubleData[] taxRates;
            DoubleData[] preTaxReturnSet;

            if (m.Action == TMessageAction.Calculate)
            {
                // common data
                messages.Add(this.m_ModelCalculatorUtility.GetTaxEstimatesWithRecalculation(assets, sID, taxEstReturnType, out taxRates));

                // Tax rates and the pre-tax set are both brought up to date. The calculator
                // receives them as parallel arrays in asset order, and its result is read by asset
                // index.
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, freq, preTaxReturnType, out preTaxReturnSet));

                if (messages.AllSuccessful())
                {
                    double[] afterTaxReturn = this.m_UtilityCalculator.CalculateAfterTaxReturn(preTaxReturnSet.ToDotNetArray(), taxRates.ToDotNetArray());

                    for (int i = 0; i < assets.Length; i++)
                    {
                        afterTaxReturnData[i].Value = afterTaxReturn[i];
                    }
                }
            }
            else
            {
                // get data
                messages.Add(this.m_ModelCalculatorUtility.GetTaxEstimatesNoRecalculation(assets, sID, taxEstReturnType, out taxRates));

                // Both sets are fetched without recalculation only so their per-asset objects can
                // be linked.
                messages.Add(this.m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation(assets, sID, freq, preTaxReturnType, out preTaxReturnSet));

                for (int i = 0; i < assets.Length; i++)
                {
                    afterTaxReturnData[i].CopyValue(assets[i].ReturnEstimates[afterTaxReturnKey]);
                }
            }

            // mark dependents
            for (int i = 0; i < assets.Length; i++)
            {
                // Each after-tax value is linked to the tax type, its asset's pre-tax return and
                // its asset's tax rate.
                afterTaxReturnData[i].DerivedData = true;
                afterTaxReturnData[i].AddDependant(effectiveTaxType);
                afterTaxReturnData[i].AddDependant(preTaxReturnSet[i]);
                afterTaxReturnData[i].AddDependant(taxRates[i]);
            }

            // update asset model
            List<ObjectModelData> assetReturnSet = new List<ObjectModelData>();
            for (int i = 0; i < assets.Length; i++)
            {
                // Uses the same pause, replace, resume-all order as the other per-asset workers.
                assetReturnSet.Add(assets[i].ReturnEstimates[afterTaxReturnKey]);
                assets[i].ReturnEstimates[afterTaxReturnKey].PauseUpdating();
                assets[i].ReturnEstimates[afterTaxReturnKey] = afterTaxReturnData[i];
            }
            foreach (ObjectModelData md in assetReturnSet)
            {
                md.ResumeUpdating();
            }

            return messages.ConstructReturnMessage(m);
        }
        #region Scenario Parameters
        /// <summary>
        /// Calculate Scenario Parameters depending on the Subject, Action and Scenario Parameter type in the message
        /// </summary>
        /// <param name="m">The Message</param>
        /// <returns>The Result</returns>
        private Message MessageCalculateScenarioVariable(Message m)
        {
            // Subjects, actions and parameter IDs not listed below leave the reply as NotHandled.
            Message ret = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.ScenarioVariable)
            {
                if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.GetCalculatingData)
                {
                    // Both parameter IDs of each pair map to the same call, because one
                    // calculation produces both the returns and the dates. For example,
                    // ReturnDataAdjustedDatesUseMLE runs with factor false and MLE true.
                    switch ((TScenarioParameterID)m.GetData(TMessageData.ParameterID))
                    {
                        case TScenarioParameterID.ReturnDataAdjusted:
                        case TScenarioParameterID.ReturnDataAdjustedDates:
                            ret = this.MessageCalculateAdjustedDatesAndReturns(m, false, false);
                            break;

                        case TScenarioParameterID.ReturnDataAdjustedUseMLE:
                        case TScenarioParameterID.ReturnDataAdjustedDatesUseMLE:
                            ret = this.MessageCalculateAdjustedDatesAndReturns(m, false, true);
                            break;

                        case TScenarioParameterID.ReturnDataAdjustedFactor:
                        case TScenarioParameterID.ReturnDataAdjustedDatesFactor:
                            ret = this.MessageCalculateAdjustedDatesAndReturns(m, true, false);
                            break;
                    }
                }
            }
            return ret;
        }
        private Message MessageCalculateAdjustedDatesAndReturns(Message m, bool isFactorAdjusted, bool useMLE)
        {
            // Builds the adjusted return matrix and its dates as two scenario variables in one of
            // three modes: factor, MLE or plain. Both are stored back into the ScenarioModel.
            TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);

            List<ObjectModelData> scenarioVariables = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            ScenarioModel.Key scenarioIDAdjDates;
            ScenarioModel.Key scenarioIDAdjReturns;

            // Factor mode takes precedence over MLE; the dispatcher never sets both flags.
            if (isFactorAdjusted)
            {
                scenarioIDAdjDates = new ScenarioModel.Key(scenarioID, TScenarioParameterID.ReturnDataAdjustedDatesFactor);
                scenarioIDAdjReturns = new ScenarioModel.Key(scenarioID, TScenarioParameterID.ReturnDataAdjustedFactor);
            }
            else if (useMLE)
            {
                scenarioIDAdjDates = new ScenarioModel.Key(scenarioID, TScenarioParameterID.ReturnDataAdjustedDatesUseMLE);
                scenarioIDAdjReturns = new ScenarioModel.Key(scenarioID, TScenarioParameterID.ReturnDataAdjustedUseMLE);
            }
            else
            {
                scenarioIDAdjDates = new ScenarioModel.Key(scenarioID, TScenarioParameterID.ReturnDataAdjustedDates);
                scenarioIDAdjReturns = new ScenarioModel.Key(scenarioID, TScenarioParameterID.ReturnDataAdjusted);
            }

            // Both outputs are new objects that replace the scenario variables under the chosen
            // keys.
            MatrixData assetMonthlyReturns = new MatrixData();
            MatrixData assetMonthlyReturnsDates = new MatrixData();

            // Obtain other scenario data
            ObjectModelData[] scenarios;
            // One lookup serves all modes. Indices 5 to 10 are mode-specific, and each mode links
            // only the ones it needs.
            messages.Add(this.m_Model.ScenarioModel.MultipleScenarioVariableLookup(scenarioID, new TScenarioParameterID[]
                {
                     TScenarioParameterID.StartDate
                    , TScenarioParameterID.EndDate
                    , TScenarioParameterID.BaseCurrency
                    , TScenarioParameterID.AdjustReturnsForInflation
                    , TScenarioParameterID.ActiveFrequency
                    // Factor scenario Param
                    , TScenarioParameterID.FactorAnalysisSourceFactors
                    , TScenarioParameterID.FactorDataStartDate
                    , TScenarioParameterID.FactorDataEndDate
                    // MLE Scenario Param
                    , TScenarioParameterID.RebalancedPortfolioReturnsAdjustedDates
                    , TScenarioParameterID.RebalancedPortfolioReturnsAdjusted
                    , TScenarioParameterID.CorrelationProcedure
                }, out scenarios));
            DateData dataStart = (DateData)scenarios[0];
            DateData dataEnd = (DateData)scenarios[1];
            StringData baseCurrency = (StringData)scenarios[2];
            BoolData adjustForInflation = (BoolData)scenarios[3];
            EnumData frequency = (EnumData)scenarios[4];
            // Factor Specific
            CollectionData<LongKey, StringData> factorCollection = (CollectionData<LongKey, StringData>)scenarios[5];
            DateData factorStart = (DateData)scenarios[6];
            DateData factorEnd = (DateData)scenarios[7];
            // MLE Specific
            StringData rbRetDates = (StringData)scenarios[8];
            StringData rbRets = (StringData)scenarios[9];
            StringData procedure = (StringData)scenarios[10];
            // Data model params
            scenarioVariables.Add(dataStart);
            scenarioVariables.Add(dataEnd);
            scenarioVariables.Add(baseCurrency);
            scenarioVariables.Add(adjustForInflation);
            scenarioVariables.Add(frequency);

            Asset[] assets;
            TimeSeries[] timeSeries;
            // Assets and time series are prepared in every mode, but only asset mode links them
            // and uses them.
            messages.Add(this.m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeSeries));

            // Factor specific
            if (isFactorAdjusted)
            {
                // Factor mode links the factor collection and the CorrelationProcedure parameter.
                scenarioVariables.Add(factorCollection);
                scenarioVariables.Add(procedure);
            }
            // Asset specific
            else
            {
                // Asset mode links the selected asset collection and every prepared time series.
                scenarioVariables.Add(m_Model.AssetModel.SelectedAssets);
                scenarioVariables.AddRange(timeSeries);
                // Non factor non MLE
                if (!useMLE)
                {
                    // Non-MLE asset data links the factor date range and the rebalanced-returns
                    // dates parameter; MLE asset data links the rebalanced returns parameter
                    // instead.
                    scenarioVariables.Add(factorStart);
                    scenarioVariables.Add(factorEnd);
                    scenarioVariables.Add(rbRetDates);
                }
                // MLE Non factor
                else
                {
                    scenarioVariables.Add(rbRets);
                }
            }

            // allow asset model to recalculate the monthly returns
            if (m.Action == TMessageAction.Calculate)
            {
                // Filled by whichever preparation call runs below and read only when every reply
                // succeeded.
                double[,] adjustedReturns;
                DateTime[] adjustedDates;

                // Factor Returns
                if (isFactorAdjusted)
                {
                    // Prepares factor-based dates and returns from the scenario's frequency, date
                    // range, base currency and inflation setting. useMLE is always false on this
                    // path.
                    messages.Add(this.m_ModelCalculatorUtility.PrepareFactorAdjustedDatesAndReturns(scenarioID,
                                        (TFrequency)frequency.Value,
                                        dataStart,
                                        dataEnd,
                                        (string)baseCurrency,
                                        out adjustedDates,
                                        out adjustedReturns,
                                        (bool)adjustForInflation,
                                        useMLE));
                }
                // Asset Returns
                else
                {
                    // Prepares the selected assets' adjusted dates and returns over StartDate to
                    // EndDate in BaseCurrency, optionally adjusted for inflation, with the MLE
                    // flag passed through.
                    messages.Add(this.m_ModelCalculatorUtility.PrepareAdjustedDatesAndReturns(
                                        assets, timeSeries, scenarioID, (TFrequency)frequency.Value,
                                        dataStart, dataEnd,
                                        (string)baseCurrency, out adjustedDates,
                                        out adjustedReturns, (bool)adjustForInflation, useMLE));
                }

                if (messages.AllSuccessful())
                {
                    // Returns keep their 2-D dimensions, while dates store a one-element dimension
                    // array; 60 dates, for example, give { 60 }.
                    assetMonthlyReturns.Value = adjustedReturns;
                    assetMonthlyReturns.Dimensions = adjustedReturns.GetDimensions();
                    assetMonthlyReturnsDates.Value = adjustedDates;
                    assetMonthlyReturnsDates.Dimensions = new int[] { adjustedDates.Length };
                }
            }
            else // we are not calculating
            {
                // The GetCalculatingData path leaves the values unset and marks both objects
                // Dirty, so they carry their links but are flagged as needing a calculation.
                assetMonthlyReturns.Dirty = true;
                assetMonthlyReturnsDates.Dirty = true;
            }

            assetMonthlyReturns.DerivedData = true;
            assetMonthlyReturns.DescriptiveString = scenarioIDAdjReturns.m_ParameterID.ToString();
            assetMonthlyReturns.AddDependant(scenarioVariables);
            // The returns variable must be added first, because the dates variable is linked to
            // the stored returns entry that is read back from ScenarioVariables just below.
            m_Model.ScenarioModel.AddScenarioVariable(scenarioIDAdjReturns.m_ScenarioID, scenarioIDAdjReturns.m_ParameterID, (ObjectModelData)assetMonthlyReturns);

            assetMonthlyReturnsDates.DerivedData = true;
            assetMonthlyReturnsDates.DescriptiveString = scenarioIDAdjDates.m_ParameterID.ToString();
            // add the bit to the dependencies
            assetMonthlyReturnsDates.AddDependant(m_Model.ScenarioModel.ScenarioVariables[scenarioIDAdjReturns]);
            // Added last; its only linked input is the returns variable stored above.
            m_Model.ScenarioModel.AddScenarioVariable(scenarioIDAdjDates.m_ScenarioID, 
                scenarioIDAdjDates.m_ParameterID, (ObjectModelData)assetMonthlyReturnsDates);


            return messages.ConstructReturnMessage(m);
        }
        #endregion
    }
}
