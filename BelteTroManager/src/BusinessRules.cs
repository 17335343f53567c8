/*
 * Turns change notifications from a ModelManager into typed events for subscribers. The
 * constructor stores the manager, creates eight initializer objects that are each handed this
 * instance, and then sends the manager a series of callback registrations. Those registrations are
 * two collection observers (selected assets and portfolios) and a set of scenario-parameter
 * observers, several of which share one callback ID. When a change message comes back,
 * HandleExternalObserverMessage reads its callback ID and raises the one matching event, cast to
 * the message subtype that event takes.
 */
using System;
using WPA30Messaging;
using BelteTroTypes;

namespace BelteTroManager
{
    public class BusinessRules
    {
        /// <summary>
        /// Each event is invoked directly, without a null check. A subscriber must therefore be
        /// attached before a message with the matching callback ID arrives, or the call throws
        /// NullReferenceException.
        /// </summary>
        public event AddAssetEventHandler AddAssetEvent;
        public event AddPortfolioEventHandler AddPortfolioEvent;
        /// <summary>
        /// Raised for changes to any of four parameters registered under ec_StartDate: start date,
        /// end date, frequency and rebalance tactic.
        /// </summary>
        public event ScenarioVariableEventHandler StartAndEndDateEvent;
        public event ScenarioVariableEventHandler TimeHorizonEvent;
        public event ScenarioVariableEventHandler TargetHorizonEvent;
        /// <summary>
        /// Like OptimalEndPointMaxEvent, this covers four parameters: the value itself plus its
        /// return, risk and type variants.
        /// </summary>
        public event ScenarioVariableEventHandler OptimalEndPointMinEvent;
        public event ScenarioVariableEventHandler OptimalEndPointMaxEvent;
        public event ScenarioVariableEventHandler OptimizationStateEvent;
        public event ScenarioVariableEventHandler ActiveFrequencyEvent;
        public event ScenarioVariableEventHandler UseAfterTaxEvent;
        public event ScenarioVariableEventHandler InflationAdjustmentTypeEvent;
        public event ScenarioVariableEventHandler SlopeAEvent;

        //-----------Observer Initializers---------------
        private TaxAttributeInitializer m_TaxAttributeInit;
        private AssetAttributeInitializer m_AssetAttributeInit;
        private AssetMinMaxInitializer m_AssetMinMaxInit;
        private PortfolioAssetInitializer m_PortAssetInit;
        private PortfolioDisplayOrderInitializer m_PortDisplayOrderInit;
        private PortfolioIDScenarioVariableInitializer m_PortIDSVInit;
        private PortfolioAttributeInitializer m_PortAttributeInit;
        private ScenarioVariableInitializer m_ScenarioVariableInit;

        /// <summary>
        /// All registrations go through this manager, and the constructor sets it before
        /// registering, so it must not be null when the constructor runs.
        /// </summary>
        private ModelManager m_ModelManager;
        public ModelManager MManager
        {
            get { return m_ModelManager; }
        }

        /// <summary>
        /// The initializers are created before any registration is sent, so every object that
        /// receives this instance exists by the time the manager is first called.
        /// </summary>
        public BusinessRules(ModelManager m)
        {
            m_ModelManager = m;

            m_TaxAttributeInit = new TaxAttributeInitializer(this);
            m_AssetAttributeInit = new AssetAttributeInitializer(this);
            m_PortAssetInit = new PortfolioAssetInitializer(this);
            m_PortDisplayOrderInit = new PortfolioDisplayOrderInitializer(this);
            m_PortIDSVInit = new PortfolioIDScenarioVariableInitializer(this);
            m_PortAttributeInit = new PortfolioAttributeInitializer(this);
            m_AssetMinMaxInit = new AssetMinMaxInitializer(this);
            m_ScenarioVariableInit = new ScenarioVariableInitializer(this);

            //register all external observer callbacks
            RegisterExternalObservers();  
        }

        /// <summary>
        /// Returns true only when an event was raised. An unknown callback, or an asset message
        /// with an empty AssetID, returns false.
        /// </summary>
        public bool HandleExternalObserverMessage(OnExternalObjectChangeMessage m)
        {
            // The stored value is unboxed straight to int. If a message carries this entry as
            // another boxed type, the call throws InvalidCastException instead of falling through
            // to return false.
            int m_callback = (int)m.GetData(TMessageData.CallbackID); //int type
            bool b = false;
            switch (m_callback)
            {
                // Each case casts the message to the subtype its event expects. A message whose
                // runtime type differs throws InvalidCastException before the event is raised, and
                // b stays false.
                case (int)TGUIElementID.ec_EF:
                    {
                        // An asset change is passed on only when it names an asset. A null
                        // AssetID is not equal to string.Empty, so it still raises the event.
                        if ((string)m.GetData(TMessageData.AssetID) != string.Empty)
                        {
                            AddAssetEvent((OnAssetCollectionExternalObjectChangeMessage)m);
                            b = true;
                        }
                        break;
                    }
                // Portfolio changes have no content check and are raised whatever data they carry.
                case (int)TGUIElementID.ec_AO:
                    {
                        AddPortfolioEvent((OnPortfolioCollectionExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_StartDate:
                    {
                        StartAndEndDateEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_TimeHorizon:
                    {
                        TimeHorizonEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_TargetHorizon:
                    {
                        TargetHorizonEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_OptimalSolutionsMin:
                    {
                        OptimalEndPointMinEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_OptimalSolutionsMax:
                    {
                        OptimalEndPointMaxEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_OptimizationState:
                    {
                        OptimizationStateEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_ActiveFrequency:
                    {
                        ActiveFrequencyEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_UseAfterTax:
                    {
                        UseAfterTaxEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_InflationAdjustmentType:
                    {
                        InflationAdjustmentTypeEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
                case (int)TGUIElementID.ec_SlopeA:
                    {
                        SlopeAEvent((OnScenarioVariableExternalObjectChangeMessage)m);
                        b = true;
                        break;
                    }
            }

            // Reaching this point with b true means exactly one event was raised, because every
            // case breaks after its single invocation.
            return b;
        }

        /// <summary>
        /// This method is public and also called by the constructor. Every call sends the whole set
        /// of registrations to the manager again.
        /// </summary>
        public void RegisterExternalObservers()
        {
            //register all objects that need callbacks from ModelManager external observer collection.

            //callback for new asset creation
            RegisterExternalObserver(TGUIElementID.ec_EF, TExternalObserverObject.SelectedAssets);
            //callback for new portfolio creation
            RegisterExternalObserver(TGUIElementID.ec_AO, TExternalObserverObject.Portfolios);

            //callback for starting & ending date scenario variables
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_StartDate, TScenarioParameterID.StaticVarTime_StartDate);
            // Registering these under the same callback ID as the start date folds four parameters
            // into one event, so subscribers must re-read whichever values they need.
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_StartDate, TScenarioParameterID.StaticVarTime_EndDate);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_StartDate, TScenarioParameterID.StaticVarTime_Frequency);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_StartDate, TScenarioParameterID.StaticVarTime_RebalTacticID);

            //callback for time horizon scenario variables
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_TimeHorizon, TScenarioParameterID.SVTimeHorizon);

            //callback for target horizon scenario variables
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_TargetHorizon, TScenarioParameterID.SV_TargetHorizon);

            //callback for optimalsolutions scenario variables
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMin, TScenarioParameterID.SV_OptimalSolutionsMin);
            // These three, plus the preceding one, share ec_OptimalSolutionsMin. The next four do
            // the same for ec_OptimalSolutionsMax.
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMin, TScenarioParameterID.SV_OptimalSolutionsMinReturn);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMin, TScenarioParameterID.SV_OptimalSolutionsMinRisk);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMin, TScenarioParameterID.SV_OptimalSolutionsMinType);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMax, TScenarioParameterID.SV_OptimalSolutionsMax);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMax, TScenarioParameterID.SV_OptimalSolutionsMaxReturn);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMax, TScenarioParameterID.SV_OptimalSolutionsMaxRisk);
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimalSolutionsMax, TScenarioParameterID.SV_OptimalSolutionsMaxType);

            //callback for optimization state scenario variable
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_OptimizationState, TScenarioParameterID.SV_OptimizationState);

            //callback for activefrequency scenario variable
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_ActiveFrequency, TScenarioParameterID.SV_Frequency);

            //callback for aftertax scenario variable
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_UseAfterTax, TScenarioParameterID.SVHs_UseAfterTaxReturn);

            //callback for inflation adjustment type scenario variables
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_InflationAdjustmentType, TScenarioParameterID.SV_InflationAdjustmentType);

            //callback for slopea scenario variable
            RegisterExternalScenarioVariableObserver(TGUIElementID.ec_SlopeA, TScenarioParameterID.SV_LineGraphSlopeTargetAlloc);
        }

        /// <summary>
        /// Registers a whole collection rather than a single parameter. It sends a plain Message
        /// with subject ExternalObserver and action Create.
        /// </summary>
        void RegisterExternalObserver (TGUIElementID callback, TExternalObserverObject objectID)
        {
            // The registration the ModelManager takes (as the ModelObserver sends it).
            Message m = new Message();
            m.Subject = TMessageSubject.ExternalObserver;
            m.Action = TMessageAction.Create;
            // The callback is stored as an int, the same type HandleExternalObserverMessage
            // unboxes from CallbackID.
            m.AddData(TMessageData.CallbackID, (int)callback);
            m.AddData(TMessageData.ExternalObserverObject, objectID);
            m_ModelManager.HandleMessage(m);
        }

        /// <summary>
        /// Builds a two-level message. The inner ScenarioVariableMessage names the parameter to
        /// fetch, and the outer Message asks the manager's model-observer subject to register the
        /// callback.
        /// </summary>
        void RegisterExternalScenarioVariableObserver(TGUIElementID callback, TScenarioParameterID parameterID)
        {
            ScenarioVariableMessage svmsg = new ScenarioVariableMessage();
            // The inner request is a get of the parameter, carried as the payload that the manager
            // registers with its notifier.
            svmsg.Action = TMessageAction.MBR_Get_Scenario_Parameter;
            svmsg.ParameterID = parameterID;

            Message m = new Message();
            m.Action = TMessageAction.MBR_Register_ExternalObserverCallback;
            m.Subject = TMessageSubject.BRMsg_ModelObserver;
            // This stores the callback under TMessageData.Callback, whereas collection
            // registrations use TMessageData.CallbackID. The key a change message later carries is
            // set outside this class.
            m.AddData(TMessageData.Callback,(int)callback);
            m.AddData(TMessageData.RegisterWithMyNotifier, svmsg);
            // Marks the registration as a scenario-parameter observer, in contrast to the
            // SelectedAssets and Portfolios objects used by collection registrations.
            m.AddData(TMessageData.ObjectType, TExternalObserverObject.OO_Main_BR_Scenario_Parameter);
            m_ModelManager.HandleMessage(m);
        }

    }
}
