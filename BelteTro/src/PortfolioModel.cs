/*
 * Holds the model's portfolios and answers the intra-model messages that create, copy, clear, read
 * and edit them. The constructor pairs each handler delegate with a validator entry for one
 * Subject/Action pair. HandleMessage then offers an incoming message to the handlers in
 * registration order until one answers with something other than NotHandled. Every handler reads
 * and writes the shared m_Portfolios collection. Handlers reach the rest of the model through
 * m_Model: the selected assets in AssetModel, scenario parameters in ScenarioModel and series in
 * TimeSeriesModel. A portfolio must be created (or added through AddPortfolio) before any ID-based
 * message can find it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using static BelteTroTypes.DataDependants;

using WPA30Messaging;


namespace BelteTro
{
    /// <summary>
    /// Messages reach this class only through HandleMessage, the method the dispatch interface
    /// requires. The remaining public methods serve setup and output.
    /// </summary>
    public class PortfolioModel : IIntraModelMessagingDispatch
    {
        /// <summary>
        /// Keyed by Portfolio.Key, which wraps the integer portfolio ID. Every handler resolves its
        /// PortfolioID against this collection, and the Portfolios property hands out this same
        /// instance.
        /// </summary>
        protected PortfolioCollection m_Portfolios;
        /// <summary>
        /// The owning model. It supplies the message validator used in the constructor,
        /// AssetModel.SelectedAssets (the asset list portfolios are built from and aligned to),
        /// ScenarioModel and TimeSeriesModel.
        /// </summary>
        protected Model m_Model;

        /// <summary>
        /// Each delegate checks Subject and Action itself and returns NotHandled for anything else,
        /// so HandleMessage can offer every message to all of them in turn.
        /// </summary>
        protected List<IntraModelMessageHandlerDelegate> m_MessageHandlers;

        // Construtor
        public PortfolioModel(Model m)
        {
            // Assigned first because every validator registration below goes through
            // m_Model.MessageValidator.
            m_Model = m;
            m_Portfolios = new PortfolioCollection();
            m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();

            // Add Message Handler  delegates
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCreatePortfolio));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Portfolio, TMessageAction.Create, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PORTFOLIO_NAME, typeof(String), false)});

            // Each handler is paired with a validator entry for the same Subject/Action; the
            // Triplet lists the data key, its expected type and whether it is required (false
            // marks an optional item such as PORTFOLIO_NAME).
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageAddPortfolioAsset));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAsset, TMessageAction.Create, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true),
                                                                                                                                              new MessageValidator.Triplet(TMessageData.PortfolioAssetID, typeof(string), true),
                                                                                                                                              new MessageValidator.Triplet(TMessageData.PortfolioAssetWeight, typeof(double), true)});

            // The handler treats the asset ID "ALL" as a request for every asset in the portfolio,
            // so the string slot carries either a real asset ID or that value.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetPortfolioAsset));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAsset, TMessageAction.Get, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true),new MessageValidator.Triplet(TMessageData.PortfolioAssetID, typeof(string), true)});


            // Portfolio/Get declares no data items. Its handler still casts the message's
            // ScenarioID, which comes from the scenario ID the ModelManager adds to every message.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetAllPortfolioInfo));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Portfolio, TMessageAction.Get,new MessageValidator.Triplet[0]) ;

            // SpecificPortfolio is a separate subject from Portfolio, so this single-portfolio Get
            // and the list-all Get above never claim the same message.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetPortfolio));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.SpecificPortfolio, TMessageAction.Get, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true) });

            // Attribute values are stored per scenario, so the scenario ID and the attribute type
            // together form the lookup key.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetPortfolioAttribute));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAttribute, TMessageAction.Get, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true), 
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.Type, typeof(TPortfolioAttributeType), true) });


            // The value is declared only as object. The handler later casts it to StringData for
            // DisplayName and to ObjectModelData for every other attribute type.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetPortfolioAttribute));
            // Add a message validator here
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAttribute, TMessageAction.MODIFY, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.AssetAttribute, typeof(TPortfolioAttributeType), true),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.PriorInitialAttribute, typeof(TSimulationType), false),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.PortfolioAttributeValue, typeof(object), true)});
            
            // ModifyCollection realigns one portfolio's assets with the current selected-asset
            // collection and needs only the portfolio ID.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageLoadPortfolioAssets));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAsset, TMessageAction.ModifyCollection, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true) });

            // The weight is a double. Its handler treats NaN as "clear the weight" rather than as
            // a value.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetPortfolioAssetWeight));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAsset, TMessageAction.MODIFY, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true),new MessageValidator.Triplet(TMessageData.PortfolioAssetID, typeof(string), true),new MessageValidator.Triplet(TMessageData.PortfolioAssetWeight, typeof(double), true)});

            // For the multi-asset setter, the PortfolioAssetID key holds a string[] instead of a
            // single string. The weights travel under PortfolioAssetWeights, not
            // PortfolioAssetWeight, and the two arrays must have the same length.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetMultiplePortfolioAssetWeights));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioAsset, TMessageAction.SetValues, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true), new MessageValidator.Triplet(TMessageData.PortfolioAssetID, typeof(string[]), true), new MessageValidator.Triplet(TMessageData.PortfolioAssetWeights, typeof(double[]), true) });

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCopyPortfolio));
            // Only PortfolioID is declared for Copy; the handler also passes the message's
            // ScenarioID (which the ModelManager adds to every message) to the create message.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Portfolio, TMessageAction.Copy, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true), new MessageValidator.Triplet(TMessageData.PORTFOLIO_NAME, typeof(String), false) });

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageClearPortfolio));
            // Clear likewise declares only PortfolioID while the handler also reads the
            // message's ScenarioID to reset scenario references.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Portfolio, TMessageAction.Clear, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true) });

            // The series is named by model ID plus source, and both parts are required to build
            // the TimeSeries key.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetPortfolioTrackRecord));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioTrackRecord, TMessageAction.MODIFY, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.TimeSeriesModelID,typeof(string),true),
                                                                                                                                                 new MessageValidator.Triplet(TMessageData.TIME_SERIES_SOURCE, typeof(TTimeSeriesSource),true), 
                                                                                                                                                 new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true)});

            // The reply echoes the linked series' model ID and source, so only the portfolio ID is
            // needed.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetPortfolioTrackRecord));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioTrackRecord, TMessageAction.Get, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true)});

            // The regression type selects which family of factor-analysis attributes is returned
            // for the given scenario.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetFactorAnalysisPortfolioAttributes));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.PortfolioFactorAttributes, TMessageAction.Get, new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true),
                                                                                                                                                      new MessageValidator.Triplet(TMessageData.RegressionType, typeof(TRegressionType), true)});
        }

        /// <summary>
        /// Every registered handler checks a different Subject/Action pair, so at most one of them
        /// can react to a message. A handler may still match and return NotHandled, for example
        /// MessageAddPortfolioAsset when the asset or portfolio is missing. In that case the loop
        /// moves on, no other handler matches, and the caller receives NotHandled.
        /// </summary>
        public Message HandleMessage(Message m)
        {
            // The starting value is what a message receives when no handler claims it.
            Message newM = Message.NotHandledMessage;

            foreach (IntraModelMessageHandlerDelegate d in m_MessageHandlers)
            {
                newM = d(m);

                // The first reply that is not NotHandled stops the loop; errors count as handled.
                if (newM.Code != TMessageResponseCode.NotHandled)
                {
                    break;
                }
            }

            return newM;
        }


        /*
         * 
         * Begin Message Delegate Methods
         * 
         */

        /// <summary>
        /// Sent to the AssetModel to create a new portfolio.
        /// Action - factory method
        /// </summary>
        /// <param name="m">
        /// msg.Subject = TMessageSubject.Portfolio and msg.action = "Create";
        /// optional msg.params = "PortfolioName"
        /// Success Code = 2;
        /// Success Response = msg.Params = "NewPortfolioID";
        /// </param>
        /// <returns>returns the same message passed in with the changes described above.</returns>

        public Message MessageCreatePortfolio(Message m)
        {

            // Stays NotHandled when the subject or action differs, which lets HandleMessage move
            // on to the next delegate.
            Message retMsg = Message.NotHandledMessage;
            Portfolio p;

            if (m.Subject == TMessageSubject.Portfolio && m.Action == TMessageAction.Create)
            {
                if (m.HasData(TMessageData.PORTFOLIO_NAME))
                {
                    // A new portfolio takes its asset list from the selected assets as they stand
                    // at this moment.
                    p = m_Portfolios.CreateNewPortfolio(m_Model.AssetModel.SelectedAssets, (string)m.GetData(TMessageData.PORTFOLIO_NAME));
                }
                else
                {
                    // With no name supplied, null is passed and the collection decides the display
                    // name.
                    p = m_Portfolios.CreateNewPortfolio(m_Model.AssetModel.SelectedAssets, null);
                }

                // The reply is the incoming message itself, modified in place.
                // MessageCopyPortfolio relies on this and reads the new PortfolioID back from the
                // object it passed in.
                retMsg = m;
                retMsg.Code = TMessageResponseCode.Success;
                // The ID comes from the portfolio the collection just created and is the caller's
                // only handle for later messages.
                retMsg.AddData(TMessageData.PortfolioID, p.PortfolioID);
            }

            return retMsg;
    
        }

        /// <summary>
        /// Removes the portfolio from the model.  It destroys the portfolio and clears the scenario references to it.
        /// Returns an error message if it is unable to find the selected Portfolio.
        /// </summary>
        /// <param name="m">
        /// msg.Subject = TMessageSubject.Portfolio and msg.Action = TMessageAction.Clear 
        /// msg.Params = TMessageDataKey.PortfolioID
        /// Success Code = 2;
        /// </param>
        /// <returns></returns>
        public Message MessageClearPortfolio(Message m)
        {
            // Stays NotHandled unless the message is Portfolio/Clear.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.Portfolio && m.Action == TMessageAction.Clear)
            {

                // Both casts run before the existence check.
                int p = (int)m.GetData(TMessageData.PortfolioID);
                TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);


                // A missing ID yields an IDNotFound error rather than NotHandled, so the caller
                // learns that the delete failed.
                if (m_Portfolios.Contains(new Portfolio.Key(p)))
                {

                    // Destroy is called on the portfolio object. Whether the collection still
                    // lists it afterwards is decided inside Destroy.
                    m_Portfolios[new Portfolio.Key(p)].Destroy();
                    // A fresh message is built rather than reusing m, so only the subject, action
                    // and the four data items below are returned.
                    retMsg = new Message();
                    retMsg.Code = TMessageResponseCode.Success;


                    retMsg.Action = m.Action;
                    retMsg.Subject = m.Subject;

                    // PortfolioID plus the PortfolioWasRemoved flag let receivers recognise a
                    // deletion. The Data/Data2 pair carries the same two values under other keys.
                    retMsg.AddData(TMessageData.PortfolioID, p);
                    retMsg.AddData(TMessageData.PortfolioWasRemoved, true);
                    // The same under the keys the views' PortfoliosMessage reads the destroyed portfolio by.
                    retMsg.AddData(TMessageData.Data, p);
                    retMsg.AddData(TMessageData.Data2, true);

                    
                    //info for scenario model
                    BelteTroTypes.IntData portfolioID;  

                    //initial portfolio
                    m_Model.ScenarioModel.ScenarioLookup(scenarioID, BelteTroTypes.TScenarioParameterID.InitialPortfolio, out portfolioID);
                    // Only the scenario named in the message is checked. Each of four parameters
                    // (initial, prior, return-model and unconstrained efficient-frontier
                    // portfolio) is set to null when it holds the deleted ID. For example,
                    // clearing portfolio 5 when InitialPortfolio is 5 and PriorPortfolio is 7
                    // nulls InitialPortfolio and leaves PriorPortfolio at 7.
                    if (portfolioID.Value != null && p == portfolioID.Value && portfolioID.Value != null)
                        ((BelteTroTypes.IntData)m_Model.ScenarioModel.ScenarioVariables[new BelteTro.ScenarioModel.Key(scenarioID, BelteTroTypes.TScenarioParameterID.InitialPortfolio)]).Value = null;

                    //prior portfolio
                    m_Model.ScenarioModel.ScenarioLookup(scenarioID, BelteTroTypes.TScenarioParameterID.PriorPortfolio, out portfolioID);
                    // The prior-portfolio parameter gets the same check: reset only when it points
                    // at p.
                    if (portfolioID.Value != null && p == portfolioID.Value && portfolioID.Value != null)
                        ((BelteTroTypes.IntData)m_Model.ScenarioModel.ScenarioVariables[new BelteTro.ScenarioModel.Key(scenarioID, BelteTroTypes.TScenarioParameterID.PriorPortfolio)]).Value = null;
                    
                    //cma portfolio
                    m_Model.ScenarioModel.ScenarioLookup(scenarioID, BelteTroTypes.TScenarioParameterID.HypoReturnModelPortfolio, out portfolioID);
                    // The hypothetical return model portfolio parameter is reset under the same
                    // rule.
                    if (portfolioID.Value != null && p == portfolioID.Value && portfolioID.Value != null)
                        ((BelteTroTypes.IntData)m_Model.ScenarioModel.ScenarioVariables[new BelteTro.ScenarioModel.Key(scenarioID, BelteTroTypes.TScenarioParameterID.HypoReturnModelPortfolio)]).Value = null;

                    //set unconstrained portfolio (Efficient Frontier Portfolio) to null as well.
                    m_Model.ScenarioModel.ScenarioLookup(scenarioID, BelteTroTypes.TScenarioParameterID.EFSetUnconstrainedPortfolio, out portfolioID);
                    if (portfolioID.Value != null && p == portfolioID.Value && portfolioID.Value != null)
                        ((BelteTroTypes.IntData)m_Model.ScenarioModel.ScenarioVariables[new BelteTro.ScenarioModel.Key(scenarioID, BelteTroTypes.TScenarioParameterID.EFSetUnconstrainedPortfolio)]).Value = null;

                }
                else
                {
                    // The error text includes the requested ID, so the caller sees which delete
                    // failed.
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "There is no portfolio with ID " + p + " to delete");
                }


            }

            return retMsg;
        }

        /// <summary>
        /// Copies the Portfolio from the model given the copyFromPortfolioId.
        /// It will copy the portfolio weights over to the new portfolio. 
        /// Actions - Factory Method
        /// </summary>
        /// <param name="m">
        /// msg.Subject = TMessageSubject.Portfolio, msg.Action = TMessageAction.Copy
        /// msg.Params = TMessageDataKey.PortfolioName, TMessageData.PortfolioID
        /// optional Param = TMessageData.PORTFOLIO_NAME, copyFromPortfolioName
        /// Success Code = 2;
        /// Success Response = msg.Params = "NewPortfolioID"; 
        /// </param>
        /// <returns></returns>
        private Message MessageCopyPortfolio(Message m)
        {

            // Stays NotHandled unless the message is Portfolio/Copy.
            Message retMsg = Message.NotHandledMessage;

            if (m.Action == TMessageAction.Copy && m.Subject == TMessageSubject.Portfolio)
            {

                // The source portfolio is named by PortfolioID. The new portfolio's ID is returned
                // under the same key.
                int copyFromPortfolioId = (int)m.GetData(TMessageData.PortfolioID);

                // The source portfolio is fetched directly by key; its weights are copied once the
                // new portfolio exists.
                Portfolio copyFromPortfolio = m_Portfolios[new Portfolio.Key(copyFromPortfolioId)];

                // A Portfolio/Create message is built here and passed straight to
                // MessageCreatePortfolio, so creation follows exactly the same path as an external
                // create request.
                Message newM = new Message();
                newM.Subject = TMessageSubject.Portfolio;
                newM.Action = TMessageAction.Create;
                newM.AddData(TMessageData.ScenarioID, (TScenarioID)m.GetData(TMessageData.ScenarioID));
                // An explicit name wins. Otherwise the source's display name gets a prefix, so
                // "Growth" becomes "Copy of Growth". A source with a null display name yields
                // plain "Copy".
                if (m.HasData(TMessageData.PORTFOLIO_NAME))
                {
                    newM.AddData(TMessageData.PORTFOLIO_NAME, (string)m.GetData(TMessageData.PORTFOLIO_NAME));
                }
                else if(copyFromPortfolio.DisplayName != null)
                {
                    newM.AddData(TMessageData.PORTFOLIO_NAME, "Copy of " + copyFromPortfolio.DisplayName);
                }
                else
                {
                    newM.AddData(TMessageData.PORTFOLIO_NAME, "Copy");
                }


                // MessageCreatePortfolio builds the new portfolio from the current selected assets
                // and writes its ID into newM, which comes back as retMsg.
                retMsg = MessageCreatePortfolio(newM);
 
                if (retMsg.Code == TMessageResponseCode.Success)
                {
                    // The variable now holds the new portfolio's ID, and that ID is what the final
                    // reply carries.
                    copyFromPortfolioId = (int)retMsg.GetData(TMessageData.PortfolioID);
                    Portfolio newPortfolio = m_Portfolios[new Portfolio.Key(copyFromPortfolioId)];

                    // All weight copies below happen between PauseUpdating and ResumeUpdating on
                    // the new portfolio.
                    newPortfolio.PauseUpdating();

                    List<Asset.Key> keys;
                    // The keys come from the selected assets, the same collection the new
                    // portfolio was just created from. Each key is then used to index both the new
                    // portfolio and the source portfolio.
                    m_Model.AssetModel.SelectedAssets.GetSortedList(out keys);
                    for (int i = 0; i < keys.Count; i++)
                    {
                        // CopyValue copies the source's weight value, so the two portfolios do not
                        // share one weight object.
                        newPortfolio.PortfolioAssets[keys[i]].Weight.CopyValue(copyFromPortfolio.PortfolioAssets[keys[i]].Weight);
                    }

                    newPortfolio.ResumeUpdating();

                    // The reply keeps Copy as its action, so callers can tell it apart from a
                    // plain create, and returns the new portfolio's ID.
                    retMsg = new Message();
                    retMsg.Code = TMessageResponseCode.Success;
                    retMsg.Subject = m.Subject;
                    retMsg.Action = m.Action;
                    retMsg.AddData(TMessageData.PortfolioID, copyFromPortfolioId);
                }
            }

            return retMsg;

        }

        /// <summary>
        /// Adds the PortfolioAsset to the portfolio.
        /// Actions - Factory Method
        /// </summary>
        /// <param name="m">
        /// m.Subject = TMessageSubject.PortfolioAsset, m.Action = TMessageAction.Create;
        /// m.Params = TMessageDataKey.PortfolioID, TMessageDataKey.PortfolioAssetID, TMessageDataKey.PortfolioAssetWeight;
        /// Success Code = 2;
        /// </param>
        /// <returns></returns>

        public Message MessageAddPortfolioAsset(Message m)
        {
            // Stays NotHandled unless the message is PortfolioAsset/Create and both lookups below
            // succeed.
            Message retMsg = Message.NotHandledMessage;
            PortfolioAsset portfolioAsset;
            int pID;
            double newValue;
            string assetModelID;

            if (m.Subject == TMessageSubject.PortfolioAsset && m.Action == TMessageAction.Create)
            {
                pID = (int)m.GetData(TMessageData.PortfolioID);
                newValue = (double)m.GetData(TMessageData.PortfolioAssetWeight);
                assetModelID = (string)m.GetData(TMessageData.PortfolioAssetID);

                // The asset must be in the selected-asset collection and the portfolio must exist.
                // If either check fails, retMsg is still NotHandled, and HandleMessage ends up
                // returning that.
                if (m_Model.AssetModel.SelectedAssets.Contains(new BelteTro.Asset.Key(assetModelID,0)) && m_Portfolios.Dictionary.ContainsKey(new Portfolio.Key(pID)))
                {
                    retMsg = new Message();
                    // The portfolio receives the Asset object from the selected collection, so it
                    // refers to the same asset the AssetModel holds, together with the requested
                    // starting weight.
                    portfolioAsset = m_Portfolios[new Portfolio.Key(pID)].AddPortfolioAsset(m_Model.AssetModel.SelectedAssets[new BelteTro.Asset.Key(assetModelID, 0)], newValue);
                    // The success reply carries only the code; no subject, action or IDs are
                    // echoed.
                    retMsg.Code = TMessageResponseCode.Success;
                }

            }


            return retMsg;

        }

        /// <summary>
        /// This method is used only to retrieve a single weight associated with a single portfolio and a set of assets.
        /// Specifically it is used to render the Instantiation UI.
        /// It is also used to get all of a portfolios weights for all assets. Check the second code.
        /// </summary>
        /// <param name="m">
        /// m.Subject = TMessageSubject.PortfolioAsset, m.Action = TMessageAction.Get;
        /// For single portfolio Asset.
        ///     TMessageData.PortfolioID = whatever portfolioid corresponds to the portfolio desired, 
        ///     TMessageData.PortfolioAssetID = whatever assetmodelid corresponds to the asset desired, 
        ///     TMessageData.PortfolioAssetWeight = the current weight of the assetmodelid asset for the this portfolio
        /// For all portfolio Assets
        /// Response Data:
        ///     TMessageData.PortfolioAssetID = array of string [AssetID]
        ///     TMessageData.PortfolioAssetWeight = array of doubles [Weight]
        /// Success Code = 2
        /// Failure Code> 0, !2
        /// </param>
        /// <returns></returns>
        public Message MessageGetPortfolioAsset(Message m)
        {

            // Stays NotHandled when the portfolio is missing or the single requested asset is not
            // in it.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioAsset && m.Action == TMessageAction.Get)
            {

                Portfolio.Key pPortfolioKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

                if (m_Portfolios.Dictionary.ContainsKey(pPortfolioKey))
                {
                    // Any asset ID other than the exact string "ALL" is treated as one asset key.
                    if ((string)m.GetData(TMessageData.PortfolioAssetID) != "ALL")
                    {
                        Asset.Key pAssetKey = new Asset.Key((string)m.GetData(TMessageData.PortfolioAssetID),0);
                        // An asset absent from the portfolio leaves the reply NotHandled rather
                        // than an error.
                        if (m_Portfolios[pPortfolioKey].PortfolioAssets.Contains(pAssetKey))
                        {
                            retMsg = new Message();
                            retMsg.Subject = m.Subject;
                            retMsg.Action = m.Action;
                            // An asset with no weight set (or one cleared with NaN) is answered
                            // with NaN.
                            retMsg.AddData(TMessageData.PortfolioAssetWeight, m_Portfolios[pPortfolioKey].PortfolioAssets[pAssetKey].Weight.Value ?? double.NaN);
                            // The reply echoes the asset and portfolio IDs along with the weight,
                            // so the caller can match it to its request.
                            retMsg.AddData(TMessageData.PortfolioAssetID, m_Portfolios[pPortfolioKey].PortfolioAssets[pAssetKey].Asset.AssetModelID);
                            retMsg.AddData(TMessageData.PortfolioID, pPortfolioKey.m_PortfolioID);
                            retMsg.Code = TMessageResponseCode.Success;
                        }
                    }
                    else 
                    {
                        //return array of assets and array of weights.

                        // Set up return arrays
                        string[] assetModelIDList = new string[m_Portfolios[pPortfolioKey].PortfolioAssets.Dictionary.Count];
                        double[] assetWeightList = new double[assetModelIDList.Length];

                        //Populate return arrays
                        int count = 0;
                        // Entries appear in the dictionary's enumeration order, not a sorted
                        // order, and index i in both arrays refers to the same asset.
                        foreach (KeyValuePair<Asset.Key, PortfolioAsset> kvp in m_Portfolios[pPortfolioKey].PortfolioAssets.Dictionary)
                        {
                            assetModelIDList[count] = kvp.Value.AssetModelID;
                            // As in the single-asset branch, a null weight is answered as NaN.
                            assetWeightList[count] = kvp.Value.Weight.Value ?? double.NaN;
                            count++;
                        }

                        //set message with return arrays
                        retMsg = new Message();
                        retMsg.Code = TMessageResponseCode.Success;
                        retMsg.Subject = m.Subject;
                        retMsg.AddData(TMessageData.PortfolioAssetID, assetModelIDList);
                        retMsg.AddData(TMessageData.PortfolioAssetWeight, assetWeightList);

                    }

                }
            }

            return retMsg;

        }

        /// <summary>
        /// Call this to align portfolio assets with latest asset model
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public Message MessageLoadPortfolioAssets(Message m)
        {

            // Stays NotHandled unless the message is PortfolioAsset/ModifyCollection.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioAsset && m.Action == TMessageAction.ModifyCollection)
            {
                Portfolio.Key pPortfolioKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

                if (m_Portfolios.Dictionary.ContainsKey(pPortfolioKey))
                {
                    // Brings the portfolio's asset list into line with the current selected
                    // assets.
                    m_Portfolios[pPortfolioKey].AlignAssetsToAssetCollection(m_Model.AssetModel.SelectedAssets);

                    // The dependency on the selected-asset collection is removed and then added
                    // again, so the call ends with the portfolio registered against the current
                    // collection.
                    m_Portfolios[pPortfolioKey].RemoveDependent(m_Model.AssetModel.SelectedAssets, false);
                    m_Portfolios[pPortfolioKey].AddDependant(m_Model.AssetModel.SelectedAssets);

                    retMsg = Message.SuccessMessage;
                }
                else
                {
                    // A missing portfolio yields an IDNotFound error naming the key.
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "Portfolio '" + pPortfolioKey + "' does not exist");
                }
            }
            return retMsg;

        }

        /// <summary>
        /// Sets the Asset Weight for the asset and updates the asset class weight in order to maintain the relationship
        /// between asset weight and asset class weight
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public Message MessageSetPortfolioAssetWeight(Message m)
        {
            // The code stays NotHandled until an error or success is assigned. That is why the
            // later check against Error passes when no problem was found.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioAsset && m.Action == TMessageAction.MODIFY)
            {
                // The asset key is built from the asset ID with the same second argument used
                // throughout this class.
                Asset.Key pAssetKey = new Asset.Key((string)m.GetData(TMessageData.PortfolioAssetID),0);
                double pPortfolioAssetValue = (double)m.GetData(TMessageData.PortfolioAssetWeight);
                Portfolio.Key pPortfolioKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

                if (m_Portfolios.Dictionary.ContainsKey(pPortfolioKey))
                {
                    // An asset that is missing from the portfolio but present among the selected
                    // assets is added by realigning the portfolio. An asset that is missing from
                    // both produces an error.
                    if (!m_Portfolios[pPortfolioKey].PortfolioAssets.Contains(pAssetKey))
                    {
                        //The asset was not present, therefore probably new.
                        if (m_Model.AssetModel.SelectedAssets.Contains(new BelteTro.Asset.Key(pAssetKey.m_AssetModelID,0)))
                        {
                            m_Portfolios[pPortfolioKey].AlignAssetsToAssetCollection(m_Model.AssetModel.SelectedAssets);
                        }
                        else
                        {
                            retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "There is no asset '" + pAssetKey + "' in the AssetModel");
                        }
                    }

                    // Here the code is NotHandled (no problem) or Error (unknown asset). For
                    // example, an ID not in the AssetModel stops the weight change and the error
                    // is returned.
                    if (retMsg.Code != TMessageResponseCode.Error)
                    {
                        // NaN means "clear the weight". Any other value, including zero and
                        // negative numbers, goes to Modify.
                        if (!(double.IsNaN(pPortfolioAssetValue)))
                        {
                            m_Portfolios[pPortfolioKey].PortfolioAssets[pAssetKey].Weight.Modify(pPortfolioAssetValue);
                        }
                        else
                        {
                            // Clearing writes null directly and then calls NotifyChange(null) so
                            // listeners learn of the change. After this, reads of the weight
                            // answer NaN.
                            m_Portfolios[pPortfolioKey].PortfolioAssets[pAssetKey].Weight.Value = null;
                            m_Portfolios[pPortfolioKey].PortfolioAssets[pAssetKey].Weight.NotifyChange(null);
                        }

                        // The success reply echoes subject and action but no IDs.
                        retMsg = new Message(TMessageResponseCode.Success);
                        retMsg.Action = m.Action;
                        retMsg.Subject = m.Subject;
                    }
                }
                else
                {
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "No portfolio '" + pPortfolioKey + "' exists");
                }
            }
            return retMsg;
        }

        /// <summary>
        /// Sets several weights of one portfolio in a single message. Asset IDs and weights are
        /// matched by array index, and unknown assets are added by realignment as in the
        /// single-weight handler.
        /// </summary>
        public Message MessageSetMultiplePortfolioAssetWeights(Message m)
        {
            // Stays NotHandled unless the message is PortfolioAsset/SetValues.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioAsset && m.Action == TMessageAction.SetValues)
            {
                //handle incoming params
                Portfolio.Key pPortfolioKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
                string[] pPortfolioAssetValues = (string[])m.GetData(TMessageData.PortfolioAssetID);
                double[] pAssetWeights = (double[])m.GetData(TMessageData.PortfolioAssetWeights);

                // The arrays are paired by index, so their lengths must match. For example, three
                // IDs with two weights fail with ArrayLengthMismatch before any weight is touched.
                if (pPortfolioAssetValues.Length == pAssetWeights.Length)
                {
                    for (int assetValueIndex = 0; assetValueIndex < pPortfolioAssetValues.Length; assetValueIndex++)
                    {
                        //cache values at current (hopefully synchronous) index.
                        Asset.Key pAssetKey = new Asset.Key(pPortfolioAssetValues[assetValueIndex],0);
                        double pPortfolioAssetValue = pAssetWeights[assetValueIndex];


                        // Portfolio existence is checked on every pass. A missing portfolio sets
                        // the same error on each iteration.
                        if (m_Portfolios.Dictionary.ContainsKey(pPortfolioKey))
                        {
                            if (!m_Portfolios[pPortfolioKey].PortfolioAssets.Contains(pAssetKey))
                            {
                                //The asset was not present, therefore probably new.
                                if (m_Model.AssetModel.SelectedAssets.Contains(new BelteTro.Asset.Key(pAssetKey.m_AssetModelID,0)))
                                {
                                    m_Portfolios[pPortfolioKey].AlignAssetsToAssetCollection(m_Model.AssetModel.SelectedAssets);
                                }
                                else
                                {
                                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "There is no asset '" + pAssetKey + "' in the AssetModel");
                                }
                            }

                            // Once any iteration has set an error, every later iteration skips
                            // Modify, while weights already written stay. For IDs ["A","X","B"]
                            // with X unknown, A is updated, B is not, and the reply is X's error.
                            if (retMsg.Code != TMessageResponseCode.Error)
                            {
                                // A NaN weight is passed to Modify as it is. Only the
                                // single-weight handler turns NaN into a cleared weight.
                                m_Portfolios[pPortfolioKey].PortfolioAssets[pAssetKey].Weight.Modify(pPortfolioAssetValue);

                            }
                        }
                        else
                        {
                            retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "No portfolio '" + pPortfolioKey + "' exists");
                        }

                    }

                    // Success is reported only if no iteration failed.
                    if (retMsg.Code != TMessageResponseCode.Error)
                    {
                        retMsg = Message.SuccessMessage;
                    }
                }
                else
                {
                    retMsg = new ErrorMessage(TMessageErrorCode.ArrayLengthMismatch, "Provided Asset and Weight arrays do not match");
                }

            }
            return retMsg;
        }


        /// <summary>
        /// Get the portfolio attribute value or null if the value is not set
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageGetPortfolioAttribute(Message m)
        {
            // Stays NotHandled when the portfolio ID is unknown, so an unknown ID is not reported
            // as an error here.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioAttribute && m.Action == TMessageAction.Get)
            {
                Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

                if (m_Portfolios.Dictionary.ContainsKey(portfolioID))
                {
                    Portfolio p = m_Portfolios[portfolioID];
                    // The attribute is looked up by scenario ID and attribute type, so the same
                    // type can hold different values in different scenarios.
                    AttributesCollection<TPortfolioAttributeType>.Key key = new AttributesCollection<TPortfolioAttributeType>.Key((TScenarioID)m.GetData(TMessageData.ScenarioID), (TPortfolioAttributeType)m.GetData(TMessageData.Type));
                    BelteTroTypes.ObjectModelData data;
                    // An attribute type the portfolio holds no value and the model no default for
                    // is answered NotFound (the collection throws KeyNotFoundException for it).
                    try { data = p.Attributes[key]; }
                    catch (KeyNotFoundException) { return new ErrorMessage(TMessageErrorCode.NotFound, "The portfolio has no attribute " + key.m_AttributeType); }

                    // create data response message
                    retMsg = new Message();
                    retMsg.Action = m.Action;
                    retMsg.Subject = m.Subject;
                    // The reply carries the data object itself and echoes the requested type and
                    // portfolio ID.
                    retMsg.AddData(TMessageData.Data, data);
                    retMsg.AddData(TMessageData.Type, m.GetData(TMessageData.Type));
                    retMsg.AddData(TMessageData.PortfolioID, m.GetData(TMessageData.PortfolioID));

                    // A dirty value is still returned, but flagged SuccessButStale so the caller
                    // knows it may need recalculation.
                    if (data.Dirty)
                    {
                        retMsg.Code = TMessageResponseCode.SuccessButStale;
                    }
                    else
                    {
                        retMsg.Code = TMessageResponseCode.Success;
                    }
                }
            }


            return retMsg;
        }

        /// <summary>
        /// Get a message of all the portfolios in the model.
        /// Actions - DatRetrieval Methodss
        /// </summary>
        /// <param name="m">
        /// msg.subject = TMessageSubject.Portfolio, msg.Action = Get;
        /// Success Code = 2;
        /// Success Response = Param1 = PortfolioIDLIst, Param2 = PortfolioDisplayNameList
        /// </param>
        /// <returns></returns>
        private Message MessageGetAllPortfolioInfo(Message m)
        {
            // Stays NotHandled unless the message is Portfolio/Get.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.Portfolio && m.Action == TMessageAction.Get)
            {
                TScenarioID scID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                // Get all the portfolios sorted by displayorder
                List<Portfolio> pL = m_Portfolios.GetSortedList();
                // OrderBy is a stable sort, so portfolios with equal DisplayOrder keep the order
                // GetSortedList gave them.
                pL = pL.OrderBy(p => p.DisplayOrder).ToList();

                List<Asset.Key> sortedSelectedAssetKeyList;
                // This single call produces both the asset objects and their keys. The keys set
                // the column order of every weight row built below.
                List<BelteTro.Asset> sortedSelectedAssetList = m_Model.AssetModel.SelectedAssets.GetSortedList(out sortedSelectedAssetKeyList);

                BelteTroTypes.IntData optimizationPortfolio;
                // retMsg briefly holds the scenario lookup's reply. It is used only to test
                // success and is replaced before returning.
                retMsg = m_Model.ScenarioModel.ScenarioLookup(scID, BelteTroTypes.TScenarioParameterID.OptimizationPortfolio, out optimizationPortfolio);

                

                if (retMsg.Code == TMessageResponseCode.Success)
                {
                    // The scenario's optimization portfolio, when it exists, is left out of the
                    // returned list.
                    if (m_Portfolios.Contains(new Portfolio.Key((int)optimizationPortfolio)))
                    {
                        pL.Remove(m_Portfolios[new Portfolio.Key((int)optimizationPortfolio)]);
                    } 
                }

                // Each list is sized to the filtered portfolio count, and all of them are filled
                // in the same loop.
                List<string> nameList = new List<string>(pL.Count);
                List<int> idList = new List<int>(pL.Count);
                List<double[]> weightList = new List<double[]>(pL.Count);
                List<int> displayOrderList = new List<int>(pL.Count);
                List<TPortfolioType> portfolioTypeList = new List<TPortfolioType>(pL.Count);

                // Loop through the sorted portfolio list and assign the info to the lists sorted as well.
                for (int i = 0; i < pL.Count; i++)
                {
                    nameList.Add(pL[i].DisplayName);
                    idList.Add(pL[i].PortfolioID);
                    displayOrderList.Add(pL[i].DisplayOrder);
                    portfolioTypeList.Add(pL[i].EfficientFrontierPortfolio);
                    // One weight row per portfolio, with one column per selected asset. For
                    // example, two portfolios and three selected assets give two arrays of length
                    // 3.
                    double[] w = new double[sortedSelectedAssetKeyList.Count];

                    //create a list of portfolio weights by asset that are sorted the same as the sorted kay list.
                    for (int ii = 0; ii < sortedSelectedAssetKeyList.Count; ii++)
                    {
                        // When the portfolio has no entry for a selected asset, that column keeps
                        // the array's default of 0.0.
                        if (pL[i].PortfolioAssets[sortedSelectedAssetKeyList[ii]] != null)
                            if (pL[i].PortfolioAssets[sortedSelectedAssetKeyList[ii]].Weight.Value.HasValue)
                            {
                                w[ii] = (double)(pL[i].PortfolioAssets[sortedSelectedAssetKeyList[ii]].Weight);
                            }
                            else
                            {
                                    // A portfolio asset whose weight is unset is reported as NaN,
                                    // which keeps it distinct from a real zero weight.
                                    w[ii] = double.NaN;
                                     
                            }
                    }
                    weightList.Add(w);
                }

                // Build the asset lists
                List<string> assetKeyList = new List<string>(sortedSelectedAssetList.Count);
                List<string> assetDisplayNameList = new List<string>(sortedSelectedAssetList.Count);
                List<BelteTroTypes.TAssetType> assetTypeList = new List<TAssetType>(sortedSelectedAssetList.Count);
                for (int i = 0; i < sortedSelectedAssetList.Count; i++)
                {

                    assetKeyList.Add(sortedSelectedAssetList[i].AssetModelID);
                    assetDisplayNameList.Add(sortedSelectedAssetList[i].AssetModelDisplayName);
                    assetTypeList.Add(sortedSelectedAssetList[i].AssetType);
                }

                // Create the message and add the lists.
                retMsg = new Message(m);
                retMsg.Code = TMessageResponseCode.Success;
                retMsg.Action = m.Action;
                retMsg.Subject = m.Subject;

                // Under the keys the views' PortfoliosMessage reads the list by.
                retMsg.AddData(TMessageData.PortfolioID, idList);
                retMsg.AddData(TMessageData.Data, nameList);
                retMsg.AddData(TMessageData.Data2, displayOrderList);
                // The per-portfolio weight rows travel under the Data3 key; every
                // list is parallel, so index i in ID, name, order, weight and type lists refers to
                // the same portfolio.
                retMsg.AddData(TMessageData.Data3, weightList);
                // Asset data travels under AssetID, Data4 and Data5, and the per-portfolio
                // efficient-frontier type under Data6.
                retMsg.AddData(TMessageData.AssetID, assetKeyList);
                retMsg.AddData(TMessageData.Data4, assetDisplayNameList);
                retMsg.AddData(TMessageData.Data5, assetTypeList);
                retMsg.AddData(TMessageData.Data6, portfolioTypeList);
            }


            return retMsg;
        }


        /// <summary>
        /// Gets the specific Portfolio associated with the portfolioID given in the message.
        /// Returns an error message if it cant find the portfolio.
        /// Actions - Dataretrieval Method
        /// </summary>
        /// <param name="m">
        /// msg.Subject = TMessageSubject.SpecificPortfolio, msg.Action = TMessageAction.Get 
        /// msg.Params = "PortfolioID", 
        /// Success Code = 2
        /// Success Parms = "Portfolio"
        /// </param>
        /// <returns></returns>
        private Message MessageGetPortfolio(Message m)
        {

            // Stays NotHandled unless the subject, the action and a PortfolioID are all present.
            Message retMsg = Message.NotHandledMessage;

            // A message with this subject but no PortfolioID is not claimed, and HandleMessage
            // returns NotHandled for it.
            if (m.Subject == TMessageSubject.SpecificPortfolio && m.Action == TMessageAction.Get && m.HasData(TMessageData.PortfolioID))
            {

                if (m_Portfolios.Contains(new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID))))
                {

                    // The reply carries the Portfolio object from the collection, so changes the
                    // caller makes act on the model's own portfolio.
                    retMsg = new Message(TMessageResponseCode.Success);
                    retMsg.AddData(TMessageData.Portfolio, m_Portfolios[new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID))]);

                }
                else
                {
                    // An unknown ID is reported as IDNotFound, with the requested ID in the text.
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "There is no portfolio with id " + m.GetData(TMessageData.PortfolioID));
                }
            }


            return retMsg;
        }

        /// <summary>
        /// Sets the portfolio attribute value in the given portfolio
        /// </summary>
        /// <param name="m">
        /// msg.Subject = TMessageSubject.PortfolioAttribute; msg.Action = TMessageAction.MODIFY;
        /// msg.Params = TMessageDataKey.AssetAttribute (TPortfolioAttributeType). TMessageDataKey.PortfolioAttributeValue (object), 
        ///     TMessageDataKey.PortfolioID(int);
        /// Success Code = 2
        /// </param>
        /// <returns></returns>
        private Message MessageSetPortfolioAttribute(Message m)
        {
            // Stays NotHandled when the portfolio ID is unknown.
            Message retMsg = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioAttribute && m.Action == TMessageAction.MODIFY)
            {
                Portfolio.Key portfolioID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

                if (m_Portfolios.Dictionary.ContainsKey(portfolioID))
                {
                    Portfolio p = m_Portfolios[portfolioID];

                    // DisplayName is stored on the portfolio itself, not per scenario, so renaming
                    // applies in every scenario.
                    if((TPortfolioAttributeType)m.GetData(TMessageData.AssetAttribute) == TPortfolioAttributeType.DisplayName)
                    {
                        // The value arrives as StringData and is converted to a plain string
                        // before it is assigned.
                        p.DisplayName = (string)((StringData)m.GetData(TMessageData.PortfolioAttributeValue));
                    }
                    else
                    {
                        TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                        EnumData priorSimulationType;

                        m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.SimulationType, out priorSimulationType);

                        // Other attributes are keyed by the message's scenario and the type sent
                        // under AssetAttribute, matching the key layout the Get handler reads.
                        AttributesCollection<TPortfolioAttributeType>.Key key = new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, (TPortfolioAttributeType)m.GetData(TMessageData.AssetAttribute));

                        // The stored value is the ObjectModelData object sent in the message.
                        p.Attributes[key] = (ObjectModelData)m.GetData(TMessageData.PortfolioAttributeValue);
                    }

                    // The success reply is built from the request message.
                    retMsg = new Message(m);
                    retMsg.Code = TMessageResponseCode.Success;
                }
            }

            return retMsg;
        }

        /// <summary>
        /// Gets the portfolio factor analysis attributes for the portfolio and scenario.
        /// Returns Portfolio[IDN] if the portfolio doesnt exist.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageGetFactorAnalysisPortfolioAttributes(Message m)
        {
            // Stays NotHandled unless the message is PortfolioFactorAttributes/Get.
            Message returnMessage = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.PortfolioFactorAttributes && m.Action == TMessageAction.Get)
            {
                Portfolio.Key portfolioKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));

                if (m_Portfolios.Contains(portfolioKey))
                {
                    TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                    TRegressionType requestedRegressionType = (TRegressionType)m.GetData(TMessageData.RegressionType);
                    Portfolio portfolio = m_Portfolios[portfolioKey];

                    TPortfolioAttributeType factorLoadings;
                    TPortfolioAttributeType tStats;
                    TPortfolioAttributeType riskDecomp;
                    TPortfolioAttributeType rSquared;
                    TPortfolioAttributeType intercept;
                    TPortfolioAttributeType tIntercept;
                    TPortfolioAttributeType residualRiskDecomp;
                    TPortfolioAttributeType returnAttribution;
                    TPortfolioAttributeType interceptReturnAttribution;

                    // The utility maps the regression type to the attribute types holding that
                    // regression's factor loadings, t-stats, risk decomposition, R-squared,
                    // intercept and related results.
                    Utility.RegressionTypeToPortfolioFactorAnalysisAttributeList(requestedRegressionType,
                         out factorLoadings,
                        out tStats,
                      out  riskDecomp,
                        out rSquared,
                        out intercept,
                        out tIntercept,
                        out residualRiskDecomp,
                        out returnAttribution,
                        out interceptReturnAttribution);

                    // Built as a FactorAnalysisAttributesMessage so that its IsDataDirty flag can
                    // decide the response code below.
                    returnMessage = new FactorAnalysisAttributesMessage(true, requestedRegressionType);
                    
                    //add request message-based metadata
                    returnMessage.AddData(TMessageData.RegressionType, requestedRegressionType);
                    returnMessage.AddData(TMessageData.PortfolioID, portfolioKey.m_PortfolioID);

                    //add individual attributes
                    returnMessage.AddData(TMessageData.AlphaAttributeValue, portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, factorLoadings)]);
                    returnMessage.AddData(TMessageData.EpsilonVol, portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, tStats)]);
                    returnMessage.AddData(TMessageData.Focha, portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, riskDecomp)]);
                    returnMessage.AddData(TMessageData.LagCorrelation, portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, rSquared)]);
                    returnMessage.AddData(TMessageData.Rsquared, portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, intercept)]);
                    returnMessage.AddData(TMessageData.RawTrackingError, portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenarioID, tIntercept)]);

                    // If any attached data is reported dirty, the reply is SuccessButStale;
                    // otherwise it is Success.
                    returnMessage.Code = (((FactorAnalysisAttributesMessage)returnMessage).IsDataDirty ? TMessageResponseCode.SuccessButStale : TMessageResponseCode.Success);

                }
                else
                {
                    // An unknown portfolio is reported as IDNotFound, with the requested ID in the
                    // text.
                    returnMessage = new ErrorMessage(TMessageErrorCode.IDNotFound, string.Format("The portfolio {0} doesn't exist in the model", portfolioKey.m_PortfolioID));
                }

            }

            return returnMessage;
        }



        /// <summary>
        /// Links a portfolio to an existing time series as its track record and marks the portfolio
        /// dirty.
        /// </summary>
        private Message MessageSetPortfolioTrackRecord(Message m)
        {
            // Stays NotHandled unless the message is PortfolioTrackRecord/MODIFY.
            Message retMsg = Message.NotHandledMessage;

            if ((m.Subject == TMessageSubject.PortfolioTrackRecord) && (m.Action == TMessageAction.MODIFY))
            {
                Portfolio.Key porKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
                // The early return stops any change when the portfolio is unknown.
                if (!this.m_Model.PortfolioModel.Portfolios.Contains(porKey))
                {
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "The Portfolio with ID " + porKey.m_PortfolioID + " does not exist in the Portfolios Collection.");
                    return retMsg;
                }

                Portfolio rPortfolio = this.m_Model.PortfolioModel.Portfolios[porKey];

                // The series key combines the model ID and the source, so one ID can name
                // different series from different sources.
                TimeSeries.Key timeSeriesKey = new TimeSeries.Key((string)m.GetData(TMessageData.TimeSeriesModelID), (TTimeSeriesSource)m.GetData(TMessageData.TIME_SERIES_SOURCE));

                // An unknown series also ends the call early, leaving the portfolio's current
                // track record in place.
                if (!this.m_Model.TimeSeriesModel.TimeSeries.Contains(timeSeriesKey))
                {
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, 
                        "The requested TimeSeries, " + timeSeriesKey + ", does not exist in the TimeSeries Collection.");
                    return retMsg;
                }

                // The portfolio keeps a reference to the series object from the TimeSeriesModel.
                rPortfolio.TrackRecord = this.m_Model.TimeSeriesModel.TimeSeries[timeSeriesKey];
                // Setting Dirty after the link marks the portfolio as needing recalculation
                // against its new track record.
                rPortfolio.Dirty = true;

                retMsg = Message.GenericSuccessMessage(m);
            }

            return retMsg;
        }

        /// <summary>
        /// Returns a message that contains the TimeSeriesModelID and TimeSeriesSource for the track record of a specific portfolio
        /// or returns an error message if the portfolio doesn't exist in the model.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageGetPortfolioTrackRecord(Message m)
        {
            // Stays NotHandled unless the message is PortfolioTrackRecord/Get.
            Message retMsg = Message.NotHandledMessage;
            if ((m.Subject == TMessageSubject.PortfolioTrackRecord) && (m.Action == TMessageAction.Get))
            {
                Portfolio.Key porKey = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
                if (!this.m_Model.PortfolioModel.Portfolios.Contains(porKey))
                {
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "The Portfolio with ID " + porKey.m_PortfolioID + " does not exist in the Portfolios Collection.");
                    return retMsg;
                }

                Portfolio rPortfolio = this.m_Model.PortfolioModel.Portfolios[porKey];

                // A portfolio without a linked series is reported as IDNotFound rather than
                // returning empty data.
                if (rPortfolio.TrackRecord == null)
                {
                    retMsg = new ErrorMessage(TMessageErrorCode.IDNotFound, "The Portfolio with ID " + porKey.m_PortfolioID + " does not have a track record.");
                    return retMsg;
                }

                retMsg = Message.GenericSuccessMessage(m);

                // The two values returned are the same pair MessageSetPortfolioTrackRecord takes
                // to rebuild the series key.
                retMsg.AddData(TMessageData.TimeSeriesModelID, rPortfolio.TrackRecord.TimeSeriesModelID);
                retMsg.AddData(TMessageData.TIME_SERIES_SOURCE, rPortfolio.TrackRecord.Source);
            }

            return retMsg;
        }

        /*
         * 
         * End Message Processing Delegate Methods
         * 
         */


        public void AddPortfolio(Portfolio P)
        {
            // Adds a portfolio built elsewhere under its own key, giving the collection's Add the
            // flag false.
            m_Portfolios.Add(P, P, false);
        }

        /// <summary>
        /// Gives each portfolio a key made of the prefix, "#", and the portfolio's own key text.
        /// For a prefix "M", every portfolio key starts with "M#".
        /// </summary>
        public void SetKey(string key)
        {
            foreach (KeyValuePair<Portfolio.Key, Portfolio> p in m_Portfolios.Dictionary)
            {
                p.Value.SetKey(key + "#" + p.Key.GetKey());
            }
        }

        /// <summary>
        /// Writes every portfolio's output, calling OutputToModelOutput with 0 on each.
        /// </summary>
        public void OutputModel()
        {
            foreach (KeyValuePair<Portfolio.Key, Portfolio> p in m_Portfolios.Dictionary)
            {
                p.Value.OutputToModelOutput(0);
            }
        }

        /// <summary>
        /// Returns the live collection, not a copy; the track-record handlers reach portfolios
        /// through this property.
        /// </summary>
        public PortfolioCollection Portfolios
        {
            get { return m_Portfolios; }
        }



    }
}
