/*
 * Keeps the model's selected assets, their correlation matrices and user-built asset groups, and
 * answers requests about them through messages. The constructor registers each handler with the
 * shared message validator and appends it to an ordered list. HandleMessage then offers each
 * incoming message to the handlers in that order until one returns a code other than NotHandled.
 * When a request leaves out a frequency or estimate type, the handlers read it from the Model's
 * ScenarioModel, and new assets come from its TimeSeriesModel. After any change to asset order,
 * every risk-view correlation matrix is remapped from the old key order to the new one.
 * PauseUpdating, ResumeUpdating and SetKey act on the asset collection, the correlations and the
 * group definitions together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using WPA30Messaging;
using SoldaNor;

namespace BelteTro
{
    /// <summary>
    /// One instance owns its own asset, correlation and group collections. The Model passed to the
    /// constructor supplies the validator, the scenario lookups, the time series and the portfolios
    /// that the handlers work with.
    /// </summary>
    public class AssetModel : IIntraModelMessagingDispatch
    {
        /// <summary>
        /// This key identifies one correlation set by scenario, risk type and frequency.
        /// GetModelKey joins the three with "|", for example "Default|PERCENTILE_99|Quarterly".
        /// </summary>
        public struct ActiveCorrelationKey : ICollectionKey
        {
            public TScenarioID ScenarioID;
            public TAssetRiskEstimates RiskType;
            public TFrequency Frequency;

            public ActiveCorrelationKey(TScenarioID sID, TAssetRiskEstimates risk, TFrequency freq)
            {
                ScenarioID = sID;
                RiskType = risk;
                Frequency = freq;
            }

            /// <summary>
            /// Joins the ToString names of the three values, so two keys with the same scenario,
            /// risk type and frequency give the same string.
            /// </summary>
            public string GetModelKey()
            {
                return ScenarioID.ToString() + "|" + RiskType.ToString() + "|" + Frequency.ToString();
            }
        }

        /// <summary>
        /// Set by the MarketPortfolioAsset getter through CreateMarketPortfolioAsset, or directly
        /// through the setter. It stays null while the scenario's market proxy series is not in the
        /// time-series collection, so the getter retries on every read until the series is found.
        /// </summary>
        Asset m_MarketPortfolioAsset;

        /// <summary>
        /// Holds the handlers in the order HandleMessage tries them. The first handler that does
        /// not return NotHandled answers the message, so if two handlers matched the same subject
        /// and action, the later one would never be reached.
        /// </summary>
        protected List<IntraModelMessageHandlerDelegate> m_MessageHandlers;

        /// <summary>
        /// Group definitions keyed by a LongKey. MessageCreateGroupDefinition picks that key as the
        /// lowest unused number counting up from zero.
        /// </summary>
        protected CollectionData<LongKey, GroupDefinition> m_GroupDefinitions;

        protected Model m_Model;
        /// <summary>
        /// Selected assets, keyed by asset ID plus display order. The handlers pass
        /// GetSortedKeyList from before and after each change to ReorderCorrelationMatrix, so this
        /// order and the matrices in m_AssetCorrelations have to change together.
        /// </summary>
        AssetCollection m_AssetCollection;
        AssetCorrelations m_AssetCorrelations;
        /// <summary>
        /// The collections are created first, then AssetCorrelations, which is given this model.
        /// After that each handler is appended in the same block as its validator entry, so the
        /// order of the blocks below is the dispatch order HandleMessage uses.
        /// </summary>
        public AssetModel(Model m)
        {
            this.m_Model = m;
            m_AssetCollection = new AssetCollection();
            
            m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();
            m_GroupDefinitions = new CollectionData<LongKey, GroupDefinition>();

            m_AssetCorrelations = new AssetCorrelations(this);

            //Asset Return Estimates (All Scenarios Passed In)
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetReturnEstimate));
            // Each AddToValidator call lists, for one subject and action, the data keys with the
            // .NET type expected for each value. This return-estimate entry expects the Type value
            // as TAssetReturnEstimates, while the risk and correlation entries below expect
            // TAssetRiskEstimates.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ReturnEstimate, TMessageAction.Get,
                new MessageValidator.Triplet[]{
                new MessageValidator.Triplet(TMessageData.Type, typeof(TAssetReturnEstimates), false),
                new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                new MessageValidator.Triplet(TMessageData.RequestedFrequency, typeof(TFrequency), false),
                new MessageValidator.Triplet(TMessageData.AssetID, typeof(string), true)});

            //Asset Risk Estimates
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetRiskEstimate));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.RiskEstimate, TMessageAction.Get,
                new MessageValidator.Triplet[]{new MessageValidator.Triplet(TMessageData.Type, typeof(TAssetRiskEstimates), false),
                                               new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                               new MessageValidator.Triplet(TMessageData.RequestedFrequency, typeof(TFrequency), false),
                                               new MessageValidator.Triplet(TMessageData.AssetID, typeof(string), true)});

            //Intra Asset Correlations
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetCorrelations));
            // This entry has no AssetID because one matrix per scenario, frequency and risk type
            // covers all selected assets together.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetCorrelations, TMessageAction.Get,
                new MessageValidator.Triplet[]{new MessageValidator.Triplet(TMessageData.Type, typeof(TAssetRiskEstimates), true),
                                               new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                               new MessageValidator.Triplet(TMessageData.RequestedFrequency, typeof(TFrequency), false)});

            //Create Asset from Selected Time Series
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCreateAssetFromTimeSeries));
            // The series ID arrives as a single string under TSourceIDList, and an optional
            // position arrives under SelectedAssetOrder. The handler passes that position to
            // AddAsset as the display order.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.CreateAssetFromTimeSeries, TMessageAction.Load,
                new MessageValidator.Triplet[] {new MessageValidator.Triplet(TMessageData.TSourceIDList, typeof(string), true),
                                                new MessageValidator.Triplet(TMessageData.SelectedAssetOrder, typeof(int), false)} );

            //Get Asset Info
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetAssetInfo));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.GetAssetsInfo, TMessageAction.Get,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.AssetID, typeof(string), true) });

            #region GroupDefinitions
            //GroupDefinitions
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCreateGroupDefinition));
            // Load, Clear, MODIFY and Get all use the GroupDefinition subject, so the action alone
            // decides which of the four group handlers takes the message. The Order value is a
            // bool, which the create handler reads as the public-group flag.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.GroupDefinition, TMessageAction.Load,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.Order, typeof(bool), false),
                                                 new MessageValidator.Triplet(TMessageData.AssetID, typeof(string[]), false),
                                                 new MessageValidator.Triplet(TMessageData.Weights, typeof(double[]), false),
                                                 new MessageValidator.Triplet(TMessageData.Selected, typeof(bool[]), false),
                                                 new MessageValidator.Triplet(TMessageData.DisplayName, typeof(string), false)

                } );

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageClearGroupDefinition));
            // The GroupID has to arrive boxed as a long, because the handler unboxes it with a
            // long cast and any other integer type would fail that cast.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.GroupDefinition, TMessageAction.Clear,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.GroupID, typeof(long), true)

                } );

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetGroupDefinitionAsset));
            // When an AssetID is given, Data2 carries that asset's weight and Data4 its
            // contributing flag.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.GroupDefinition, TMessageAction.MODIFY,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.GroupID, typeof(long), true),
                                                 new MessageValidator.Triplet(TMessageData.AssetID, typeof(string), false),
                                                 new MessageValidator.Triplet(TMessageData.Data2, typeof(double), false),
                                                 new MessageValidator.Triplet(TMessageData.Data4, typeof(bool), false),
                                                 new MessageValidator.Triplet(TMessageData.AssetAttributeType, typeof(TAssetAttributeType), false)

                } );

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetGroupDefinitions));
            // The empty array means a Get on GroupDefinition needs no data keys.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.GroupDefinition, TMessageAction.Get,
                new MessageValidator.Triplet[] {
                } );
            #endregion

            #region AssetAttribute
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetAssetAttribute));
            // Get and Set on AssetAttribute share the same four keys. Set adds the Data value to
            // store, typed as object so that any ObjectModelData subtype can be passed.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetAttribute, TMessageAction.Get,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID , typeof(TScenarioID) , true),
                                        new MessageValidator.Triplet(TMessageData.AssetID , typeof(string) , true),
                                        new MessageValidator.Triplet(TMessageData.Type , typeof(TAssetAttributeType), true),
                                        new MessageValidator.Triplet(TMessageData.SimulationType , typeof(TSimulationType), false)
                                        } );

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetAssetAttribute));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetAttribute, TMessageAction.Set,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID , typeof(TScenarioID) , true),
                                        new MessageValidator.Triplet(TMessageData.AssetID , typeof(string) , true),
                                        new MessageValidator.Triplet(TMessageData.Type , typeof(TAssetAttributeType), true),
                                        new MessageValidator.Triplet(TMessageData.SimulationType , typeof(TSimulationType), false),
                                        new MessageValidator.Triplet(TMessageData.Data , typeof(object), true)
                                        } );
            #endregion

            //Clear Assets
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageClearAsset));
            // Takes a List<string> of asset IDs rather than one string, so a single message can
            // remove several assets.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Asset, TMessageAction.Clear,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.AssetID , typeof(List<string>) , true)
                                        } );

            #region Asset Effective Tax Rate
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetAssetEffectiveTaxRate));
            // Data must be a DoubleData, because the handler casts it to that type and stores it
            // as the TaxEffective attribute.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetEffectiveTaxRate, TMessageAction.MODIFY,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID , typeof(TScenarioID) , true),
                                        new MessageValidator.Triplet(TMessageData.AssetID , typeof(string) , true),
                                        new MessageValidator.Triplet(TMessageData.Data , typeof(DoubleData), true)} );

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetAssetTaxRatesToDefault));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetTaxRatesToDefault, TMessageAction.MODIFY,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID , typeof(TScenarioID) , true),
                                        new MessageValidator.Triplet(TMessageData.AssetID , typeof(string) , true)} );
            #endregion

            #region OrderedAssets
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageReorderAssets));
            // AssetID carries every selected ID in the new order. The index of each ID in the
            // array becomes its display order.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ReorderSelectedAssets, TMessageAction.MODIFY,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                                 new MessageValidator.Triplet(TMessageData.AssetID , typeof(string[]) , true) } );

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetAssetList));
            // No data is needed: the handler returns the whole selected list in display order.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Asset, TMessageAction.Get,
                new MessageValidator.Triplet[] { } );
            #endregion

            #region AssetDisplayNames
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetAssetDisplayName));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.SetAssetDisplayName, TMessageAction.MODIFY,
                new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.AssetID , typeof( string ) , true),
                                                 new MessageValidator.Triplet(TMessageData.DisplayName , typeof( string ) , true)
                                               } );
            #endregion

            #region CommonDates
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetDatesToMaximum));
            // No data is needed because the handler always works on the primary scenario.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.SetDatesToMaximum, TMessageAction.Set,
                new MessageValidator.Triplet[] { } );
            #endregion

            #region FactorAnalysis
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(GetFactorAnalysisAssetAttributes));
            // RegressionTypeList carries a single TRegressionType value, which is the type the
            // handler casts it to.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetFactorAnalysisDataAttributes, TMessageAction.Get,
                new MessageValidator.Triplet[] {new MessageValidator.Triplet(TMessageData.ScenarioID , typeof(TScenarioID) , true),
                                                new MessageValidator.Triplet(TMessageData.AssetID , typeof( string ) , true),
                                                new MessageValidator.Triplet(TMessageData.RegressionTypeList , typeof(TRegressionType) , true)
                                                } );
            #endregion
            #region MessagesFromDatabaseController
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageDoSelectedAssetsExistInNewDatabase));
            // Requests from the database controller. The database file path arrives as a string
            // under Data and the source under TSourceID.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Asset, TMessageAction.RequestSelectedAssetDataInNewDB,
            new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                                    new MessageValidator.Triplet(TMessageData.Data, typeof(string), true),
                                                    new MessageValidator.Triplet(TMessageData.TSourceID, typeof(TTimeSeriesSource), true)} );
            m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetAttribute, TMessageAction.RequestAttributeDataInNewDB,
            new MessageValidator.Triplet[] { new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
                                                    new MessageValidator.Triplet(TMessageData.AssetAttributeType, typeof(TAssetAttributeType), true)} );
            #endregion
        }

        #region Public
        /// <summary>
        /// Pauses the assets, correlations and groups together, so that a batch of changes across
        /// them can be made before ResumeUpdating. Calls should be paired so that none of the three
        /// is left paused.
        /// </summary>
        public void PauseUpdating()
        {
            m_AssetCollection.PauseUpdating();
            m_AssetCorrelations.PauseUpdating();
            m_GroupDefinitions.PauseUpdating();
        }

        /// <summary>
        /// Resumes the three collections in the same order they were paused: assets, then
        /// correlations, then groups.
        /// </summary>
        public void ResumeUpdating()
        {
            m_AssetCollection.ResumeUpdating();
            m_AssetCorrelations.ResumeUpdating();
            m_GroupDefinitions.ResumeUpdating();
        }

        /// <summary>
        /// Each handler tests the subject and action itself and returns Message.NotHandledMessage
        /// when they do not match. If no handler claims the message, the result is the NotHandled
        /// message from the last handler. An ErrorMessage from a handler also ends the loop, since
        /// only the NotHandled code lets dispatch move on to the next handler.
        /// </summary>
        public Message HandleMessage(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            foreach (IntraModelMessageHandlerDelegate handler in m_MessageHandlers)
            {
                returnMessage = handler(m);
                if (returnMessage.Code != TMessageResponseCode.NotHandled)
                {
                    break;
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// The second part of the key is the display order. With the default of -1, the asset goes
        /// after the current ones: with three assets already selected it gets order 3. A
        /// non-negative displayOrder is used exactly as given.
        /// </summary>
        public void AddAsset(Asset A, int displayOrder = -1)
        {
            if (displayOrder >= 0)
            {
                this.m_AssetCollection.Add(new Asset.Key(A.AssetModelID, displayOrder), A, false);
            }
            else
            {
                this.m_AssetCollection.Add(new Asset.Key(A.AssetModelID, m_AssetCollection.Collection.Count), A, false);
            }
        }
        #endregion //PUBLIC

        #region PROTECTED

        #region MESSAGE HANDLERS

        /// <summary>
        /// Resolves the scenario, frequency and estimate type, then reads one return estimate from
        /// the selected asset. The asset key is always built with display order 0 whatever the
        /// asset's real order, and this lookup pattern is used by every handler that finds an asset
        /// by ID.
        /// </summary>
        Message MessageGetReturnEstimate(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.ReturnEstimate && m.Action == TMessageAction.Get)
            {
                // ScenarioID is required by the validator, so it is cast without a HasData check.
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                TFrequency freq;

                if (m.HasData(TMessageData.RequestedFrequency))
                {
                    freq = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
                }
                else
                {
                    EnumData data;
                    // The active frequency is stored as an enum value and cast through int to
                    // TFrequency.
                    this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveFrequency, out data);
                    freq = (TFrequency)(int)(data.Value);
                }

                Asset.Key key = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                TAssetReturnEstimates type = TAssetReturnEstimates.None;
                // Without Type, the scenario's configured return estimate type is used.
                if (m.HasData(TMessageData.Type))
                {
                    type = (TAssetReturnEstimates)m.GetData(TMessageData.Type);
                }
                else
                {
                    EnumData data;
                    returnMessage = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveReturnEstimationType, out data);
                    type = (TAssetReturnEstimates)data.Value;
                }

                if (m_AssetCollection.Contains(key))
                {
                    //IT IS VITAL TO RETURN A NEW MESSAGE WITHOUT RETURNING A REFERENCE TO CONTENT IN THIS MODEL 
                    //OR THAT CHANGES TO THE CONTENT OF THE RETURNED MESSAGE WILL CHANGE CONTENT IN THE OBJECT MODEL.
                    AssetReturnEstimates.Key retKey = new AssetReturnEstimates.Key(sID, freq, type);
                    // The primKey fallback applies to view return types only. If the requested
                    // scenario has no estimate of its own but the Default scenario has one, the
                    // Default estimate is returned. For example, if scenario S has no Quarterly
                    // views estimate but Default does, retKey becomes Default, Quarterly, type. In
                    // every other case the scenario-specific key is used as it is.
                    AssetReturnEstimates.Key primKey = new AssetReturnEstimates.Key(TScenarioID.Default, freq, type);
                    if (Utility.IsReturnTypeViews(type, false) && !this.SelectedAssets[key].ReturnEstimates.HasReturnEstimate(retKey)
                        && this.SelectedAssets[key].ReturnEstimates.HasReturnEstimate(primKey))
                    {
                        retKey.m_ScenarioID = TScenarioID.Default;
                    }
                    DoubleData ret = this.SelectedAssets[key].ReturnEstimates[retKey];

                    // The reply repeats the subject, the action, the asset ID and the type
                    // actually used. That type can differ from what the caller expected when Type
                    // was left out of the request.
                    returnMessage = new Message();
                    returnMessage.Subject = m.Subject;
                    returnMessage.Action = m.Action;
                    returnMessage.AddData(TMessageData.Data, ret);
                    returnMessage.AddData(TMessageData.AssetID, key.m_AssetModelID);
                    returnMessage.AddData(TMessageData.Type, type);

                    // Dirty data is still returned, but with the Dirty code so callers know it
                    // needs recomputing.
                    returnMessage.Code = ret.Dirty ? TMessageResponseCode.Dirty : TMessageResponseCode.Success;
                }
                else
                {
                    // An unknown asset is a claimed error rather than NotHandled, so dispatch
                    // stops here.
                    returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "No Asset '" + key + "' exists in the AssetModel");
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Follows MessageGetReturnEstimate but for risk estimates. When RequestedFrequency is
        /// absent, the frequency comes from GetActiveFrequency instead of a direct ActiveFrequency
        /// lookup.
        /// </summary>
        Message MessageGetRiskEstimate(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.RiskEstimate && m.Action == TMessageAction.Get)
            {
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                TFrequency freq;

                if (m.HasData(TMessageData.RequestedFrequency))
                {
                    freq = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
                }
                else
                {
                    EnumData activeFrequency;
                    m_Model.ScenarioModel.GetActiveFrequency(sID, out activeFrequency, out freq);
                }

                Asset.Key key = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                // PERCENTILE_99 is only the initial value. It is overwritten either by the
                // message's Type or by the scenario's risk estimate setting.
                TAssetRiskEstimates type = TAssetRiskEstimates.PERCENTILE_99;
                if (m.HasData(TMessageData.Type))
                {
                    type = (TAssetRiskEstimates)m.GetData(TMessageData.Type);
                }
                else
                {
                    EnumData data;
                    returnMessage = this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveRiskEstimationType, out data);
                    type = (TAssetRiskEstimates)(int)(data.Value);
                }

                if (m_AssetCollection.Contains(key))
                {
                    AssetRiskEstimates.Key riskKey = new AssetRiskEstimates.Key(sID, freq, type);
                    AssetRiskEstimates.Key primKey = new AssetRiskEstimates.Key(TScenarioID.Default, freq, type);
                    // Same fallback as for returns: for risk view types, if the scenario has no
                    // estimate of its own and Default does, the Default estimate is used.
                    if (Utility.IsRiskTypeViews(type, false) && !this.SelectedAssets[key].RiskEstimates.HasRiskEstimate(riskKey)
                        && this.SelectedAssets[key].RiskEstimates.HasRiskEstimate(primKey))
                    {
                        riskKey.m_ScenarioID = TScenarioID.Default;
                    }
                    DoubleData returnData = this.SelectedAssets[key].RiskEstimates[riskKey];

                    returnMessage = new Message();
                    returnMessage.Subject = m.Subject;
                    returnMessage.Action = m.Action;
                    returnMessage.AddData(TMessageData.Data, returnData);
                    returnMessage.AddData(TMessageData.AssetID, key.m_AssetModelID);
                    returnMessage.AddData(TMessageData.Type, type);

                    returnMessage.Code = returnData.Dirty ? TMessageResponseCode.Dirty : TMessageResponseCode.Success;
                }
                else
                {
                    // Missing assets are reported with the AssetNotFound code and the asset key in
                    // the text.
                    returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "No Asset '" + key + "' exists in the AssetModel");
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Unlike the two estimate handlers, this one checks for no asset. It indexes
        /// AssetCorrelations directly with the resolved key, and the reply holds only the type and
        /// the matrix, with no asset ID.
        /// </summary>
        Message MessageGetCorrelations(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.AssetCorrelations && m.Action == TMessageAction.Get)
            {
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                TFrequency freq;

                if (m.HasData(TMessageData.RequestedFrequency))
                {
                    freq = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
                }
                else
                {
                    EnumData activeFrequency;
                    m_Model.ScenarioModel.GetActiveFrequency(sID, out activeFrequency, out freq);
                }

                // Type is required here, unlike the estimate handlers, because correlations
                // have no scenario default to fall back on.
                TAssetRiskEstimates type = (TAssetRiskEstimates)m.GetData(TMessageData.Type);

                AssetCorrelations.Key key = new AssetCorrelations.Key(sID, freq, type);
                AssetCorrelations.Key primKey = new AssetCorrelations.Key(TScenarioID.Default, freq, type);
                // For risk view types, a scenario that has no matrix of its own falls back to the
                // Default scenario's matrix when one exists. For example, with no matrix for S,
                // Monthly, type but one for Default, Monthly, type, the key's scenario becomes
                // Default.
                if (Utility.IsRiskTypeViews(type, false) && !this.AssetCorrelations.CorrelationsDictionary.ContainsKey(key)
                    && this.AssetCorrelations.CorrelationsDictionary.ContainsKey(primKey))
                {
                    key.m_ScenarioID = TScenarioID.Default;
                }
                MatrixData returnData = this.AssetCorrelations[key];

                returnMessage = new Message();
                returnMessage.Subject = m.Subject;
                returnMessage.Action = m.Action;
                returnMessage.AddData(TMessageData.Type, type);
                returnMessage.AddData(TMessageData.Data, returnData);

                // A dirty matrix is still returned, flagged with the Dirty code.
                returnMessage.Code = returnData.Dirty ? TMessageResponseCode.Dirty : TMessageResponseCode.Success;

            }
            return returnMessage;
        }

        //A call to the Asset Collection model (typically from the Time Series model controller) to create an asset using a time series as source data. The source could come from GSAB or an XML Database.
        Message MessageCreateAssetFromTimeSeries(Message m)
        {
            // Adds the named time series as a new selected asset. If an asset with the series ID
            // already exists, a numbered suffix makes the ID unique, so the same series can be
            // selected more than once. After the addition, every risk-view correlation matrix for
            // the resolved scenario and frequency is remapped from the old asset order to the new
            // one. The reply carries the asset ID that was actually used.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.CreateAssetFromTimeSeries && m.Action == TMessageAction.Load)
            {
                //IT IS VITAL TO RETURN A NEW MESSAGE WITHOUT RETURNING A REFERENCE TO CONTENT IN THIS MODEL 
                //OR THAT CHANGES TO THE CONTENT OF THE RETURNED MESSAGE WILL CHANGE CONTENT IN THE OBJECT MODEL. 

                List<Asset.Key> orderKeys = m_AssetCollection.GetSortedKeyList();
                // orderKeys, read on the line before, has to be taken before AddAsset so that it
                // still holds the order from before the addition. The series source is read from
                // the TSourcesList key.
                TimeSeries.Key tsKey = new TimeSeries.Key((string)m.GetData(TMessageData.TSourceIDList), (TTimeSeriesSource)m.GetData(TMessageData.TSourcesList));

                //returnMessage is updated with the new AssetID after a successful check test.
                if (this.m_Model.TimeSeriesModel.TimeSeries.Contains(tsKey))
                {
                    // Checks for a selected asset with exactly the series ID. If there is none,
                    // the asset keeps that ID unchanged.
                    if (!this.m_AssetCollection.Contains(new Asset.Key(tsKey.m_TimeSeriesModelID, 0)))
                    {
                        if (m.HasData(TMessageData.SelectedAssetOrder))
                        {
                            // Convert.ToInt32 accepts any convertible value. A negative position
                            // fails AddAsset's non-negative check, so the asset is appended at the
                            // end.
                            int n = Convert.ToInt32(m.GetData(TMessageData.SelectedAssetOrder));
                            AddAsset(this.m_Model.TimeSeriesModel.SelectTimeSeriesAsAsset(tsKey), n);
                        }
                        else
                        {
                            AddAsset(this.m_Model.TimeSeriesModel.SelectTimeSeriesAsAsset(tsKey));
                        }
                        returnMessage = Message.GenericSuccessMessage(m);
                        returnMessage.AddData(TMessageData.AssetID, tsKey.m_TimeSeriesModelID);
                    }
                    else
                    {
                        // Starts from the bare ID and then tries "ID 1", "ID 2" and so on. For
                        // example, with "X" and "X 1" already selected, both tests fail and "X 2"
                        // is used. Each pass raises i, so the loop ends at the first free name.
                        Asset.Key key = new Asset.Key(tsKey.m_TimeSeriesModelID, 0);
                        int i = 1;
                        while (this.m_AssetCollection.Contains(key))
                        {
                            key = new Asset.Key(tsKey.m_TimeSeriesModelID + " " + i.ToString(), 0);
                            i++;
                        }
                        // A fresh asset is taken from the series and renamed to the free key
                        // before it is added, so the stored asset carries the suffixed ID.
                        Asset newIntermediaryAssetCalledAsset = this.m_Model.TimeSeriesModel.SelectTimeSeriesAsAsset(tsKey);
                        newIntermediaryAssetCalledAsset.AssetModelID = key.m_AssetModelID;
                        if (m.HasData(TMessageData.SelectedAssetOrder))
                        {
                            int n2 = Convert.ToInt32(m.GetData(TMessageData.SelectedAssetOrder));
                            AddAsset(newIntermediaryAssetCalledAsset, n2);
                        }
                        else
                        {
                            AddAsset(newIntermediaryAssetCalledAsset);
                        }
                        returnMessage = Message.GenericSuccessMessage(m);
                        returnMessage.AddData(TMessageData.AssetID, key.m_AssetModelID);
                    }
                    // tempKeys is the order after the addition. Together with orderKeys it tells
                    // each matrix where its old rows and columns go.
                    List<Asset.Key> tempKeys = this.m_AssetCollection.GetSortedKeyList();
                    //Reorder ALL AssetRiskEstimate Types.
                    TScenarioID scenId = TScenarioID.Default;
                    // Without a ScenarioID in the message, the Default scenario's matrices are the
                    // ones remapped.
                    if (m.HasData(TMessageData.ScenarioID))
                    {
                        scenId = m.ScenarioID;
                    }

                    // Quarterly is only the starting value. It is replaced either by the message's
                    // RequestedFrequency or by the scenario's active frequency.
                    TFrequency freq = TFrequency.Quarterly;
                    if (m.HasData(TMessageData.RequestedFrequency))
                    {
                        freq = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
                    }
                    else
                    {
                        EnumData activeFrequency;
                        m_Model.ScenarioModel.GetActiveFrequency(scenId, out activeFrequency, out freq);
                    }

                    // Every type in Utility.RiskViewsTypes is remapped, not only the type in use,
                    // so the matrices for all risk-view types stay aligned with the asset order.
                    foreach (TAssetRiskEstimates tar in Utility.RiskViewsTypes)
                    {
                        Utility.ReorderCorrelationMatrix(m_AssetCorrelations, orderKeys, tempKeys, scenId, freq, tar);
                    }
                }
                else
                {
                    // A series that is not in the time-series collection yields an error, and the
                    // asset collection is not changed.
                    returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "The requested TimeSeries, " + tsKey + ", does not exist in the TimeSeries Collection");
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Reads the MarketProxyAsset parameter and looks for a series with that ID under the
        /// Zenrifen source. If the series is found, the method selects it as an asset, records the
        /// ID as a critical dependant and stores the asset in m_MarketPortfolioAsset, then returns
        /// true. Otherwise the field is left unchanged and the method returns false. The getter
        /// ignores this result and checks the field instead.
        /// </summary>
        bool CreateMarketPortfolioAsset()
        {
            bool noDefaultMarketAssetFound = false;
            // The scenario's default market asset ID is used as a time-series ID under the Zenrifen
            // source.
            StringData assetModelID = (StringData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.MarketProxyAsset);
            new Asset.Key((string)assetModelID, 0);
            TimeSeries.Key tsKey = new TimeSeries.Key((string)assetModelID, TTimeSeriesSource.Zenrifen);
            if (m_Model.TimeSeriesModel.TimeSeries.Contains(tsKey))
            {
                Asset intermediateAsset = m_Model.TimeSeriesModel.SelectTimeSeriesAsAsset(tsKey);
                intermediateAsset.AddCriticalDependant(assetModelID);
                m_MarketPortfolioAsset = intermediateAsset;
                noDefaultMarketAssetFound = true;
            }
            return noDefaultMarketAssetFound;
        }

        /// <summary>
        /// Reads the start date, end date and active frequency from the primary scenario, not from
        /// the message. It then computes the date range common to all selected assets in display
        /// order. Only dates that are still null are filled; a date that is already set is kept.
        /// With no assets nothing changes, yet the handler still reports success.
        /// </summary>
        Message MessageSetDatesToMaximum(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.SetDatesToMaximum && m.Action == TMessageAction.Set)
            {
                DateData startDateData, endDateData;
                m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.StartDate, out startDateData);
                m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.EndDate, out endDateData);
                EnumData retFreqData;
                m_Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency, out retFreqData);
                TFrequency retFreq = (TFrequency)(int)(retFreqData.Value);
                if (m_AssetCollection.Collection.Count > 0)
                {
                    DateTime start, end;
                    Utility.FindCommonDateRange(m_AssetCollection.GetSortedList().ToArray(), retFreq, out start, out end);
                    if (startDateData.Value == null)
                    {
                        startDateData.Modify(start);
                    }

                    if (endDateData.Value == null)
                    {
                        endDateData.Modify(end);
                    }
                }
                returnMessage = Message.GenericSuccessMessage(m);
            }

            return returnMessage;
        }

        /// <summary>
        /// Removes assets one name at a time, in list order. For each match it first remaps the
        /// correlation matrices from the current key order to that order without the asset, and
        /// only then destroys the asset. The loop runs only while returnMessage's code is not
        /// Error. The reply reflects the last name that was processed.
        /// </summary>
        Message MessageClearAsset(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.Asset && m.Action == TMessageAction.Clear)
            {
                //Get Keys before removal
                List<Asset.Key> orgKeys = m_AssetCollection.GetSortedKeyList();

                List<string> names = (List<string>)m.GetData(TMessageData.AssetID);
                for (int i = 0; i < names.Count && returnMessage.Code != TMessageResponseCode.Error; ++i)
                {
                    string name = names[i];
                    Asset removeAsset = null;
                    foreach (Asset a in m_AssetCollection.Collection)
                    {
                        if (a.AssetModelID == name)
                        {
                            removeAsset = a;
                            // If the name is not in the key order captured earlier, the asset is
                            // still destroyed, but no matrix remap takes place.
                            if (!orgKeys.Contains(new Asset.Key(name, 0)))
                            {
                                break;

                            }
                            //Manually Reorder
                            List<Asset.Key> newKeys = new List<Asset.Key>();
                            // Copies the current order minus the removed ID. For example, order A,
                            // B, C with name B gives A, C, and the matrices are remapped from A,
                            // B, C to A, C.
                            foreach (Asset.Key k in orgKeys)
                            {
                                if (k.m_AssetModelID != name)
                                {
                                    newKeys.Add(k);
                                }
                            }

                            // The scenario and frequency are resolved again for each removed
                            // asset, inside the loop, using the same defaults as the other reorder
                            // paths.
                            TScenarioID scenId = TScenarioID.Default;
                            if (m.HasData(TMessageData.ScenarioID))
                            {
                                scenId = m.ScenarioID;
                            }

                            TFrequency freq = TFrequency.Quarterly;
                            if (m.HasData(TMessageData.RequestedFrequency))
                            {
                                freq = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
                            }
                            else
                            {
                                EnumData activeFrequency;
                                m_Model.ScenarioModel.GetActiveFrequency(scenId, out activeFrequency, out freq);
                            }
                            foreach (TAssetRiskEstimates tar in Utility.RiskViewsTypes)
                            {
                                Utility.ReorderCorrelationMatrix(m_AssetCorrelations, orgKeys, newKeys, scenId, freq, tar);
                            }
                            // Later names in the list are removed against this shortened order, so
                            // each remap starts from the order left by the previous removal.
                            orgKeys = newKeys;
                            break;
                        }
                    }
                    if (removeAsset != null)
                    {
                        // Destroy is called after the matrices have been remapped from the
                        // order that still held the asset's key.
                        removeAsset.Destroy();
                        returnMessage = Message.GenericSuccessMessage(m);
                    }
                    else
                    {
                        // An unknown name sets an error reply, which the loop condition checks
                        // before moving on to the next name.
                        returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "The provided asset, " + name + ", doesn't exist");
                    }
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Builds the new key list from the ID array, using each ID's index as its new display
        /// order: C, A, B gives C at 0, A at 1 and B at 2. The current order is captured first.
        /// Then the collection is rekeyed, every portfolio is realigned to it, and the correlation
        /// matrices for every risk-view type are remapped from the captured order to the new one.
        /// </summary>
        Message MessageReorderAssets(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.ReorderSelectedAssets && m.Action == TMessageAction.MODIFY)
            {
                #region ReoderAssets
                //Extract Keys and Keys before Reordering
                string[] newKeyStrings = (string[])(m.GetData(TMessageData.AssetID));
                List<Asset.Key> newKeys = new List<Asset.Key>();
                for (int i = 0; i < newKeyStrings.Length; i++)
                {
                    newKeys.Add(new Asset.Key(newKeyStrings[i], i));
                }
                // Read before SetNewKeys so that it holds the order from before the change. Both
                // lists are then passed to ReorderCorrelationMatrix.
                List<Asset.Key> originalKeys = m_AssetCollection.GetSortedKeyList();

                //Reorder and then update Portfolios
                m_AssetCollection.SetNewKeys(newKeys.ToArray());
                // Each portfolio is realigned against the collection after SetNewKeys, so
                // portfolios follow the new order.
                foreach (Portfolio existingPortfolio in m_Model.PortfolioModel.Portfolios.Dictionary.Values)
                {
                    existingPortfolio.AlignAssetsToAssetCollection(m_AssetCollection);
                }
                #endregion

                #region ReorderCorrelationMatrix
                TScenarioID scenId = TScenarioID.Default;
                if (m.HasData(TMessageData.ScenarioID))
                {
                    scenId = m.ScenarioID;
                }

                TFrequency freq = TFrequency.Quarterly;
                if (m.HasData(TMessageData.RequestedFrequency))
                {
                    freq = (TFrequency)m.GetData(TMessageData.RequestedFrequency);
                }
                else
                {
                    EnumData activeFrequency;
                    m_Model.ScenarioModel.GetActiveFrequency(scenId, out activeFrequency, out freq);
                }
                //Reorder ALL AssetRiskEstimate Types.
                foreach (TAssetRiskEstimates tar in Utility.RiskViewsTypes)
                {
                    Utility.ReorderCorrelationMatrix(m_AssetCorrelations, originalKeys, newKeys, scenId, freq, tar);
                }
                
                #endregion

                returnMessage = Message.GenericSuccessMessage(m);
                // NotifyChange is called last, once the portfolios and matrices already match the
                // new order.
                m_AssetCollection.NotifyChange(null);
            }

            return returnMessage;
        }

        //Get List of Selected Assets
        Message MessageGetAssetInfo(Message m)
        {
            // Handles only requests whose AssetID is exactly "ALL"; any other ID returns
            // NotHandled and dispatch moves on. The two arrays are filled in dictionary
            // enumeration order rather than display order, and index i in both refers to the same
            // asset. The available frequencies go under the DirtyData key, and the reply sets no
            // subject or action.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.GetAssetsInfo && m.Action == TMessageAction.Get && (string)m.GetData(TMessageData.AssetID) == "ALL")
            {
                string[] names = new string[m_AssetCollection.Collection.Count];
                object[] info = new object[m_AssetCollection.Collection.Count];
                int i = 0;
                foreach (Asset A in m_AssetCollection.Dictionary.Values)
                {
                    names[i] = A.AssetModelID;

                    info[i] = A.TimeSeries.AvaiableFrequencies;

                    ++i;
                }

                returnMessage = new Message();
                returnMessage.AddData(TMessageData.AssetID, names);
                returnMessage.AddData(TMessageData.DirtyData, info);
                returnMessage.Code = TMessageResponseCode.Success;
            }

            return returnMessage;
        }

        //Returns Ordered Asset IDs and Display Names Set in Asset Model - Time Series Controller Can Then over-ride it with its own names.
        Message MessageGetAssetList(Message m)
        {
            // Walks the assets in display order and fills five parallel lists with one entry per
            // asset at the same index: asset ID, database ID, asset display name, database display
            // name and source. An empty collection gives five empty lists and still reports
            // Success.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.Asset && m.Action == TMessageAction.Get)
            {
                List<string> assetNames = new List<string>(m_AssetCollection.Collection.Count);
                List<string> tsNames = new List<string>(m_AssetCollection.Collection.Count);
                List<string> displayNames = new List<string>(m_AssetCollection.Collection.Count);
                List<string> tsIDs = new List<string>(m_AssetCollection.Collection.Count);
                List<TTimeSeriesSource> tsSources = new List<TTimeSeriesSource>(m_AssetCollection.Collection.Count);

                List<Asset> orderedAssets = m_AssetCollection.GetSortedList();

                for (int i = 0; i < orderedAssets.Count; i++)
                {
                    assetNames.Add(orderedAssets[i].AssetModelID);
                    tsNames.Add(orderedAssets[i].TimeSeries.TimeSeriesDatabaseDisplayName);
                    displayNames.Add(orderedAssets[i].AssetModelDisplayName);
                    tsIDs.Add(orderedAssets[i].TimeSeries.TimeSeriesDatabaseID);
                    tsSources.Add(orderedAssets[i].TimeSeries.Source);
                }

                returnMessage = new Message();
                returnMessage.Code = TMessageResponseCode.Success;
                returnMessage.Subject = m.Subject;
                returnMessage.Action = m.Action;

                // Under the keys the views' AssetsMessage reads the list by.
                returnMessage.AddData(TMessageData.AssetID, assetNames);
                returnMessage.AddData(TMessageData.TimeSeriesID, tsIDs);
                returnMessage.AddData(TMessageData.Data, displayNames);
                returnMessage.AddData(TMessageData.Data2, tsNames);
                returnMessage.AddData(TMessageData.Source, tsSources);
            }
            return returnMessage;
        }

        Message MessageSetAssetDisplayName(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.SetAssetDisplayName && m.Action == TMessageAction.MODIFY)
            {
                // The as casts yield null for a value of another type. The first asset whose ID
                // matches gets the new display name. If no asset matches, nothing changes and the
                // reply still reports Success.
                string name = m.GetData(TMessageData.AssetID) as string;

                string displayName = m.GetData(TMessageData.DisplayName) as string;

                foreach (Asset A in m_AssetCollection.Dictionary.Values)
                {
                    if (A.AssetModelID == name)
                    {
                        A.AssetModelDisplayName = displayName;
                        break;
                    }
                }
                returnMessage = new Message();
                returnMessage.Subject = m.Subject;
                returnMessage.Action = m.Action;
                returnMessage.Code = TMessageResponseCode.Success;
            }

            return returnMessage;
        }

        Message MessageCreateGroupDefinition(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if(m.Subject == TMessageSubject.GroupDefinition && m.Action == TMessageAction.Load)
            {
                // The Order flag, or false when it is absent, is passed to the GroupDefinition
                // constructor as the public-group setting.
                bool public_group = false;
                if(m.HasData(TMessageData.Order))
                {
                    public_group = (bool)m.GetData(TMessageData.Order);
                }

                GroupDefinition G = new GroupDefinition(public_group); 
                // Finds the lowest free key by counting up from 0. With groups 0, 1 and 3 present,
                // 0 and 1 are taken, so 2 is used. The exception is reached only when every key up
                // to long.MaxValue is in use.
                long newkey = 0;
                while (m_GroupDefinitions.Contains((LongKey)newkey))
                {
                    if (newkey < long.MaxValue)
                    {
                        newkey++;
                    }
                    else
                    {
                        throw new Exception("The Group Definitions Dictionary is full");
                    }
                }
                G.Identifier = newkey;
                if(m.HasData(TMessageData.DisplayName))
                {
                    G.DisplayName = (string)m.GetData(TMessageData.DisplayName);
                }

                // AssetID, Weights and Selected are parallel arrays: entry
                // i of each describes the same asset. The value and flag arrays must be at least
                // as long as the ID array.
                if (m.HasData(TMessageData.AssetID))
                {
                    // The ID array is fetched and cast again on each pass. IDs that are not
                    // selected assets are skipped, so a group can end up holding fewer assets than
                    // were sent, while the weight and flag are still read at the same index i.
                    for (int i = 0; i < ((string[])m.GetData(TMessageData.AssetID)).Length; i++)
                    {
                        Asset.Key tempKey = new Asset.Key(((string[])m.GetData(TMessageData.AssetID))[i] , 0);
                        if (m_AssetCollection.Contains(tempKey))
                        {
                            Asset tempAsset = m_AssetCollection[tempKey];
                            double value = ((double[])m.GetData(TMessageData.Weights))[i];
                            bool is_contributed = ((bool[])m.GetData(TMessageData.Selected))[i];
                            G.SetGroupAsset(tempAsset, value, is_contributed);
                        }
                    }
                }

                // The group is stored only after its assets are set. The reply does not carry the
                // new key, so a caller learns it through a Get on GroupDefinition.
                m_GroupDefinitions.Add((LongKey)newkey, G, false);

                returnMessage = new Message(TMessageResponseCode.Success);
                returnMessage.Action = m.Action;
                returnMessage.Subject = m.Subject;
            }

            return returnMessage;
        }

        Message MessageClearGroupDefinition(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.GroupDefinition && m.Action == TMessageAction.Clear)
            {
                // The group's own Destroy is called for a known ID. An unknown ID gives an error
                // reply.
                long key = (long)m.GetData(TMessageData.GroupID);
                if (m_GroupDefinitions.Contains((LongKey)key))
                {
                    m_GroupDefinitions[new LongKey(key)].Destroy();
                    returnMessage = new Message(TMessageResponseCode.Success);
                    returnMessage.Action = m.Action;
                    returnMessage.Subject = m.Subject;
                }
                else
                {
                    returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "The Group Doesn't Exist : MessageClearGroupDefinition");
                }
            }

            return returnMessage;
        }

        Message MessageSetGroupDefinitionAsset(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            // Has two modes. With an AssetID, it sets that asset's weight and contributing flag in
            // the group, and both the group and the asset must exist. Without an AssetID but with
            // AssetAttributeType FactorAnalysisName, it renames the group using the string under
            // Data3. Any other message with this subject and action gets NotHandled, so dispatch
            // continues.
            if (m.Subject == TMessageSubject.GroupDefinition && m.Action == TMessageAction.MODIFY)
            {
                if (m.HasData(TMessageData.AssetID))
                {
                    Asset.Key tempKey = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                    // These are unboxing casts, so the values must arrive boxed as exactly long,
                    // double and bool.
                    long GID = (long)m.GetData(TMessageData.GroupID);
                    double value = (double)m.GetData(TMessageData.Data2);

                    bool is_contributing = (bool)m.GetData(TMessageData.Data4);

                    if (m_GroupDefinitions.Contains((LongKey)GID) && m_AssetCollection.Contains(tempKey))
                    {
                        Asset tempAsset = m_AssetCollection[tempKey];
                        GroupDefinition g = m_GroupDefinitions[(LongKey)GID];
                        g.SetGroupAsset(tempAsset, value, is_contributing);
                        returnMessage = new Message(TMessageResponseCode.Success);
                        returnMessage.Action = m.Action;
                        returnMessage.Subject = m.Subject;
                    }
                    else
                    {
                        returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "Either the Group or Asset Doesn't Exist : MessageSetGroupDefinitionAsset");
                    }
                }
                else if (m.HasData(TMessageData.AssetAttributeType) && (TAssetAttributeType)m.GetData(TMessageData.AssetAttributeType) == TAssetAttributeType.FactorAnalysisName)
                {
                    string name = (string)m.GetData(TMessageData.Data3);
                    long GID = (long)m.GetData(TMessageData.GroupID);

                    if (m_GroupDefinitions.Contains((LongKey)GID))
                    {
                        GroupDefinition g = m_GroupDefinitions[(LongKey)GID];
                        g.DisplayName = name;
                        returnMessage = new Message(TMessageResponseCode.Success);
                        returnMessage.Action = m.Action;
                        returnMessage.Subject = m.Subject;
                    }
                    else
                    {
                        returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "The Group Doesn't Exist : MessageSetGroupDefinitionAsset");
                    }
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Builds five parallel lists with one entry per group in collection order: the ID, the
        /// display name, and the three arrays from GetGroupInfo, whose entries at index i describe
        /// the same member asset. Weights go under Data2 and names under Data3, the same keys the
        /// MODIFY handler reads them from.
        /// </summary>
        Message MessageGetGroupDefinitions(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.GroupDefinition && m.Action == TMessageAction.Get)
            {
                TScenarioID sID = m.HasData(TMessageData.ScenarioID) ? (TScenarioID)m.GetData(TMessageData.ScenarioID) : TScenarioID.Default;
                List<long> key = new List<long>();
                List<string> displayName = new List<string>();
                List<string[]> assetNames = new List<string[]>();
                List<double[]> assetValues = new List<double[]>();
                List<bool[]> assetContributings = new List<bool[]>();

                foreach (GroupDefinition G in m_GroupDefinitions.Collection)
                {
                    long gID = G.Identifier;
                    string[] an;
                    double[] av;
                    bool[] ac;
                    // The group is fetched again by its Identifier instead of using G directly.
                    // This relies on the stored key equalling G.Identifier, which the create
                    // handler sets to the same value.
                    m_GroupDefinitions[(LongKey)gID].GetGroupInfo(out an, out av, out ac);
                    key.Add(gID);
                    displayName.Add(G.DisplayName);
                    assetNames.Add(an);
                    assetValues.Add(av);
                    assetContributings.Add(ac);
                }
                returnMessage = new Message();
                returnMessage.Code = TMessageResponseCode.Success;
                returnMessage.Action = m.Action;
                returnMessage.Subject = m.Subject;
                returnMessage.AddData(TMessageData.AssetID, assetNames);
                returnMessage.AddData(TMessageData.GroupID, key);
                returnMessage.AddData(TMessageData.Data2, assetValues);
                returnMessage.AddData(TMessageData.Data4, assetContributings);
                returnMessage.AddData(TMessageData.Data3, displayName);

            }

            return returnMessage;
        }


        //Get Asset Attribute. Not handled if no asset with the provided name exists.
        //Return TDirtyData if asset attribute dirty
        Message MessageGetAssetAttribute(Message m)
        {
            // An unknown asset ID returns NotHandled rather than an error, so dispatch moves on to
            // the next handler.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.AssetAttribute && m.Action == TMessageAction.Get)
            {
                Asset.Key key = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                if (m_AssetCollection.Contains(key))
                {

                    TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                    TSimulationType type;
                    // Without an explicit SimulationType, the scenario's simulation type is
                    // used (SimulationType; ActiveSimulation was another name).
                    if (m.HasData(TMessageData.SimulationType))
                    {
                        type = (TSimulationType)m.GetData(TMessageData.SimulationType);
                    }
                    else
                    {
                        EnumData data;
                        m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.SimulationType, out data);
                        type = (TSimulationType)(int)(data.Value);
                    }
                    Asset asset = m_AssetCollection[key];
                    AttributesCollection<TAssetAttributeType>.Key atKey = new AttributesCollection<TAssetAttributeType>.Key(sID, (TAssetAttributeType)m.GetData(TMessageData.Type));
                    // An attribute the asset does not hold and the model has no default for is not found.
                    if (!asset.Attributes.HasAttibute(atKey) && !OMDInitializer.HasAssetAttribute(atKey.m_AttributeType))
                    {
                        // This error is returned from inside the loop over handlers' checks, so no
                        // attribute value is built for the reply.
                        return new ErrorMessage(TMessageErrorCode.NotFound, "The model holds no asset attribute " + atKey.m_AttributeType);
                    }
                    // Reached when the asset holds the attribute or when OMDInitializer has a
                    // default for its type.
                    ObjectModelData returnData = asset.Attributes[atKey];

                    returnMessage = new Message();
                    returnMessage.Subject = m.Subject;
                    returnMessage.Action = m.Action;
                    returnMessage.AddData(TMessageData.Data, returnData);
                    returnMessage.AddData(TMessageData.AssetID, key.m_AssetModelID);
                    // The type is echoed exactly as received, still boxed.
                    returnMessage.AddData(TMessageData.Type, m.GetData(TMessageData.Type));

                    returnMessage.Code = returnData.Dirty ? TMessageResponseCode.Dirty : TMessageResponseCode.Success;
                }
            }

            return returnMessage;
        }

        //Sets Asset Attribute w. ScenarioKey
        Message MessageSetAssetAttribute(Message m)
        {
            // Stores Data under the scenario and attribute type. FactorAnalysisName is handled
            // differently: the value is cast to StringData, converted to a string and written to
            // the asset's display name, and the scenario is not used. An unknown asset returns
            // NotHandled. The reply carries only the Success code, with no subject or action.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.AssetAttribute && m.Action == TMessageAction.Set)
            {
                Asset.Key key = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                if (m_AssetCollection.Contains(key))
                {
                    Asset asset = m_AssetCollection[key];
                    if ((TAssetAttributeType)(m.GetData(TMessageData.Type)) == TAssetAttributeType.FactorAnalysisName)
                    {
                        asset.AssetModelDisplayName = (string)((StringData)m.GetData(TMessageData.Data));
                    }
                    else
                    {
                        AttributesCollection<TAssetAttributeType>.Key atKey = new AttributesCollection<TAssetAttributeType>.Key(sID, (TAssetAttributeType)m.GetData(TMessageData.Type)); ;
                        asset.Attributes[atKey] = (ObjectModelData)m.GetData(TMessageData.Data);
                    }
                    returnMessage = new Message(TMessageResponseCode.Success);
                }
            }

            return returnMessage;
        }

        Message GetFactorAnalysisAssetAttributes(Message m)
        {
            // Utility maps the regression type to nine attribute types, and six of them are read
            // under the request's scenario. Factor loadings go under Data, t-stats under
            // IndependantDataValue, return attribution under
            // AssetFactorAnalysisInitialReturnsDate, and intercept return attribution under
            // AssetFactorAnalysisFinalReturnsDate. R-squared goes under AssetFactorAnalysisAlpha
            // and the intercept under AssetFactorAnalysisBeta. Readers of the reply must use this
            // pairing of keys.
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.AssetFactorAnalysisDataAttributes && m.Action == TMessageAction.Get)
            {
                Asset.Key key = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                if (m_AssetCollection.Contains(key))
                {
                    TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                    TRegressionType type = (TRegressionType)m.GetData(TMessageData.RegressionTypeList);
                    Asset asset = m_AssetCollection[key];
                    TAssetAttributeType factorLoadingsK;
                    TAssetAttributeType tStatsK;
                    TAssetAttributeType riskDecompK;
                    TAssetAttributeType rSquaredK;
                    TAssetAttributeType interceptK;
                    TAssetAttributeType tInterceptK;
                    TAssetAttributeType residualRiskDecompK;
                    TAssetAttributeType returnAttributionK;
                    TAssetAttributeType interceptReturnAttributionK;
                    Utility.RegressionTypeToAssetFactorAnalysisAttributeList(type, out factorLoadingsK, out tStatsK, out riskDecompK,
                    out rSquaredK, out interceptK, out tInterceptK, out residualRiskDecompK, out returnAttributionK, out interceptReturnAttributionK);
                    returnMessage = new FactorAnalysisAttributesMessage(false,type);
                    returnMessage.AddData(TMessageData.RegressionTypeList, type);
                    returnMessage.AddData(TMessageData.AssetID, key.m_AssetModelID);
                    returnMessage.AddData(TMessageData.Data, asset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, factorLoadingsK)]);
                    returnMessage.AddData(TMessageData.IndependantDataValue, asset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID,tStatsK)]);
                    returnMessage.AddData(TMessageData.AssetFactorAnalysisInitialReturnsDate, asset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID,returnAttributionK)]);
                    returnMessage.AddData(TMessageData.AssetFactorAnalysisFinalReturnsDate, asset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, interceptReturnAttributionK)]);
                    returnMessage.AddData(TMessageData.AssetFactorAnalysisAlpha, asset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, rSquaredK)]);
                    returnMessage.AddData(TMessageData.AssetFactorAnalysisBeta, asset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID,interceptK)]);



                    // The Dirty code is chosen from the message's IsDataDirty once all six values
                    // have been added.
                    returnMessage.Code = ((FactorAnalysisAttributesMessage)returnMessage).IsDataDirty ? TMessageResponseCode.Dirty : TMessageResponseCode.Success;
                }
                else
                {
                    // Unlike the attribute Get handler, an unknown asset here is a claimed error
                    // rather than NotHandled.
                    returnMessage = new ErrorMessage(TMessageErrorCode.AssetNotFound, "The asset " + key.m_AssetModelID + " does not exist in the model.");
                }
            }

            return returnMessage;
        }

        Message MessageSetAssetEffectiveTaxRate(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            // Stores the supplied DoubleData as the asset's TaxEffective attribute for the
            // scenario, after setting DerivedData to false on it. An unknown asset returns
            // NotHandled.
            if (m.Subject == TMessageSubject.AssetEffectiveTaxRate && m.Action == TMessageAction.MODIFY)
            {
                Asset.Key assetKey = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                if (m_AssetCollection.Contains(assetKey))
                {
                    Asset asset = m_AssetCollection[assetKey];
                    AttributesCollection<TAssetAttributeType>.Key attrKey = new AttributesCollection<TAssetAttributeType>.Key((TScenarioID)m.GetData(TMessageData.ScenarioID), TAssetAttributeType.TaxEffective);
                    DoubleData effTaxRate = (DoubleData)m.GetData(TMessageData.Data);
                    effTaxRate.DerivedData = false;
                    asset.Attributes[attrKey] = effTaxRate;
                    // The reply is built from the request and then marked Success.
                    returnMessage = new Message(m);
                    returnMessage.Code = TMessageResponseCode.Success;
                }
            }

            return returnMessage;
        }

        Message MessageSetAssetTaxRatesToDefault(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            // Writes two attributes for the scenario: SuggestedTaxRate, filled from the scenario's
            // SuggestedTaxRate parameter, and DefaultTaxRate, filled from its EffectiveTaxRate
            // parameter. Each is a new DoubleData filled by CopyValueAndDependents, so the
            // attribute is a separate object from the scenario parameter. The TaxEffective
            // attribute set by MessageSetAssetEffectiveTaxRate is not touched.
            if (m.Subject == TMessageSubject.AssetTaxRatesToDefault && m.Action == TMessageAction.MODIFY)
            {
                Asset.Key assetKey = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);
                TScenarioID scenID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                if (m_AssetCollection.Contains(assetKey))
                {
                    Asset asset = m_AssetCollection[assetKey];
                    AttributesCollection<TAssetAttributeType>.Key attrKey = new AttributesCollection<TAssetAttributeType>.Key(scenID, TAssetAttributeType.SuggestedTaxRate);
                    DoubleData sugTaxRate = new DoubleData();
                    sugTaxRate.CopyValueAndDependents(m_Model.ScenarioModel.ScenarioLookup(scenID, TScenarioParameterID.SuggestedTaxRate));
                    asset.Attributes[attrKey] = sugTaxRate;

                    attrKey = new AttributesCollection<TAssetAttributeType>.Key(scenID, TAssetAttributeType.DefaultTaxRate);
                    DoubleData effTaxRate = new DoubleData();
                    effTaxRate.CopyValueAndDependents(m_Model.ScenarioModel.ScenarioLookup(scenID, TScenarioParameterID.EffectiveTaxRate));
                    asset.Attributes[attrKey] = effTaxRate;

                    returnMessage = new Message(m);
                    returnMessage.Code = TMessageResponseCode.Success;
                }
            }

            return returnMessage;
        }

        protected Message MessageDoSelectedAssetsExistInNewDatabase(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            // Reports which selected assets and linked series for one source are missing from an
            // XML database file. The reply starts as Success and always ends with a list of
            // TimeSeries keys under Data. If the file is missing, every matching asset and link is
            // listed as not found.
            if (m.Subject == TMessageSubject.Asset && m.Action == TMessageAction.RequestSelectedAssetDataInNewDB)
            {
                TScenarioID scenarioID = m.ScenarioID;
                String fileName = (String)m.GetData(TMessageData.Data);
                TTimeSeriesSource databaseSource = (TTimeSeriesSource)m.GetData(TMessageData.TSourceID);
                List<TimeSeries.Key> notFoundTS = new List<TimeSeries.Key>();

                returnMessage = new Message
                {
                    Code = TMessageResponseCode.Success,
                    Action = m.Action,
                    Subject = m.Subject
                };

                // Each link is a string of the form name^^source. Splitting on ^^ gives the series
                // name at index 0 and the source name at index 1, which is compared with the
                // source enum's ToString. For example, a link X^^S is checked only when
                // databaseSource.ToString() is S.
                CollectionData<LongKey, StringData> TSLinks = (CollectionData<LongKey, StringData>)m_Model.ScenarioModel.ScenarioLookup(scenarioID,
                    TScenarioParameterID.TimeSeriesExportsLinkearchyed);

                if (System.IO.File.Exists(fileName))
                {
                    // The schema path is built from the application's base directory, so
                    // tsdocument.xsd is looked up in the DataFiles folder beside the executable.
                    String schemaFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFiles", "tsdocument.xsd");
                    // All lookups in the file use the scenario's active frequency. A null result
                    // from GetITimeSeriesData counts as not found.
                    TFrequency freq = (TFrequency)((EnumData)m_Model.ScenarioModel.ScenarioLookup(scenarioID, TScenarioParameterID.ActiveFrequency)).Value.Value;

                    // Only WPAException is caught. It sets the Error code and the exception text,
                    // and any keys gathered before the throw are still returned in the list.
                    try
                    {
                        XMLDatabaseBrowser currentBrowser = new XMLDatabaseBrowser(databaseSource);
                        currentBrowser.LoadXML(schemaFilename, fileName);
                        foreach (Asset current in SelectedAssets.Collection)
                        {
                            // Only assets whose series came from the requested source are checked.
                            // Assets from other sources are neither looked up nor listed.
                            if (current.TimeSeries.Source == databaseSource)
                            {
                                ITimeSeriesData itsd = currentBrowser.GetITimeSeriesData(current.AssetModelID, freq);
                                if (itsd == null)
                                {
                                    notFoundTS.Add(new TimeSeries.Key(current.AssetModelID, databaseSource));
                                }
                            }
                        }
                        foreach (StringData hierarch in TSLinks.Collection)
                        {
                            String asset = (String)hierarch;
                            String[] nameSource = asset.Split(new String[] { "^^" }, StringSplitOptions.None);
                            if (nameSource[1] == databaseSource.ToString())
                            {
                                ITimeSeriesData itsd = currentBrowser.GetITimeSeriesData(nameSource[0], freq);
                                if (itsd == null)
                                {
                                    notFoundTS.Add(new TimeSeries.Key(nameSource[0], databaseSource));
                                }
                            }
                        }
                    }
                    catch (WPAException e)
                    {
                        returnMessage.Code = TMessageResponseCode.Error;
                        returnMessage.AddData(TMessageData.Error, e.Message);
                    }
                }
                else
                {
                    // With no file to read, every asset and link tied to the source is reported as
                    // not found, with no lookup done.
                    foreach (Asset current in SelectedAssets.Collection)
                    {
                        if (current.TimeSeries.Source == databaseSource)
                        {
                            notFoundTS.Add(new TimeSeries.Key(current.AssetModelID, databaseSource));
                        }
                    }
                    foreach (StringData hierarch in TSLinks.Collection)
                    {
                        String asset = (String)hierarch;
                        String[] nameSource = asset.Split(new String[] { "^^" }, StringSplitOptions.None);
                        if (nameSource[1] == databaseSource.ToString())
                        {
                            notFoundTS.Add(new TimeSeries.Key(nameSource[0], databaseSource));
                        }
                    }
                }
                returnMessage.AddData(TMessageData.Data, notFoundTS);
            }
            return returnMessage;
        }
        #endregion

        #endregion /PROTECTED

        public void SetKey(string key)
        {
            // The asset collection and the groups get the same key, while the correlations get the
            // key with #AssetCorrelations appended. Reading MarketPortfolioAsset runs its getter,
            // which may first create the market asset from the scenario. If it stays null, no key
            // is set on it.
            m_AssetCollection.SetKey(key);
            m_AssetCorrelations.SetKey(key + "#AssetCorrelations");
            m_GroupDefinitions.SetKey(key);

            if (MarketPortfolioAsset != null)
            {
                m_MarketPortfolioAsset.SetKey(key);
            }
        }

        /// <summary>
        /// Outputs the Asset Model (including group definitions to the ModelOutput).
        /// </summary>
        public void OutputModel()
        {
            // Writes an Assets heading, then each asset in display order, then a Group Definitions
            // heading and each group in collection order. Every item is passed 1 for its output
            // call.
            ModelOutput.OutputQueue.Enqueue("Assets");
            var sortedAssets = this.m_AssetCollection.GetSortedList(out List<Asset.Key> keys);
            foreach (Asset assetData in sortedAssets)
            {
                assetData.OutputToModelOutput(1);
            }

            ModelOutput.OutputQueue.Enqueue("Group Definitions");
            foreach (GroupDefinition groupData in m_GroupDefinitions.Collection)
            {
                groupData.OutputToModelOutput(1);
            }
        }

        #region Properties
        public Asset MarketPortfolioAsset
        {
            get
            {
                // Each read while the field is null retries CreateMarketPortfolioAsset, so the
                // asset appears once the proxy series exists in the time-series model. The setter
                // skips this step and can store null, which makes the next read try again.
                if (m_MarketPortfolioAsset is null)
                    CreateMarketPortfolioAsset();
                return m_MarketPortfolioAsset;
            }
            set { m_MarketPortfolioAsset = value; }
        }
        /// <summary>
        /// Returns the same collection the group handlers change, not a copy.
        /// </summary>
        public CollectionData<LongKey, GroupDefinition> GroupDefinitions
        {
            get { return m_GroupDefinitions; }
        }
        #endregion /PROPERTIES

        /// <summary>
        /// Returns the live asset collection. Rekeying or adding through it without remapping
        /// AssetCorrelations leaves the matrices in the old order.
        /// </summary>
        public AssetCollection SelectedAssets
        {
            get { return m_AssetCollection; }
        }

        /// <summary>
        /// The live correlation store that the reorder paths remap through
        /// Utility.ReorderCorrelationMatrix.
        /// </summary>
        public AssetCorrelations AssetCorrelations
        {
            get { return m_AssetCorrelations; } 
        }

    }
}
