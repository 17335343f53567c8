using System;
using System.Collections.Generic;
using System.Linq;
using WPA30Messaging;
using BelteTro;
using BelteTroTypes;
using BelteTroCalculator;

namespace BelteTroManager
{
    /// <summary>
    /// The ModelManager does the :
    /// 1) HandleMessage(...) - redirects messages to the Model and the ModelCalculator as necessary
    /// 2) CreateModel(...) - creates a new Model
    /// 3) NotifyExternalObserver(...) / SendExternalObserverMessages() - collects external observer notifications and passes them on to the higher layer
    /// </summary>
    public class ModelManager : IIntraModelMessagingDispatch, IExternalObserver
    {
        bool m_currentlySending = false;

        #region Business Rules
        /// <summary>
        /// Handles the Message-based Business Rules between the models
        /// </summary>
        BusinessRules m_BusinessRules;
        #endregion

        #region Models
        protected Model m_Model;
        protected MessageValidator m_MessageValidator;
        protected ModelCalculator m_ModelCalculator;
        protected IMessagingCallback m_HigherLayer;
        #endregion

        #region Properties
        public Model Model { get { return m_Model; } }
        public ModelCalculator ModelCalculator { get { return m_ModelCalculator; } }
        #endregion

        public ModelManager(IMessagingCallback higher_layer)
        {
            m_HigherLayer = higher_layer;
            // We must create model before we create business rules which 
            // expects to be able to access all the models to set up 
            // external observers
            CreateModel();
            
            m_BusinessRules = new BusinessRules(this);
            m_ModelObserver = new ModelObserver(this);
        }

        ModelObserver m_ModelObserver;

        /// <summary>
        /// Creates a new Model with its message validator and ModelCalculator 
        /// and clears the pending external observer messages.
        /// </summary>
        /// <returns>Hash code of the new Model</returns>
        public int CreateModel()
        {
            // Create message validators
            m_MessageValidator = new MessageValidator();
            m_MessageValidator.AddToValidator(TMessageSubject.ExternalObserver, TMessageAction.Create,
                new MessageValidator.Triplet(TMessageData.CallbackID, typeof(int), true));

            // Create the Model
            m_Model = new Model(HandleMessage, m_MessageValidator);
            // Create the ModelCalculator
            m_ModelCalculator = new ModelCalculator(m_Model);
            m_ExternalObserverMessageHash = new Dictionary<int, OnExternalObjectChangeMessage>();
            m_MessageProcessingCounter = 0;
            int version = this.m_Model.GetHashCode();
            return version;
        }

        int m_MessageProcessingCounter = 0;

        /// <summary>
        /// Handles the message, or every message of a bundle, and returns the result.
        /// </summary> 
        /// <param name="m">The Message to handle</param>
        public Message HandleMessage(Message m)
        {
            // Counts how deeply HandleMessage is nested, including calls back into it from the
            // Model, the business rules and the ModelObserver. SendExternalObserverMessages only
            // flushes when this is back at zero, so every increment is matched by the decrement
            // below, however the handling ends.
            m_MessageProcessingCounter++;
            Message resultMsg;
            try
            {
                if ( m is BundledMessage )
                {
                    BundledMessage msg = m as BundledMessage;
                    // The reply is a new bundle of the same shape, not the incoming one. Each cell
                    // holds the result of handling the matching cell of the request, so the caller can
                    // pair a reply with its request by position.
                    BundledMessage bundle = new BundledMessage();
                    if ( msg.PrimerMessage != null )
                    {
                        // The primer is handled before the array cells, so any state it sets is
                        // already in place when the cells are processed.
                        bundle.PrimerMessage = PrivateHandleMessage(msg.PrimerMessage);
                    }
                    Message[,] messagearray = new Message[msg.Rows, msg.Columns];
                    for ( int i = 0; i < msg.Rows; i++ )
                    {
                        for ( int j = 0; j < msg.Columns; j++ )
                        {
                            // Each cell goes through PrivateHandleMessage, not HandleMessage, so a
                            // bundle nested inside a cell is not unpacked. The counter is raised only
                            // once for the whole bundle.
                            messagearray[i, j] = PrivateHandleMessage(msg.MessageArray[i, j]);
                        }
                    }
                    bundle.MessageArray = messagearray;
                    // The bundle always reports Success, even when some cells failed. Callers must
                    // check each cell in MessageArray to find failures.
                    bundle.Code = TMessageResponseCode.Success;
                    bundle.Subject = msg.Subject;
                    bundle.Action = msg.Action;
                    if ( msg.HasData(TMessageData.CallbackID) )
                    {
                        // The callback ID is copied only when the bundle carries one, so
                        // a bundle without that data comes back with no callback ID.
                        bundle.CallbackID = msg.CallbackID;
                    }
                    resultMsg = bundle;
                }
                else
                {
                    resultMsg = PrivateHandleMessage(m);
                }
            }
            finally
            {
                m_MessageProcessingCounter--;
            }
            return resultMsg;
        }

        private Message PrivateHandleMessage(Message m)
        {
            Message resultMsg = Message.NotHandledMessage;
            bool pos_msg_rtrn = true;

            // ExternalObserver messages are answered here and never reach the validator, the Model
            // or the calculator. The validator entry for ExternalObserver/Create set up in
            // CreateModel is therefore not used on this path.
            if ( pos_msg_rtrn && m.Subject == TMessageSubject.ExternalObserver )
            {
                resultMsg = RegisterExternalObserver(m);
                pos_msg_rtrn = false;
            }

            // A view's resume-redrawing request (the XML model viewer's) asks for nothing: it is
            // answered at once, so the answer reaches the view after those to its earlier requests.
            if ( pos_msg_rtrn && m.Subject == TMessageSubject.kResumeRedrawing )
            {
                resultMsg = Message.SuccessMessage;
                pos_msg_rtrn = false;
            }

            // A calculator's read of a portfolio attribute it depends on is answered with the
            // attribute, calculated first when the portfolio holds none or a stale one.
            if ( pos_msg_rtrn && (m.Subject == TMessageSubject.DataHandlerPortfolioGetAttributes || m.Subject == TMessageSubject.PortfolioAttribute) && m.Action == TMessageAction.TRead )
            {
                resultMsg = ReadPortfolioAttribute(m);
                pos_msg_rtrn = false;
            }

            // A calculator's read of an asset's tax estimate is answered the same way.
            if ( pos_msg_rtrn && m.Subject == TMessageSubject.DataHandlerAssetGetTaxEstimate && m.Action == TMessageAction.TRead )
            {
                resultMsg = ReadAssetTaxEstimate(m);
                pos_msg_rtrn = false;
            }

            // A calculator's read of an asset's return or risk estimate or of the correlations is
            // the views' read of it (ReturnEstimate, RiskEstimate, AssetCorrelations Get), at the
            // calculator's frequency, a stale value calculated first.
            if ( pos_msg_rtrn && m.Action == TMessageAction.TRead && (m.Subject == TMessageSubject.DataHandlerAssetGetReturnEstimate
                || m.Subject == TMessageSubject.DataHandlerAssetGetRiskEstimate || m.Subject == TMessageSubject.AssetCorrelations) )
            {
                resultMsg = ReadAssetEstimate(m);
                pos_msg_rtrn = false;
            }

            // A case file's load names each value it kept as derived (MessageAction_Derive): the
            // value is marked stale, so that the next read calculates it from the case's inputs.
            if ( pos_msg_rtrn && m.Action == TMessageAction.MessageAction_Derive )
            {
                resultMsg = MarkDerivedValuesStale(m);
                pos_msg_rtrn = false;
            }

            if ( pos_msg_rtrn )
            {
                if ( !m.HasData(TMessageData.ScenarioID) )
                {
                    // A message without a scenario is aimed at the primary scenario. The ID is
                    // added to the caller's own message object, so the caller sees the change
                    // after this returns.
                    m.AddData(TMessageData.ScenarioID, m_Model.ScenarioModel.PrimaryScenarioID);
                }

                resultMsg = m_MessageValidator.Validate(m);
                if ( !resultMsg.Successful )
                {
                    return resultMsg;
                }

                // A view's read of a portfolio attribute that is missing or stale has it calculated
                // first, so that the Model answers with the calculated value; a passive read (the XML
                // model viewer's) is answered with what the Model holds.
                if ( m.Subject == TMessageSubject.PortfolioAttribute && m.Action == TMessageAction.Get && !(m.HasData(TMessageData.IsPassiveRequest) && (bool)m.GetData(TMessageData.IsPassiveRequest)) )
                {
                    resultMsg = CalculateStalePortfolioAttribute((TScenarioID)m.GetData(TMessageData.ScenarioID), (int)m.GetData(TMessageData.PortfolioID), (TPortfolioAttributeType)m.GetData(TMessageData.Type));
                    if ( resultMsg.Code == TMessageResponseCode.Error )
                    {
                        return resultMsg;
                    }
                }

                // The && binds tighter than ||. This reads as Write, or (Calculate and not
                // ModelSettings). A ModelSettings Calculate goes straight to the Model through the
                // else branch.
                if ( m.Action == TMessageAction.Write ||
                    m.Action == TMessageAction.Calculate && m.Subject != TMessageSubject.ModelSettings )
                {
                    // An incoming Write or Calculate that already carries a non-Success code goes
                    // to the calculator and is marked as triggered by a business rule. A message
                    // whose code is Success goes to the Model.
                    if ( m.Code != TMessageResponseCode.Success )
                    {
                        resultMsg = this.m_ModelCalculator.HandleMessage(m);
                        resultMsg.SetData(TMessageData.TriggeredByBusinessRule, true);
                    }
                    else
                    {
                        resultMsg = m_Model.HandleMessage(m);
                    }
                }
                else
                {
                    resultMsg = m_Model.HandleMessage(m);
                }

                // A read the Model answers Dirty (a stale derived value) has the value calculated,
                // then the Model answers again with it.
                if ( m.Action == TMessageAction.Get && resultMsg.Code == TMessageResponseCode.Dirty )
                {
                    resultMsg = CalculateStaleValue(m, resultMsg);
                }

                // Only Changed or Created results lead to a recalculation. Success, errors and
                // NotHandled return as they are.
                if ( resultMsg.Code == TMessageResponseCode.Changed ||
                    resultMsg.Code == TMessageResponseCode.Created )
                {
                    bool recalculate_set = true;
                    if ( m.HasData(TMessageData.Recalculate) )
                    {
                        // The Recalculate flag works in reverse. Recalculate=true suppresses the
                        // recalculation and false allows it. When the flag is missing,
                        // recalculation happens.
                        recalculate_set = !(bool)m.GetData(TMessageData.Recalculate);
                    }

                    if ( recalculate_set )
                    {
                        // The calculator gets a copy marked as a Write with the same subject and
                        // data, so the original message keeps its own action and code.
                        Message sub_msg = new Message();
                        sub_msg.Action = TMessageAction.Write;
                        sub_msg.Subject = m.Subject;
                        sub_msg.CopyData(m);
                        // After a successful calculation, the original message is sent to the
                        // Model a second time. The Model therefore sees it twice, once before and
                        // once after the calculator, and the result of the second call replaces
                        // the first.
                        resultMsg = m_ModelCalculator.HandleMessage(sub_msg);
                        resultMsg.SetData(TMessageData.TriggeredByBusinessRule, true);
                        if ( resultMsg.Successful )
                        {
                            resultMsg = m_Model.HandleMessage(m);
                            resultMsg.SetData(TMessageData.TriggeredByBusinessRule, true);
                        }
                    }
                }
            }

            // This compares against the shared SuccessMessage instance by reference. A fresh
            // message is made so that Action and Subject can be set without changing the shared
            // one.
            if ( resultMsg == Message.SuccessMessage )
            {
                resultMsg = new Message(TMessageResponseCode.Success);
                resultMsg.Action = m.Action;
                resultMsg.Subject = m.Subject;
            }

            // The caller's CallbackID is passed on to the result so the reply can be routed back
            // to the element that asked, unless the handler already set one.
            if ( m.HasData(TMessageData.CallbackID) && !resultMsg.HasData(TMessageData.CallbackID) )
            {
                resultMsg.AddData(TMessageData.CallbackID,
                    (int)m.GetData(TMessageData.CallbackID));
            }

            // Every result leaves with TriggeredByBusinessRule set: true if a calculator step ran,
            // false otherwise.
            if ( !resultMsg.HasData(TMessageData.TriggeredByBusinessRule) )
            {
                resultMsg.AddData(TMessageData.TriggeredByBusinessRule, false);
            }

            if ( resultMsg.Successful )
            {
                // A successful Asset or SelectedAssets message can add or remove assets, and a reset or
                // a case file load builds a new model. Rules and the ModelObserver register their
                // observers again so that the asset-level objects (and the new model's) are observed too.
                if ( resultMsg.Subject == TMessageSubject.Asset || resultMsg.Subject == TMessageSubject.SelectedAssets
                    || m.Subject == TMessageSubject.ResetModel || m.Subject == TMessageSubject.kLoadFromCasefile )
                {
                    // Each registration comes back into HandleMessage, so this path is re-entrant
                    // while the counter is still above zero.
                    ReregisterBusinessRulesExternalObservers();
                }
            }

            return resultMsg;
        }

        /// <summary>
        /// Answers a read of a portfolio attribute (PortfolioID, the attribute type as EstimateType or,
        /// from a PortfolioAttributeMessage, Type, ScenarioID) with the attribute under ModelData. A missing or dirty attribute is calculated
        /// first through the ModelCalculator, at the scenario's active frequency.
        /// </summary>
        private Message ReadPortfolioAttribute(Message m)
        {
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            int portfolioID = (int)m.GetData(TMessageData.PortfolioID);
            TPortfolioAttributeType attribute = (TPortfolioAttributeType)m.GetData(m.HasData(TMessageData.EstimateType) ? TMessageData.EstimateType : TMessageData.Type);
            Portfolio.Key pID = new Portfolio.Key(portfolioID);
            if ( !m_Model.PortfolioModel.Portfolios.Contains(pID) )
                return new ErrorMessage(TMessageErrorCode.IDNotFound, "There is no portfolio with id " + portfolioID);
            Message calculated = CalculateStalePortfolioAttribute(sID, portfolioID, attribute);
            if ( !calculated.Successful )
                return calculated;
            Message answer = new Message(TMessageResponseCode.Success);
            answer.Subject = m.Subject;
            answer.Action = m.Action;
            answer.AddData(TMessageData.ModelData, m_Model.PortfolioModel.Portfolios[pID].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, attribute)]);
            return answer;
        }

        /// <summary>
        /// Answers a calculator's read of an asset's tax estimate (AssetID, the attribute type as
        /// EstimateType, ScenarioID) with the attribute under ModelData, calculated first by the tax
        /// calculator (AssetModelData/Calculate) when the asset holds none or a stale one.
        /// </summary>
        private Message ReadAssetTaxEstimate(Message m)
        {
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TAssetAttributeType attribute = (TAssetAttributeType)m.GetData(TMessageData.EstimateType);
            Asset.Key aID = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
            if ( !m_Model.AssetModel.SelectedAssets.Contains(aID) )
                return new ErrorMessage(TMessageErrorCode.AssetNotFound, "There is no asset " + aID.m_AssetModelID);
            AttributesCollection<TAssetAttributeType>.Key key = new AttributesCollection<TAssetAttributeType>.Key(sID, attribute);
            if ( !m_Model.AssetModel.SelectedAssets[aID].Attributes.Contains(key) || m_Model.AssetModel.SelectedAssets[aID].Attributes[key].Dirty )
            {
                Message calculate = new Message(TMessageSubject.AssetModelData, TMessageAction.Calculate);
                calculate.AddData(TMessageData.ScenarioID, sID);
                calculate.AddData(TMessageData.kAttribute, attribute);
                Message calculated = m_ModelCalculator.HandleMessage(calculate);
                if ( !calculated.Successful )
                    return calculated;
            }
            Message answer = new Message(TMessageResponseCode.Success);
            answer.Subject = m.Subject;
            answer.Action = m.Action;
            answer.AddData(TMessageData.ModelData, m_Model.AssetModel.SelectedAssets[aID].Attributes[key]);
            return answer;
        }

        /// <summary>
        /// Answers a calculator's read of an asset's return or risk estimate (AssetID, the type as
        /// EstimateType) or of the correlations (the risk type as Type), in ScenarioID at
        /// ExecutionFrequency, with the value under ModelData.
        /// </summary>
        private Message ReadAssetEstimate(Message m)
        {
            Message get = new Message(m.Subject == TMessageSubject.DataHandlerAssetGetReturnEstimate ? TMessageSubject.ReturnEstimate
                : m.Subject == TMessageSubject.DataHandlerAssetGetRiskEstimate ? TMessageSubject.RiskEstimate : TMessageSubject.AssetCorrelations, TMessageAction.Get);
            get.AddData(TMessageData.ScenarioID, m.GetData(TMessageData.ScenarioID));
            get.AddData(TMessageData.Type, m.GetData(m.HasData(TMessageData.EstimateType) ? TMessageData.EstimateType : TMessageData.Type));
            if ( m.HasData(TMessageData.AssetID) )
                get.AddData(TMessageData.AssetID, m.GetData(TMessageData.AssetID));
            if ( m.HasData(TMessageData.ExecutionFrequency) )
                get.AddData(TMessageData.RequestedFrequency, m.GetData(TMessageData.ExecutionFrequency));
            Message answer = PrivateHandleMessage(get);
            if ( answer.Successful )
                answer.AddData(TMessageData.ModelData, answer.GetData(TMessageData.Data));
            return answer;
        }

        /// <summary>
        /// Calculates a portfolio's attribute through the ModelCalculator, at the scenario's active
        /// frequency, when the portfolio holds none or a stale one; answers Success when there is
        /// nothing to calculate or the portfolio is unknown (the Model answers for it).
        /// </summary>
        private Message CalculateStalePortfolioAttribute(TScenarioID sID, int portfolioID, TPortfolioAttributeType attribute)
        {
            Portfolio.Key pID = new Portfolio.Key(portfolioID);
            if ( !m_Model.PortfolioModel.Portfolios.Contains(pID) )
                return new Message(TMessageResponseCode.Success);
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            AttributesCollection<TPortfolioAttributeType>.Key key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, attribute);
            if ( portfolio.Attributes.Contains(key) && !portfolio.Attributes[key].Dirty )
                return new Message(TMessageResponseCode.Success);
            EnumData frequency;
            Message lookup = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveFrequency, out frequency);
            if ( !lookup.Successful )
                return lookup;
            Message calculate = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
            calculate.AddData(TMessageData.ScenarioID, sID);
            calculate.AddData(TMessageData.PortfolioID, portfolioID);
            calculate.AddData(TMessageData.PortfolioAttributeType, attribute);
            calculate.AddData(TMessageData.ExecutionFrequency, (TFrequency)frequency.Value.Value);
            Message calculated = m_ModelCalculator.HandleMessage(calculate);
            // A calculation that answers an error (a calculator refusing its input) leaves the attribute it
            // did not replace no longer stale, so the next change of an input it rests on is sent on again.
            if ( !calculated.Successful && portfolio.Attributes.Contains(key) )
                portfolio.Attributes[key].Dirty = false;
            return calculated;
        }

        /// <summary>
        /// Marks stale a value a case file's load names as derived, in ScenarioID: a scenario
        /// variable (ParameterID), a portfolio's attribute (PortfolioID, Type), or every selected
        /// asset's attribute, return estimate or risk estimate and the correlations beside it (Type,
        /// at TimeSeriesFrequency). A read then has it calculated (the scenario model's lookup,
        /// CalculateStalePortfolioAttribute, CalculateStaleValue), which links it to its inputs
        /// again. A value the case holds as entered (views' correlations) is not derived and stays.
        /// </summary>
        private Message MarkDerivedValuesStale(Message m)
        {
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            ICollection<Asset> assets = m_Model.AssetModel.SelectedAssets.Collection;
            List<ObjectModelData> values = new List<ObjectModelData>();
            switch ( m.Subject )
            {
                case TMessageSubject.ScenarioVariable:
                    ScenarioModel.Key variableKey = new ScenarioModel.Key(sID, (TScenarioParameterID)m.GetData(TMessageData.ParameterID));
                    if ( m_Model.ScenarioModel.ScenarioVariables.ContainsKey(variableKey) )
                        values.Add(m_Model.ScenarioModel.ScenarioVariables[variableKey]);
                    break;
                case TMessageSubject.PortfolioAttribute:
                    Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
                    AttributesCollection<TPortfolioAttributeType>.Key portfolioKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, (TPortfolioAttributeType)m.GetData(TMessageData.Type));
                    if ( m_Model.PortfolioModel.Portfolios.Contains(pID) && m_Model.PortfolioModel.Portfolios[pID].Attributes.Contains(portfolioKey) )
                        values.Add(m_Model.PortfolioModel.Portfolios[pID].Attributes[portfolioKey]);
                    break;
                case TMessageSubject.AssetAttribute:
                    AttributesCollection<TAssetAttributeType>.Key assetKey = new AttributesCollection<TAssetAttributeType>.Key(sID, (TAssetAttributeType)m.GetData(TMessageData.Type));
                    values.AddRange(assets.Where(a => a.Attributes.Contains(assetKey)).Select(a => a.Attributes[assetKey]));
                    break;
                case TMessageSubject.ReturnEstimate:
                    AssetReturnEstimates.Key returnKey = new AssetReturnEstimates.Key(sID, (TFrequency)m.GetData(TMessageData.TimeSeriesFrequency), (TAssetReturnEstimates)m.GetData(TMessageData.Type));
                    values.AddRange(assets.Where(a => a.ReturnEstimates.HasReturnEstimate(returnKey)).Select(a => a.ReturnEstimates[returnKey]));
                    break;
                case TMessageSubject.RiskEstimate:
                case TMessageSubject.AssetCorrelations:
                    AssetRiskEstimates.Key riskKey = new AssetRiskEstimates.Key(sID, (TFrequency)m.GetData(TMessageData.TimeSeriesFrequency), (TAssetRiskEstimates)m.GetData(TMessageData.Type));
                    values.AddRange(assets.Where(a => a.RiskEstimates.HasRiskEstimate(riskKey)).Select(a => a.RiskEstimates[riskKey]));
                    AssetCorrelations.Key correlationsKey = new AssetCorrelations.Key(sID, riskKey.m_Frequency, riskKey.m_RiskType);
                    if ( m_Model.AssetModel.AssetCorrelations.CorrelationsDictionary.ContainsKey(correlationsKey) )
                        values.Add(m_Model.AssetModel.AssetCorrelations.CorrelationsDictionary[correlationsKey]);
                    break;
                default:
                    return Message.NotHandledMessage;
            }
            foreach ( ObjectModelData value in values.Where(v => v.DerivedData) )
                value.Dirty = true;
            return new Message(TMessageResponseCode.Success);
        }

        /// <summary>
        /// Sends the calculator the request that calculates a value the Model answered Dirty: an
        /// asset's return estimate (Asset/Calculate of its type), risk estimate or correlations
        /// (AssetCollection/Calculate of the risk type), an asset attribute (AssetAttribute/Calculate; a tax
        /// figure AssetModelData/Calculate),
        /// in the read's scenario and frequency (the active one unless it asks for another); then
        /// the Model answers the read again (Dirty again when nothing could calculate the value).
        /// </summary>
        private Message CalculateStaleValue(Message m, Message dirty)
        {
            Message calculate;
            switch ( m.Subject )
            {
                case TMessageSubject.ReturnEstimate:
                    calculate = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
                    calculate.AddData(TMessageData.AssetReturnEstimateType, dirty.GetData(TMessageData.Type));
                    break;
                case TMessageSubject.RiskEstimate:
                case TMessageSubject.AssetCorrelations:
                    calculate = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
                    calculate.AddData(TMessageData.AssetRiskEstimates, dirty.GetData(TMessageData.Type));
                    break;
                case TMessageSubject.AssetAttribute:
                    // The tax calculator takes its figures as asset model data under kAttribute.
                    bool tax = (TAssetAttributeType)m.GetData(TMessageData.Type) == TAssetAttributeType.TaxEffective || (TAssetAttributeType)m.GetData(TMessageData.Type) == TAssetAttributeType.OtherTax;
                    calculate = new Message(tax ? TMessageSubject.AssetModelData : TMessageSubject.AssetAttribute, TMessageAction.Calculate);
                    calculate.AddData(TMessageData.AssetID, m.GetData(TMessageData.AssetID));
                    calculate.AddData(tax ? TMessageData.kAttribute : TMessageData.AssetAttributeType, m.GetData(TMessageData.Type));
                    break;
                default:
                    return dirty;
            }
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            EnumData frequency;
            TFrequency requested;
            m_Model.ScenarioModel.GetActiveFrequency(sID, out frequency, out requested);
            if ( m.HasData(TMessageData.RequestedFrequency) )
            {
                requested = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
            }
            calculate.AddData(TMessageData.ScenarioID, sID);
            calculate.AddData(TMessageData.Frequency, requested);
            calculate.AddData(TMessageData.ExecutionFrequency, requested);
            m_ModelCalculator.HandleMessage(calculate);
            return m_Model.HandleMessage(m);
        }

        public void CopyTimeSeriesModel(ModelManager source)
        {
            // The source's time-series model object is assigned here. From then on, both managers
            // refer to the same object.
            m_Model.TimeSeriesModel = source.m_Model.TimeSeriesModel;
        }

        private Message RegisterExternalObserver(Message m)
        {
            Message resultMsg = Message.NotHandledMessage;
            if ( m.Subject == TMessageSubject.ExternalObserver )
            {
                if ( m.Action == TMessageAction.Create || m.Action == TMessageAction.Remove )
                {
                    // Both Create and Remove require a CallbackID. The cast throws if it is
                    // missing, and this path skips the validator.
                    int callback = (int)m.GetData(TMessageData.CallbackID);
                    ObjectModelData objectModelData = null;
                    if ( m.HasData(TMessageData.RegisterWithMyNotifier) )
                    {
                        Message childMessage = (Message)m.GetData(TMessageData.RegisterWithMyNotifier);
                        if ( childMessage.Subject != TMessageSubject.ScenarioVariable )
                            throw new Exception("see Dana - we are expecting only scenario variables...");
                        // Scenario-variable observers are always looked up in the primary
                        // scenario, whatever scenario the child message names; a variable not
                        // set yet is taken from its default, so its first change is heard too.
                        BelteTro.ScenarioModel.Key key = new BelteTro.ScenarioModel.Key(TScenarioID.Default, (TScenarioParameterID)childMessage.GetData(TMessageData.ParameterID));
                        if ( !m_Model.ScenarioModel.ScenarioVariables.ContainsKey(key) && BelteTro.OMDInitializer.GetScenarioVariablesDictionary().ContainsKey(key.m_ParameterID) )
                            m_Model.ScenarioModel.AddScenarioVariable(TScenarioID.Default, key.m_ParameterID, BelteTro.OMDInitializer.ScenarioVariableLookup(key.m_ParameterID));
                        if ( m_Model.ScenarioModel.ScenarioVariables.ContainsKey(key) )
                        {
                            objectModelData = m_Model.ScenarioModel.ScenarioVariables[key];
                        }
                        else
                        {
                            objectModelData = null;
                        }
                    }
                    else if ( m.HasData(TMessageData.ExternalObserverObject) )
                    {
                        // Only if we have actually selected assets ... no point in observing non-existent assets.
                        TExternalObserverObject externalObject = (TExternalObserverObject)m.GetData(TMessageData.ExternalObserverObject);
                        switch ( externalObject )
                        {
                            case TExternalObserverObject.SelectedAssetAttributes:
                                // Asset keys are always built with a second part of 0, so only
                                // that entry of an asset ID can be observed. This case and the
                                // next three look only in SelectedAssets, including
                                // AssetAttributes.
                                BelteTro.Asset.Key assetID = new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                                if ( m_Model.AssetModel.SelectedAssets.Contains(assetID) )
                                {
                                    objectModelData = m_Model.AssetModel.SelectedAssets[assetID].Attributes;
                                }
                                break;
                            case TExternalObserverObject.AssetAttributes:
                                assetID = new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                                if ( m_Model.AssetModel.SelectedAssets.Contains(assetID) )
                                {
                                    objectModelData = m_Model.AssetModel.SelectedAssets[new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0)].Attributes;
                                }
                                break;
                            case TExternalObserverObject.AssetRiskEstimates:
                                assetID = new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                                if ( m_Model.AssetModel.SelectedAssets.Contains(assetID) )
                                {
                                    objectModelData = m_Model.AssetModel.SelectedAssets[new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0)].RiskEstimates;
                                }
                                break;
                            case TExternalObserverObject.AssetReturnEstimates:
                                assetID = new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                                if ( m_Model.AssetModel.SelectedAssets.Contains(assetID) )
                                {
                                    objectModelData = m_Model.AssetModel.SelectedAssets[new BelteTro.Asset.Key((string)m.GetData(TMessageData.AssetID), 0)].ReturnEstimates;
                                }
                                break;
                            case TExternalObserverObject.AssetCorrelations:
                                objectModelData = m_Model.AssetModel.AssetCorrelations;
                                break;
                            case TExternalObserverObject.SelectedAssets:
                                objectModelData = m_Model.AssetModel.SelectedAssets;
                                break;
                            case TExternalObserverObject.Portfolios:
                                objectModelData = m_Model.PortfolioModel.Portfolios;
                                break;
                            case TExternalObserverObject.MinMaxConstraints:
                                objectModelData = m_Model.ScenarioModel.MinMaxConstraints;
                                break;
                            case TExternalObserverObject.GroupDefinitions:
                                objectModelData = m_Model.AssetModel.GroupDefinitions;
                                break;
                            case TExternalObserverObject.Constraints:
                                objectModelData = m_Model.ScenarioModel.Constraints;
                                break;
                            case TExternalObserverObject.PortfolioAttributes:
                                // The portfolio attribute cases both look at Portfolios and attach
                                // to the same Attributes object. They differ only in which kind of
                                // object is reported back later in NotifyExternalObserver.
                                BelteTro.Portfolio.Key portfolioID = new BelteTro.Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
                                if ( m_Model.PortfolioModel.Portfolios.Contains(portfolioID) )
                                {
                                    objectModelData = m_Model.PortfolioModel.Portfolios[new BelteTro.Portfolio.Key((int)m.GetData(TMessageData.PortfolioID))].Attributes;
                                }
                                break;
                            case TExternalObserverObject.ScenarioPortfolioAttributes:
                                portfolioID = new BelteTro.Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
                                if ( m_Model.PortfolioModel.Portfolios.Contains(portfolioID) )
                                {
                                    objectModelData = m_Model.PortfolioModel.Portfolios[new BelteTro.Portfolio.Key((int)m.GetData(TMessageData.PortfolioID))].Attributes;
                                }
                                break;
                            case TExternalObserverObject.AvailableTimeSeries:
                                objectModelData = m_Model.TimeSeriesModel.TimeSeries;
                                break;
                            // ScenarioVariables leaves the object null on purpose, so it falls to
                            // the success branch below. A kind not listed here has no object to
                            // observe and is answered NotFound.
                            case TExternalObserverObject.ScenarioVariables:
                                // Do nothing
                                objectModelData = null;
                                break;
                        }
                    }
                    if ( objectModelData != null )
                    {
                        if ( m.Action == TMessageAction.Create )
                        {
                            // The whole request message is stored with the observer.
                            // NotifyExternalObserver later reads ExternalObserverObject and
                            // RegisterWithMyNotifier back from it, so those values must stay in
                            // the message.
                            objectModelData.SetExternalObserver(new ExternalObserverID(callback, m), this);
                        }
                        else if ( m.Action == TMessageAction.Remove )
                        {
                            // Remove matches on the callback ID alone, so every observer with that
                            // GUI element ID on this object is removed.
                            objectModelData.RemoveExternalObserver(callback, null);
                        }
                        resultMsg = new Message(TMessageResponseCode.Success);
                        resultMsg.Subject = TMessageSubject.ExternalObserver;
                        resultMsg.Action = m.Action;
                    }
                    else if ( m.HasData(TMessageData.ExternalObserverObject) && (TExternalObserverObject)m.GetData(TMessageData.ExternalObserverObject) == TExternalObserverObject.ScenarioVariables )
                    {
                        // Nothing to observe ... but we still respond with a success 
                        // because it isn't anything to worry about, it's just
                        // that we haven't loaded any relevant data to observe yet.
                        resultMsg = new Message(TMessageResponseCode.Success);
                        resultMsg.Subject = TMessageSubject.ExternalObserver;
                        resultMsg.Action = m.Action;
                    }
                    else
                    {
                        // NotFound also covers an asset or portfolio that is not loaded, and a
                        // scenario variable key that is missing from the primary scenario.
                        resultMsg = new ErrorMessage(TMessageErrorCode.NotFound, "The object to observe was not found");
                    }
                }
            }

            return resultMsg;
        }

        /// <summary>
        /// Called by the models whenever an externally observed object changes or is destroyed.
        /// The change message is passed to the business rules and the ModelObserver, 
        /// and kept for the higher layer if neither of them handles it.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="destroyed"></param>
        /// <param name="data"></param>
        public void NotifyExternalObserver(ExternalObserverID identifier, bool destroyed = false, object[] data = null)
        {
            // We have a handle that can be translated into the message received.  

            OnExternalObjectChangeMessage resultMessage = new OnExternalObjectChangeMessage();
            // The message stored at registration time is read back here to decide which kind of
            // change message to build.
            Message p = (Message)identifier.m_Data;
            TExternalObserverObject externalObject = (TExternalObserverObject)p.GetData(TMessageData.ExternalObserverObject);
            switch ( externalObject )
            {
                case TExternalObserverObject.SelectedAssetAttributes:
                    OnAssetAttributesExternalObjectChangeMessage m = new OnAssetAttributesExternalObjectChangeMessage();
                    // The layout of data depends on the observed object. For asset attributes it
                    // is [assetID, attribute type]. A null or shorter array throws here.
                    m.AssetID = (string)data[0];
                    m.AttributeType = (TAssetAttributeType)data[1];

                    resultMessage = m;
                    break;
                case TExternalObserverObject.AssetRiskEstimates:
                    OnAssetRiskEstimatesExternalObjectChangeMessage m2 = new OnAssetRiskEstimatesExternalObjectChangeMessage();
                    m2.AssetID = (string)data[0];
                    m2.DirtyEstimateType = (TAssetRiskEstimates)data[1];

                    resultMessage = m2;
                    break;
                case TExternalObserverObject.AssetCorrelations:
                    OnAssetCorrelationsExternalObjectChangeMessage m3 = new OnAssetCorrelationsExternalObjectChangeMessage();
                    m3.RiskType = (TAssetRiskEstimates)data[0];
                    resultMessage = m3;
                    break;
                case TExternalObserverObject.AssetReturnEstimates:
                    OnAssetReturnEstimatesExternalObjectChangeMessage m4 = new OnAssetReturnEstimatesExternalObjectChangeMessage();
                    m4.AssetID = (string)data[0];
                    m4.DirtyEstimateType = (TAssetReturnEstimates)data[1];

                    resultMessage = m4;
                    break;
                case TExternalObserverObject.PortfolioAttributes:
                case TExternalObserverObject.ScenarioPortfolioAttributes:
                    OnPortfolioAttributesExternalObjectChangeMessage m5 = new OnPortfolioAttributesExternalObjectChangeMessage();
                    m5.PortfolioID = (int)data[0];
                    m5.AttributeType = (TPortfolioAttributeType)data[1];

                    resultMessage = m5;
                    break;
                case TExternalObserverObject.AssetAttributes:
                    OnAssetAttributesExternalObjectChangeMessage m6 = new OnAssetAttributesExternalObjectChangeMessage();
                    m6.AssetID = (string)data[0];
                    m6.AttributeType = (TAssetAttributeType)data[1];

                    resultMessage = m6;
                    break;
                case TExternalObserverObject.Portfolios:
                    OnPortfolioCollectionExternalObjectChangeMessage m7 = new OnPortfolioCollectionExternalObjectChangeMessage();
                    m7.PortfolioID = (int)data[0];
                    m7.CriticalLoss = (bool)data[1];
                    resultMessage = m7;

                    break;
                case TExternalObserverObject.SelectedAssets:
                    OnAssetCollectionExternalObjectChangeMessage m8 = new OnAssetCollectionExternalObjectChangeMessage();
                    m8.AssetID = (string)data[0];
                    m8.CriticalLoss = (bool)data[1];

                    resultMessage = m8;

                    break;

                // Scenario-variable notifications take their parameter ID from the stored child
                // message, not from data. Kinds not listed here fall through with the plain
                // message built above.
                case TExternalObserverObject.ScenarioVariable:
                    Message variable = (Message)p.GetData(TMessageData.RegisterWithMyNotifier);
                    OnScenarioVariableExternalObjectChangeMessage m9 =
                        new OnScenarioVariableExternalObjectChangeMessage();
                    m9.ScenarioVariableID = (TScenarioParameterID)variable.GetData(TMessageData.ParameterID);

                    resultMessage = m9;
                    break;
            }

            if ( destroyed )
            {
                resultMessage.Code = TMessageResponseCode.Destroyed;
            }
            else
            {
                resultMessage.Code = TMessageResponseCode.Changed;
            }

            if ( IsRecording )
            {
                resultMessage.AddData(TMessageData.TriggeredByStackTrace, Environment.StackTrace);
            }

            // The callback ID is the GUI element ID given at registration. Rules and the
            // ModelObserver use it to decide whether the message is theirs.
            resultMessage.CallbackID = (TGUIElementID)identifier.m_ID;

            // It doesn't matter if we can handle the message or not.  This
            // function should not return any results as it is not a message.
            // So ....
            // We are not really handling the message but rather the 
            // message that we create from the identifier's data member.  

            bool handled = m_BusinessRules.HandleExternalObserverMessage(resultMessage);

            // Business rules get the first chance. If they handle the message, the ModelObserver
            // never sees it and it is not queued for the user interface.
            if ( !handled )
            {
                handled = m_ModelObserver.HandleExternalObserverMessage(resultMessage);
            }

            if ( !handled )
            {
                // Queued messages are keyed by their hash code. If a second message has the same
                // hash, it is dropped and the first is kept, so repeats are collapsed only as far
                // as GetHashCode makes them equal.
                int resultHashCode = resultMessage.GetHashCode();

                if ( !m_ExternalObserverMessageHash.ContainsKey(resultHashCode) )
                    m_ExternalObserverMessageHash.Add(resultHashCode, resultMessage);
            }
        }

        Dictionary<int, OnExternalObjectChangeMessage> m_ExternalObserverMessageHash;

        public bool IsRecording = false;

        public void SendExternalObserverMessages()
        {
            // The queue is flushed only outside any message handling, and never while a flush is
            // already running.
            if ( m_MessageProcessingCounter == 0 && !m_currentlySending )
            {
                // call all the external observer messages

                m_currentlySending = true;
                // The keys are copied first because HandleCallback can call back into the model
                // and add to or remove from the dictionary during the loop. The ContainsKey check
                // skips entries that were removed along the way.
                // A callback that throws does not leave the flag set, so later passes still send.
                try
                {
                    int[] temp = new int[m_ExternalObserverMessageHash.Keys.Count];
                    m_ExternalObserverMessageHash.Keys.CopyTo(temp, 0);
                    for ( int i = 0; i < temp.Length; i++ )
                    {
                        int key = temp[i];
                        if ( m_ExternalObserverMessageHash.ContainsKey(key) )
                        {
                            OnExternalObjectChangeMessage m2 = m_ExternalObserverMessageHash[key];
                            // The entry is removed before the callback, so a notification raised
                            // during the callback with the same hash is queued again rather than lost.
                            m_ExternalObserverMessageHash.Remove(key);
                            m_HigherLayer.HandleCallback(m2);
                        }
                    }
                }
                finally
                {
                    m_currentlySending = false;
                }
                if ( m_ExternalObserverMessageHash.Count > 0 )
                {
                    // Messages queued by callbacks during this pass are sent by a further pass.
                    // The status display closes only once the queue is empty.
                    SendExternalObserverMessages();
                }
                else
                    WPA30FormStatus.WPAStatusUtility.Close();
            }
        }

        private void ReregisterBusinessRulesExternalObservers()
        {
            m_BusinessRules.RegisterExternalObservers();
            m_ModelObserver.RegisterExternalObservers();
        }
    }

    public class ModelObserver
    {
        private ModelManager m_ModelManager;

        public ModelObserver(ModelManager mgr)
        {
            m_ModelManager = mgr; 
            
            // Observers are registered as soon as the object is built, so the Model must already
            // exist. The ModelManager constructor creates the Model before this object.
            RegisterExternalObservers();
        }

        public bool HandleExternalObserverMessage(OnExternalObjectChangeMessage m)
        {
            // Each case below matches a GUI element ID used as a callback in
            // RegisterExternalObservers. Any other ID returns false, so the message is passed on.
            int callbackID = (int)m.GetData(TMessageData.CallbackID);
            TScenarioID scenarioID = TScenarioID.Default;
            if ( m.HasData(TMessageData.ScenarioID) )
            {
                scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            }

            bool handled = false;
            switch ( callbackID )
            {
                case (int)TGUIElementID.SelectedAssetAttributes:
                    // Don't react to a change of the portfolio type itself
                    bool preventRecursion = false;
                    // Setting PortfolioType raises a scenario-variable change itself. Reacting to
                    // that change would set PortfolioType again without end.
                    if ( m is OnScenarioVariableExternalObjectChangeMessage &&
                        ((OnScenarioVariableExternalObjectChangeMessage)m).ScenarioVariableID == TScenarioParameterID.PortfolioType )
                    {
                        preventRecursion = true;
                    }

                    if ( !preventRecursion )
                    {
                        this.SetScenarioVariable(TScenarioParameterID.PortfolioType, TGUIElementID.PortfolioType, true, scenarioID);
                    }
                    handled = true;
                    break;
                case (int)TGUIElementID.SelectedAssetCollection:
                    // A change to the collection registers per-asset observers again, so newly
                    // added assets are observed too. All of them report under
                    // SelectedAssetAttributes.
                    foreach ( BelteTro.Asset a in this.m_ModelManager.Model.AssetModel.SelectedAssets.Collection )
                    {
                        this.SetExternalAssetObserver(a.AssetModelID, TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.AssetAttributes);
                        this.SetExternalAssetObserver(a.AssetModelID, TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.AssetRiskEstimates);
                        this.SetExternalAssetObserver(a.AssetModelID, TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.AssetReturnEstimates);
                    }
                    SetScenarioVariable(TScenarioParameterID.PortfolioType, TGUIElementID.PortfolioType, true, scenarioID);
                    handled = true;
                    break;
                case (int)TGUIElementID.PortfolioCollection:
                    foreach ( BelteTro.Portfolio p in this.m_ModelManager.Model.PortfolioModel.Portfolios.Collection )
                    {
                        this.SetExternalPortfolioObserver(p.PortfolioID, TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.ScenarioPortfolioAttributes);
                    }
                    SetScenarioVariable(TScenarioParameterID.PortfolioType, TGUIElementID.PortfolioType, true, scenarioID);
                    handled = true;
                    break;
            }
            return handled;
        }

        public void RegisterExternalObservers()
        {
            SetExternalObserver(TGUIElementID.SelectedAssetCollection, TExternalObserverObject.SelectedAssets);
            SetExternalObserver(TGUIElementID.PortfolioCollection, TExternalObserverObject.Portfolios);
            SetExternalObserver(TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.AssetCorrelations);
            SetExternalObserver(TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.GroupDefinitions);
            SetExternalObserver(TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.MinMaxConstraints);
            SetExternalObserver(TGUIElementID.SelectedAssetAttributes, TExternalObserverObject.Constraints);
            foreach ( KeyValuePair<BelteTro.ScenarioModel.Key, ObjectModelData> row in m_ModelManager.Model.ScenarioModel.ScenarioVariables )
            {
                // PortfolioType and PortfolioTypeApplyToMyPortfolio are left out so that writing
                // the portfolio type does not notify this observer and start a loop.
                if ( row.Key.m_ParameterID != TScenarioParameterID.PortfolioType
                    && row.Key.m_ParameterID != TScenarioParameterID.PortfolioTypeApplyToMyPortfolio )
                    SetExternalScenarioVariableObserver(TGUIElementID.SelectedAssetAttributes, row.Key.m_ParameterID);
            }
        }

        private void SetExternalObserver(TGUIElementID callback, TExternalObserverObject objectID)
        {
            Message m = new Message();
            m.Subject = TMessageSubject.ExternalObserver;
            m.Action = TMessageAction.Create;
            m.AddData(TMessageData.CallbackID, (int)callback);
            m.AddData(TMessageData.ExternalObserverObject, objectID);
            m_ModelManager.HandleMessage(m);
        }

        private void SetExternalAssetObserver(string assetID, TGUIElementID callback, TExternalObserverObject externalObserver)
        {
            Message m = new Message();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.CallbackID, (int)callback);
            m.AddData(TMessageData.ExternalObserverObject, externalObserver);
            m.AddData(TMessageData.AssetID, assetID);

            m_ModelManager.HandleMessage(m);
        }

        private void SetExternalPortfolioObserver(int portfolioID, TGUIElementID callback, TExternalObserverObject externalObserver)
        {
            Message m = new Message();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.CallbackID, (int)callback);
            m.AddData(TMessageData.ExternalObserverObject, externalObserver);
            m.AddData(TMessageData.PortfolioID, portfolioID);

            m_ModelManager.HandleMessage(m);
        }

        private void SetExternalScenarioVariableObserver(TGUIElementID callback, TScenarioParameterID parameterID)
        {
            ScenarioVariableMessage sm = new ScenarioVariableMessage();
            sm.Action = TMessageAction.TRead;
            sm.ParameterID = parameterID;

            Message m = new Message();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.CallbackID, (int)callback);
            // The child message is kept in the registration. RegisterExternalObserver reads its
            // ParameterID to find the variable, and NotifyExternalObserver reads it again to name
            // the changed variable.
            m.AddData(TMessageData.RegisterWithMyNotifier, sm);
            m.AddData(TMessageData.ExternalObserverObject, TExternalObserverObject.ScenarioVariable);

            m_ModelManager.HandleMessage(m);
        }

        private void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, bool value, TScenarioID scenarioID = TScenarioID.Default)
        {
            ScenarioVariableMessage sm = new ScenarioVariableMessage();
            // This goes to the Model as a Create carrying the PortfolioType callback ID, so its
            // result can lead to a recalculation in PrivateHandleMessage.
            sm.Action = TMessageAction.Create;
            sm.CallbackID = callbackID;
            sm.ParameterID = parameterID;
            sm.ScenarioID = scenarioID;
            sm.BoolValue = value;

            m_ModelManager.HandleMessage(sm);
        }
    }

    #region delegates

    public delegate void AddAssetEventHandler(OnAssetCollectionExternalObjectChangeMessage m);
    public delegate void AddPortfolioEventHandler(OnPortfolioCollectionExternalObjectChangeMessage m);
    public delegate void ScenarioVariableEventHandler(OnScenarioVariableExternalObjectChangeMessage m);
    #endregion
}
