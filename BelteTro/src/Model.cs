/*
 * Holds the asset, portfolio, scenario and time-series submodels and passes each incoming Message
 * along a fixed chain of handlers until one claims it. HandleMessage first refreshes the derived
 * risk and return selections for the message's scenario. It then offers the message to the four
 * submodels, and after them to this class's own handlers for model output, casefile load and save,
 * reset, clean-up, test and report completion. CreateNewModel builds the submodels and the handler
 * chain and registers the accepted request shapes with the shared MessageValidator. A reset
 * message calls CreateNewModel again and can keep the current time series and coin-flip scenario
 * value.
 */
using System;
using System.Collections.Generic;
using WPA30Messaging;
using BelteTroTypes;
using SoldaNor;

namespace BelteTro
{
    /// <summary>
    /// Each submodel gets this instance in its constructor.
    /// </summary>
    public class Model : IIntraModelMessagingDispatch
    {
        protected AssetModel                                    m_AssetModel;
        protected PortfolioModel                                m_PortfolioModel;
        protected ScenarioModel                                 m_ScenarioModel;
        /// <summary>
        /// Held only weakly here; the time series' HandleMessage delegate in m_MessageHandlers
        /// keeps a strong reference to its target.
        /// </summary>
        private   WeakReference                                 m_TimeSeriesModelWeakReference;

        protected List<IntraModelMessageHandlerDelegate>        m_MessageHandlers;
        /// <summary>
        /// Only stored and exposed through ModelManagerMessageHandler; this class never calls it.
        /// </summary>
        protected IntraModelMessageHandlerDelegate              m_ModelManagerMessageHandler;
        protected MessageValidator                              m_MessageValidator;

        public Model(IntraModelMessageHandlerDelegate modelManagerHandler,MessageValidator validator)
        {
            m_ModelManagerMessageHandler = modelManagerHandler;
            m_MessageValidator = validator;

            // The first build always creates a fresh time series.
            CreateNewModel(true);
        }

        ~Model()
        {
        }

        /// <summary>
        /// Replaces the asset, portfolio and scenario submodels and rebuilds the handler list. The
        /// time series is replaced only when clearTimeSeries is true.
        /// </summary>
        private  void CreateNewModel(bool clearTimeSeries=true)
        {
            m_AssetModel = new AssetModel(this);

            m_PortfolioModel = new PortfolioModel(this);

            ScenarioModel.Key   scenRef=new ScenarioModel.Key(TScenarioID.kAssetAllocation,TScenarioParameterID.kCoinFlipValue);

            // Must run before m_ScenarioModel is replaced. It takes the current coin-flip value if
            // the old scenario model has one, and otherwise the initializer's default. On first
            // construction m_ScenarioModel is null, so the default is used.
            ObjectModelData     cf=m_ScenarioModel!=null && m_ScenarioModel.HasScenarioVariable(scenRef.m_ScenarioID,scenRef.m_ParameterID)?m_ScenarioModel.ScenarioLookup(scenRef.m_ScenarioID,scenRef.m_ParameterID):OMDInitializer.ScenarioVariableLookup(scenRef.m_ParameterID);
            // With clearTimeSeries false, the existing time series is read back through the weak
            // reference.
            TimeSeriesModel     ts=clearTimeSeries?new TimeSeriesModel(this):this.TimeSeriesModel;
            if (clearTimeSeries){ TimeSeriesModel=ts;}
            m_ScenarioModel = new ScenarioModel(this, new ScenarioModelValidator());
            // Only a reset that keeps the time series carries the coin-flip value into the new
            // scenario model; when clearTimeSeries is true, cf is discarded.
            if (!clearTimeSeries && cf!=null){m_ScenarioModel.ScenarioVariables[scenRef]=cf;}

            // Order matters: HandleMessage stops at the first handler whose response is not
            // NotHandled, so submodels get the first chance at every message.
            m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();
            m_MessageHandlers.Add(m_ScenarioModel.HandleMessage);
            m_MessageHandlers.Add(ts.HandleMessage);
            m_MessageHandlers.Add(m_AssetModel.HandleMessage);
            m_MessageHandlers.Add(m_PortfolioModel.HandleMessage);
            m_MessageHandlers.Add(this.MessageOutputToModel);

            // Each of this class's handlers is followed by its validator registration, and every
            // reset repeats these registrations. The MessageValidator property returns
            // m_MessageValidator, so both spellings register with the same validator. Here the
            // request is described by kFileName of type string.
            MessageValidator.AddToValidator(TMessageSubject.kDebugOutputToModel,TMessageAction.e_Request,new MessageValidator.Triplet(TMessageData.kFileName,typeof(string),true));
            m_MessageHandlers.Add(this.MessageSaveToCasefile);

            MessageValidator.AddToValidator(TMessageSubject.SaveToCasefile,TMessageAction.e_Request,new MessageValidator.Triplet(TMessageData.kFileName,typeof(string),true));
            m_MessageHandlers.Add(this.MessageCleanUpModel);

            MessageValidator.AddToValidator(TMessageSubject.CleanUpModel,TMessageAction.e_Request);
            m_MessageHandlers.Add(this.MessageResetModel);

            MessageValidator.AddToValidator(TMessageSubject.ResetModel,TMessageAction.e_Request);
            m_MessageHandlers.Add(this.MessageLoadCasefile);

            MessageValidator.AddToValidator(TMessageSubject.kLoadFromCasefile,TMessageAction.e_Request);
            m_MessageHandlers.Add(this.MessageTestModel);

            m_MessageValidator.AddToValidator(TMessageSubject.kPerformModelTest,TMessageAction.e_Request);
            m_MessageHandlers.Add(this.MessageReportDone);
            m_MessageValidator.AddToValidator(TMessageSubject.TMessageSubject_Report,TMessageAction.Get);

            // Runs after the whole handler chain is built.
            m_ScenarioModel.InitializeScenarioVariables();
        }

        public Message HandleMessage(Message m)
        {
            Message response=Message.NotHandledMessage;

            // Runs for every message before any handler sees it. For the views scenarios, this
            // means the active estimation types reflect the scenario's current UseAfterTax value.
            SetNonDefaultScenarioParameters(m.ScenarioID);

            foreach(IntraModelMessageHandlerDelegate mh in m_MessageHandlers)
            {
                response=mh(m);
                // If no handler claims the message, the last handler's response is returned, which
                // is NotHandled from each of the final handlers when their subject does not
                // match.
                if (response.Code!=TMessageResponseCode.NotHandled){break;}
            }

            return response;
        }

        public Message MessageOutputToModel(Message m)
        {
            Message response=Message.NotHandledMessage;

            TMessageSubject     subject=m.Subject;

            if (subject==TMessageSubject.kDebugOutputToModel && m.Action==TMessageAction.e_Request)
            {
                // Casts kFileName to string; OutputModel writes all four submodels to that path.
                OutputModel((string)m.GetData(TMessageData.kFileName));

                response=new Message(TMessageResponseCode.kSuccessWithResults);
            }

            return response;
        }

        /// <summary>
        /// Claims every kLoadFromCasefile message whatever its Action, and returns the incoming
        /// message itself as the response.
        /// </summary>
        private  Message MessageLoadCasefile(Message m)
        {
            Message response=Message.NotHandledMessage;

            if (m.Subject==TMessageSubject.kLoadFromCasefile)
            {
                string      filename=(string)m.GetData(TMessageData.kFileName);
                bool        loaded=false;
                string      error_string="";
                bool        wshcf_only=false;

                // kLoadWSHCFOnly is optional and defaults to false.
                if (m.HasData(TMessageData.kLoadWSHCFOnly)){wshcf_only=(bool)m.GetData(TMessageData.kLoadWSHCFOnly);}

                // A missing file skips loading and reports "File Not Found: " followed by the
                // path.
                if (System.IO.File.Exists(filename))
                {
                    Casefile    load_file=new Casefile(TCasefileProvider.SQLite,filename,false,wshcf_only,this);

                    // The load call sits between BeginLoad and EndLoad.
                    load_file.BeginLoad();
                    loaded=load_file.LoadFromCasefile(this,out error_string);
                    load_file.EndLoad();
                }
                else
                {
                    error_string="File Not Found: "+filename;
                }

                // Request data is cleared first. The response then carries either Success alone,
                // or kFailureSeeData with the error text under kUserReadableMessage.
                m.ClearData();
                if (loaded)
                {
                    m.Code=TMessageResponseCode.Success;
                }
                else
                {
                    m.Code=TMessageResponseCode.kFailureSeeData;
                    m.AddData(TMessageData.kUserReadableMessage,error_string);
                }

                // The load note is appended after the load attempt, whether or not it succeeded,
                // to the version text held by the primary scenario. The timestamp uses
                // DateTime.Now in the current culture's format.
                StringData  casefile_version=(StringData)ScenarioModel.ScenarioVariables[new ScenarioModel.Key(ObjectModelData.PrimaryScenarioID,TScenarioParameterID.kCasefileVersion)];
                casefile_version.Value+=string.Format("Loaded at {0} using v{1}.\n",System.DateTime.Now.ToString(),System.Windows.Forms.Application.ProductVersion.ToString());

                response=m;
            }

            return response;
        }
        /// <summary>
        /// Claims every SaveToCasefile message and needs kFileName. Scenarios are included by
        /// default and the WSHCF data is excluded by default.
        /// </summary>
        private  Message MessageSaveToCasefile(Message m)
        {
            Message response=Message.NotHandledMessage;

            if (m.Subject==TMessageSubject.SaveToCasefile)
            {
                // The note is appended before saving, so the written casefile already records this
                // save.
                StringData  casefile_version=(StringData)ScenarioModel.ScenarioVariables[new ScenarioModel.Key(ObjectModelData.PrimaryScenarioID,TScenarioParameterID.kCasefileVersion)];
                casefile_version.Value+=string.Format("Saved at {0} using v{1}.\n",System.DateTime.Now.ToString(),System.Windows.Forms.Application.ProductVersion.ToString());

                // Modify(false) is applied before SaveModelToCasefile runs, so the save sees
                // false.
                BoolData    is_casefile_flag=(BoolData)ScenarioModel.ScenarioVariables[new ScenarioModel.Key(ObjectModelData.PrimaryScenarioID,TScenarioParameterID.kIsCasefileFlag)];
                is_casefile_flag.Modify(false);

                string      filename=(string)m.GetData(TMessageData.kFileName);
                bool        include_scenarios=true;

                if (m.HasData(TMessageData.kCasefileIncludesScenarios))
                {
                    include_scenarios=(bool)m.GetData(TMessageData.kCasefileIncludesScenarios);
                }

                bool        include_wshcf=false;

                if (m.HasData(TMessageData.kCasefileIncludesWSHCF))
                {
                    include_wshcf=(bool)m.GetData(TMessageData.kCasefileIncludesWSHCF);
                }

                Casefile    save_file=new Casefile(TCasefileProvider.SQLite,filename,include_scenarios,include_wshcf,this);

                save_file.BeginSave();
                save_file.SaveModelToCasefile(this);
                // EndSave's result chooses the code. Data is cleared afterward, so the response
                // carries only that code.
                m.Code=save_file.EndSave()?TMessageResponseCode.Success:TMessageResponseCode.kFailureSeeData;
                m.ClearData();

                response=m;
            }

            return response;
        }
        /// <summary>
        /// kClearTimeSeries defaults to false, so a reset without it keeps the time series and the
        /// coin-flip value.
        /// </summary>
        private  Message MessageResetModel(Message m)
        {
            Message response=Message.NotHandledMessage;

            if (m.Subject==TMessageSubject.ResetModel)
            {
                bool        clear_ts=false;

                if (m.HasData(TMessageData.kClearTimeSeries)){clear_ts=(bool)m.GetData(TMessageData.kClearTimeSeries);}

                // A new handler list is assigned rather than changing the list HandleMessage is
                // enumerating. The success returned here then ends that loop at once.
                CreateNewModel(clear_ts);

                response=Message.GenericSuccessMessage(m);
            }

            return response;
        }
        /// <summary>
        /// Acknowledges clean-up with success and does no other work.
        /// </summary>
        private  Message MessageCleanUpModel(Message m)
        {
            Message response=Message.NotHandledMessage;

            if (m.Subject==TMessageSubject.CleanUpModel)
            {
                response=Message.SuccessMessage;
            }

            return response;
        }

        /// <summary>
        /// Answers a test request with kSuccessWithResults, echoing its subject and action; no
        /// checks run here.
        /// </summary>
        private Message MessageTestModel(Message m)
        {
            Message response=Message.NotHandledMessage;
            
            if (m.Subject==TMessageSubject.kPerformModelTest && m.Action==TMessageAction.e_Request)
            {
                response=new Message(TMessageResponseCode.kSuccessWithResults);
                response.Subject=TMessageSubject.kPerformModelTest;
                response.Action=TMessageAction.e_Request;
            }

            return response;
        }
        /// <summary>
        /// A report page's closing Report/Get: the report view sends it after every request of the
        /// page, so its success answer tells the view that the page's answers are in and the page
        /// can be written.
        /// </summary>
        public Message MessageReportDone(Message m)
        {
            Message response=Message.NotHandledMessage;
            if (m.Subject==TMessageSubject.TMessageSubject_Report && m.Action==TMessageAction.Get)
            {
                response=new Message(TMessageResponseCode.Success);
                response.Subject=m.Subject;
                response.Action=m.Action;
            }
            return response;
        }
        /// <summary>
        /// This provides simple output of Scenario Model variables into a text file
        /// </summary>
        /// <param name="file_name">Full path to the output text file to be created</param>
        public void OutputModel(string file_name)
        {
            // A title is queued into the shared static ModelOutput queue before each submodel's
            // OutputModel call, with blank lines between sections. OutputToTextFile then writes
            // the whole queue to file_name and empties it.
            ModelOutput.OutputQueue.Enqueue("Scenario Model");
            m_ScenarioModel.OutputModel();
            ModelOutput.OutputQueue.Enqueue("");
            ModelOutput.OutputQueue.Enqueue("TimeSeries Model");
            this.TimeSeriesModel.OutputModel();
            ModelOutput.OutputQueue.Enqueue("");
            ModelOutput.OutputQueue.Enqueue("Asset Model");
            m_AssetModel.OutputModel();
            ModelOutput.OutputQueue.Enqueue("");
            ModelOutput.OutputQueue.Enqueue("Portfolio Model");
            m_PortfolioModel.OutputModel();

            ModelOutput.OutputToTextFile(file_name);
        }

        /// <summary>
        /// Only the views scenarios, RiskReturnViews to RiskReturnViews5 (308 to 312), have derived
        /// risk and return selections; other IDs change nothing.
        /// </summary>
        public void SetNonDefaultScenarioParameters(TScenarioID sID)
        {
            switch (sID)
            {
                case TScenarioID.RiskReturnViews:        case TScenarioID.RiskReturnViews2:        case TScenarioID.RiskReturnViews3:        case TScenarioID.RiskReturnViews4:        case TScenarioID.RiskReturnViews5:
                {
                    // Reads this scenario's own UseAfterTax value.
                    BoolData                    vectoring=(BoolData)m_ScenarioModel.ScenarioLookup(sID,TScenarioParameterID.UseAfterTax);
                    // Removes "RiskReturn" from the scenario name; the rest ("Views" to "Views5")
                    // names the views estimate in both estimate enums.
                    string                      sid_string=sID.ToString().Substring(10);
                    // For example, RiskReturnViews3 gives "Views3", which parses to Views3 in both
                    // enums. Enum.Parse throws ArgumentException if an enum lacks that name.
                    TAssetRiskEstimates  risk_type=(TAssetRiskEstimates)Enum.Parse(typeof(TAssetRiskEstimates) ,sid_string);
                    TAssetReturnEstimates      ret_type=(TAssetReturnEstimates)    Enum.Parse(typeof(TAssetReturnEstimates)    ,sid_string);

                    if ((bool)vectoring)
                    {
                        // When UseAfterTax is true, both selections are swapped for their
                        // after-tax counterparts.
                        risk_type=Utility.GetAfterTaxRiskType(risk_type);
                        ret_type=Utility.GetAfterTaxReturnType(ret_type);
                    }

                    // Both selections are stored per scenario ID as EnumData holding the enum's
                    // integer value, and they are rewritten on every message for these scenarios.
                    m_ScenarioModel.AddScenarioVariable(sID,TScenarioParameterID.ActiveRiskEstimationType  ,new EnumData(typeof(TAssetRiskEstimates)  ,(int)risk_type));
                    m_ScenarioModel.AddScenarioVariable(sID,TScenarioParameterID.ActiveReturnEstimationType,new EnumData(typeof(TAssetReturnEstimates),(int)ret_type));
                }   break;
            }
        }
        #region Properties

        public AssetModel                            AssetModel                      {get{return m_AssetModel;}}
        public PortfolioModel                        PortfolioModel                  {get{return m_PortfolioModel;}}
        public ScenarioModel                         ScenarioModel                   {get{return m_ScenarioModel;}}
        /// <summary>
        /// Target becomes null once the time series has been collected, and the getter then returns
        /// null. The setter wraps each value in a new WeakReference.
        /// </summary>
        public TimeSeriesModel                       TimeSeriesModel                 {get{return m_TimeSeriesModelWeakReference.Target as TimeSeriesModel;} set{m_TimeSeriesModelWeakReference=new WeakReference(value);}}

        public IntraModelMessageHandlerDelegate       ModelManagerMessageHandler     {get{return m_ModelManagerMessageHandler;}}
        public MessageValidator                      MessageValidator                {get{return m_MessageValidator;}}
        #endregion
    }
}
