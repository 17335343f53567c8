using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;

using log4net;
using DevExpress.XtraEditors;

using WPA30Session;
using static WPA30Session.UserPreferences;
using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTro;
using BelteTroTypes;

namespace EvdeNor
{
    public class ViewController : IViewController, IMessagingCallback
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(ViewController));

        private WeakReference m_SessionWeakReference;
        protected Dictionary<CallbackKeyStruct, List<ComponentCallbackStruct>> m_CallbackDictionary;
        protected Dictionary<TGUIElementID, Object> m_GUIElementControlDictionary;
        protected WFCommonViewController m_CommonViewController;
        protected List<Message> m_ExternalObserverList;
        protected bool isPasteFromClipboard;
        protected bool isEndPasteFromClipboard;
        private bool m_IsSimulationMatrixValidAndClean;

        private ViewController()
        {
        }

        /// <summary>
        /// Constructor for new ViewController for child views.
        /// </summary>
        /// <param name="session">Session</param>
        public ViewController(Session session)
        {

            m_Session = session;
            m_Session.CallBackHandlers.Add(this);
            m_ExternalObserverList = new List<Message>();

            m_CommonViewController = new WFCommonViewController(this);
            m_CallbackDictionary = new Dictionary<CallbackKeyStruct, List<ComponentCallbackStruct>>();
            m_GUIElementControlDictionary = new Dictionary<TGUIElementID, Object>();

        }

        /// <summary>
        /// The finalizer runs on the finalizer thread at an unpredictable time. By then the session
        /// may already be gone, because it is only weakly referenced. It only detaches this
        /// controller from the session's callback handlers and never ends the session. OnFormExit
        /// does the same detaching deterministically.
        /// </summary>
        ~ViewController()
        {
            // Make sure there's a reference to this and the session
            // we are only removing the reference to call back
            // we are not terminating the session.
            if (m_Session != null && m_Session.CallBackHandlers.Contains(this))
            {
                m_Session.CallBackHandlers.Remove(this);
            }
        }

        #region Methods

        /// <summary>
        /// Any actions that must take place when the form is exiting.
        /// </summary>
        public void OnFormExit()
        {
            UIFeedbackOverlay.OnViewControllerExit();
            foreach (Message msg in m_ExternalObserverList)
            {
                // The stored message objects are reused. Switching their action to
                // Remove keeps the subject and every data item, so the session can
                // identify the same observer that was added.
                msg.Action = TMessageAction.Remove;
                m_Session.HandleMessage(msg);
            }

            // Cleared after the loop because the list cannot be modified while it is being
            // enumerated.
            m_ExternalObserverList.Clear();
            // Only the subject/action callback table is cleared here. The element-to-control
            // dictionary is left as it is.
            DeregisterAllComponents();

            if (m_Session.CallBackHandlers.Contains(this))
            {
                m_Session.CallBackHandlers.Remove(this);
            }
        }

        /// <summary>
        /// Register a GUI element with the common view controller to 
        /// be called when an event occurs that the element needs to know about.
        /// eg. Session termination.
        /// </summary>
        /// <param name="elementID">CallbackID of the GUI element.</param>
        /// <param name="control">Control itself.</param>
        public void RegisterComponent(TGUIElementID elementID, object control)
        {
            // Register the element ID with the view controller. Used when callback functions that
            // are specified when registering live actions to give them access to the element with
            // which they are associated.
            if (!m_GUIElementControlDictionary.ContainsKey(elementID))
            {
                m_GUIElementControlDictionary.Add(elementID, control);
            }
            else
            {
                m_GUIElementControlDictionary[elementID] = control;
            }
            m_CommonViewController.RegisterGUIElement(this, elementID, control);
        }

        /// <summary>
        /// Register a GUI element as a scenario variable with the common view controller to 
        /// be called when an event occurs that the element needs to know about that is related to common
        /// functionality for scenario variables.
        /// </summary>
        /// <param name="elementID">CallbackID of the GUI element.</param>
        /// <param name="control">Control itself.</param>
        public void RegisterScenarioComponent(TGUIElementID elementID, object control)
        {
            // Register the element ID with the view controller. Used when callback functions that
            // are specified when registering live actions to give them access to the element with
            // which they are associated.
            m_GUIElementControlDictionary.Add(elementID, control);
            m_CommonViewController.RegisterGUIElementAsScenarioVariable(elementID, control);
        }

        /// <summary>
        /// Looks up the control by the message's callback ID. The indexer throws
        /// KeyNotFoundException if that element was never registered through RegisterComponent or
        /// RegisterScenarioComponent.
        /// </summary>
        public void OnExternalObserverObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateGUIElementAction(m.CallbackID, m_GUIElementControlDictionary[m.CallbackID]);
        }

        public void OnScenarioVariableExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(m.CallbackID, m_GUIElementControlDictionary[m.CallbackID]);
        }


        /// <summary>
        /// No-op handlers for registrations that need a delegate but no reaction.
        /// </summary>
        protected void DummyOnExternalObjectChange(object control, OnExternalObjectChangeMessage m) { }
        protected void DummyCallback(object control, IBaseMessage m) { }

        /// <summary>
        /// Register a control to receive a callback when a message with
        /// the specified subject and action is created.
        /// </summary>
        /// <param name="id">Callback ID.</param>
        /// <param name="subject">Message subject of interest.</param>
        /// <param name="action">Message action of interest.</param>
        /// <param name="control">Control to interact with callback.</param>
        /// <param name="callback">Delegate to receive message catch.</param>
        public virtual void RegisterComponent(int id, TMessageSubject subject, TMessageAction action, Object control, Delegate callback)
        {
            RegisterComponentWorker(id, subject, action, control, callback);
        }

        /// <summary>
        /// Register a control to receive a callback when a message with
        /// the specified subject and action is created.
        /// </summary>
        /// <param name="id">Callback ID.</param>
        /// <param name="subject">Message subject of interest.</param>
        /// <param name="action">Message action of interest.</param>
        /// <param name="control">Control to interact with callback.</param>
        /// <param name="callback">Function to receive message catch.</param>
        private void RegisterComponentWorker(int id, TMessageSubject subject, TMessageAction action, Object control, Delegate callback)
        {
            CallbackKeyStruct keyStruct = new CallbackKeyStruct(id, subject, action);
            // ContainsKey uses the custom Equals. A registration can therefore join the list of an
            // existing key that compares equal under the Duplicate rule rather than create a new
            // entry.
            if (!m_CallbackDictionary.ContainsKey(keyStruct))
            {
                // The initial capacity is 1 because most keys have a single listener.
                List<ComponentCallbackStruct> newCallbackList = new List<ComponentCallbackStruct>(1);
                newCallbackList.Add(new ComponentCallbackStruct(control, callback));
                m_CallbackDictionary.Add(keyStruct, newCallbackList);
            }
            else
            {
                if (!m_CallbackDictionary[keyStruct].Contains(new ComponentCallbackStruct(control, callback)))
                {
                    m_CallbackDictionary[keyStruct].Add(new ComponentCallbackStruct(control, callback));
                }
            }
        }

        /// <summary>
        /// Deregister all components from ViewController callback system
        /// </summary>
        public virtual void DeregisterAllComponents()
        {
            m_CallbackDictionary.Clear();
        }

        /// <summary>
        /// Deregister all components of a specific ID from ViewController callback system
        /// </summary>
        /// <param name="id"></param>
        public virtual void DeregisterComponentByCallbackID(int id)
        {
            // Enum.GetValues returns each defined value. Registrations made with an undefined cast
            // value would not be probed here.
            System.Array subjects = System.Enum.GetValues(typeof(TMessageSubject));
            System.Array actions = System.Enum.GetValues(typeof(TMessageAction));
            foreach (TMessageSubject subject in subjects)
            {
                foreach (TMessageAction action in actions)
                {
                    CallbackKeyStruct keyStruct = new CallbackKeyStruct(id, subject, action);
                    if (m_CallbackDictionary.ContainsKey(keyStruct))
                    {
                        m_CallbackDictionary.Remove(keyStruct);
                    }
                }
            }
        }

        /// <summary>
        /// Handle an outgoing message, routing to appropriate object.
        /// </summary>
        /// <param name="m">Message to be routed.</param>
        public void HandleMessage(Message m)
        {
            // Handle cases where we need to intercept external observers.
            // eg. Portfolio/Performance requests from different controls.
            if (m.Subject == TMessageSubject.ExternalObserver && m.Action == TMessageAction.Create)
            {
                m_ExternalObserverList.Add(m);
            }
            m_Session.HandleMessage(m);
        }

        /// <summary>
        /// Handle outgoing message and return a message synchronously from the session.
        /// </summary>
        /// <param name="m">Message to be routed.</param>
        /// <returns>Response message.</returns>
        public Message HandleMessageSynchronous(Message m)
        {
            // Handle cases where we need to intercept external observers.
            // eg. Portfolio/Performance requests from different controls.
            if (m.Subject == TMessageSubject.ExternalObserver && m.Action == TMessageAction.Create)
            {
                m_ExternalObserverList.Add(m);
            }
            // Blocks until the session returns a reply message. The reply's type depends on the
            // request.
            return m_Session.HandleSynchronousMessage(m);
        }

        /// <summary>
        /// Handle an incoming message callback. Callback ID must be present as part of the
        /// message.
        /// </summary>
        /// <param name="m">Message of interest.</param>
        public void HandleCallback(Message m)
        {
            // If the message contains a CallbackID, handle it.
            int callbackID = -1;
            if (m.HasData(TMessageData.CallbackID))
            {
                callbackID = (int)(m.GetData(TMessageData.CallbackID));
            }

            HandleCallback(callbackID,
                m.Subject,
                m.Action,
                m);
        }

        /// <summary>
        /// Handle an action callback. Will provide data back to the control to perform an action..
        /// </summary>
        /// <param name="id">Callback ID.</param>
        /// <param name="subject">Message subject of interest.</param>
        /// <param name="action">Message action.</param>
        /// <param name="m">Message of interest.</param>
        public bool HandleCallback(int id, TMessageSubject subject, TMessageAction action, Message m)
        {
            bool hasHandled = false;
            if (m_CallbackDictionary.ContainsKey(new CallbackKeyStruct(id, subject, action)))
            {
                // The list is enumerated live. A callback that registers another control under
                // this same key during the loop makes the enumerator throw
                // InvalidOperationException.
                foreach (var callbackElement in m_CallbackDictionary[new CallbackKeyStruct(id, subject, action)])
                {
                    Delegate callbackDelegate = callbackElement.m_Callback;
                    callbackDelegate.DynamicInvoke(callbackElement.m_Control, m);
                }
                // True whenever the key was present, even when it had no callbacks.
                hasHandled = true;
            }
            return hasHandled;
        }

        /// <summary>
        /// Will perform the common initial population tasks for a single GUI element. Could include
        /// any tasks that would be performed regardless of screen or element.
        /// </summary>
        /// <param name="id">CallbackID of the GUI element to populate.</param>
        /// <param name="subject">The message subject to use for initialization requests.</param>
        /// <param name="action">The message action to use for initialization requests.</param>
        /// <param name="externalObject">The external observer the view should register to.</param>
        /// <param name="actionCallbackFunction">The action callback function to register.</param>
        /// <param name="remoteObjectChangeFunction">The remote object callback function to register.</param>
        protected bool PopulateCommonObserverDictionary(TGUIElementID id,
                                                 TMessageSubject subject,
                                                 TMessageAction action,
                                                 TExternalObserverObject externalObject,
                                                 Delegate actionCallbackFunction,
                                                 Delegate remoteObjectChangeFunction,
                                                 Boolean isAbleToSend = true)
        {
            // The initiate-action entry and the observer entry are both populated for the same
            // element. The action entry comes first.
            bool actionAdded = m_CommonViewController.PopulateInitiateActionDictionary(id, subject, action, actionCallbackFunction, isAbleToSend);
            return m_CommonViewController.PopulateObserverDictionary(id, externalObject, remoteObjectChangeFunction, isAbleToSend) && actionAdded;
        }

        /// <summary>
        /// Will perform the common initial population tasks for a single GUI element representing a scenario variable. 
        /// Could include any tasks that would be performed regardless of screen or element.
        /// </summary>
        /// <param name="id">CallbackID of the GUI element to populate.</param>
        /// <param name="parameterID">The TScenarioParameterID for this scenario variable to pass to common view controller.</param>
        /// <param name="actionCallbackFunction">The action callback function to register.</param>
        /// <param name="remoteObjectChangeFunction">The remote object callback function to register.</param>
        protected void PopulateCommonScenarioDictionary(TGUIElementID id,
                                                 TScenarioParameterID parameterID,
                                                 Delegate actionCallbackFunction,
                                                 Delegate remoteObjectChangeFunction)
        {
            // Scenario elements always use ScenarioVariable with Get as the initiate
            // message. Only the parameter ID varies.
            m_CommonViewController.PopulateScenarioDictionary(id, 
                                                              TMessageSubject.ScenarioVariable, 
                                                              TMessageAction.Get, 
                                                              parameterID, 
                                                              actionCallbackFunction, 
                                                              remoteObjectChangeFunction);
        }

        /// <summary>
        /// Performs live actions. Calls to the core with Initiate message if registered to monitor
        /// specified element.
        /// </summary>
        /// <param name="callbackID">Callback ID to initiate.</param>
        protected void InitiateGUIElementAction(TGUIElementID callbackID)
        {
            // The element must have been registered, or the indexer throws KeyNotFoundException.
            m_CommonViewController.InitiateGUIElementAction(callbackID, m_GUIElementControlDictionary[callbackID]);
        }

        /// <summary>
        /// Performs live actions. Calls to the core with Initiate message if registered to monitor
        /// specified element with a scenario variable message.
        /// </summary>
        /// <param name="callbackID">Callback ID to initiate.</param>
        protected void InitiateScenarioVariableGUIElementAction(TGUIElementID callbackID)
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(callbackID, m_GUIElementControlDictionary[callbackID]);
        }

        /// <summary>
        /// Asks the core to report changes to one portfolio's attributes. The callback ID is boxed
        /// as an int, not as the enum, because message data is keyed and read back as int;
        /// HandleCallback casts it back to int.
        /// </summary>
        protected void RegisterToMonitorExternalPortfolioAttributes(int portfolioID, TGUIElementID callbackID)
        {
            Message m = new Message();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.ExternalObserverObject, TExternalObserverObject.PortfolioAttributes);
            m.AddData(TMessageData.PortfolioID, portfolioID);
            m.AddData(TMessageData.CallbackID, (int)callbackID);
            HandleMessage(m);
        }

        /// <summary>
        /// Observes a portfolio by wrapping a PortfolioSubject Get request inside the observer
        /// message. The core can then re-run that request, identified by the callback ID, on
        /// changes.
        /// </summary>
        protected void RegisterToPortfolio(int portfolioID, TGUIElementID callbackID)
        {
            Message msg = new Message();
            msg.Subject = TMessageSubject.ExternalObserver;
            msg.Action = TMessageAction.Create;

            Message portfolioMessage = new Message();
            portfolioMessage.Subject = TMessageSubject.PortfolioSubject;
            portfolioMessage.Action = TMessageAction.Get;
            portfolioMessage.AddData(TMessageData.PortfolioID, portfolioID);
            msg.AddData(TMessageData.IBaseMessage, portfolioMessage);
            msg.AddData(TMessageData.CallbackID, (int)callbackID);
            HandleMessage(msg);
        }
        /// <summary>
        /// Convenient function to register with the core to receive callbacks on an external observer object.
        /// </summary>
        /// <param name="externalObserver">TExternalObserverObject type for which you wish to be informed of changes.</param>
        /// <param name="assetID">The asset to observe. The id should be one known to the receiving object.</param>
        protected void RegisterToMonitorExternalAssetObserver(string assetID, TGUIElementID id, TExternalObserverObject externalObserver)
        {
            Message m = new Message();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.ExternalObserverObject, externalObserver);
            m.AddData(TMessageData.AssetID, assetID);
            m.CallbackID = id;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenient function to request external observers register to be called back on an asset.
        /// </summary>
        /// <param name="portfolioID">What portfolio this asset is monitored on? 0 portfolio ID is root level.</param>
        /// <param name="assetID">Asset ID to get the timeseries data of.</param>
        /// <param name="callbackID">The control asking to be called back.</param>
        protected void GetPortfolioAssetWeight(int portfolioID, string assetID, TGUIElementID callbackID)
        {
            PortfolioAssetMessage m = new PortfolioAssetMessage();
            m.Action = TMessageAction.Get;
            m.CallbackID = callbackID;
            m.PortfolioID = portfolioID;
            m.AddData(TMessageData.PortfolioAssetID, assetID);
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting external observers.
        /// </summary>
        /// <param name="callbackID">Callback ID to register control with to respond to callback.</param>
        /// <param name="obj">TExternalObserverObject for which we want to monitor (eg. RiskModel, PerformanceModel).</param>
        protected void SetExternalObserver(int callbackID, TExternalObserverObject obj)
        {
            Message m = new Message();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.CallbackID, callbackID);
            m.AddData(TMessageData.ExternalObserverObject, obj);
            HandleMessage(m);
        }

        /// <summary>
        /// Remove an external observer.
        /// </summary>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="obj">External object instance.</param>
        protected void RemoveExternalObserver(int callbackID, TExternalObserverObject obj)
        {
            Message m = new Message();
            m.Action = TMessageAction.Remove;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.CallbackID, callbackID);
            m.AddData(TMessageData.ExternalObserverObject, obj);
            HandleMessage(m);
        }

        /// <summary>
        /// Remove an external observer.
        /// </summary>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="obj">External object instance.</param>
        protected void RemoveExternalPortfolioAttributeObserver(int callbackID, TExternalObserverObject obj, int portfolioID)
        {
            Message m = new Message();
            m.Action = TMessageAction.Remove;
            m.Subject = TMessageSubject.ExternalObserver;
            m.AddData(TMessageData.CallbackID, callbackID);
            m.AddData(TMessageData.ExternalObserverObject, obj);
            m.AddData(TMessageData.PortfolioID, portfolioID);
            HandleMessage(m);
        }

        /// <summary>
        /// Register a control to receive a callback when a message with
        /// the specified subject and action is created.
        /// </summary>
        /// <param name="id">Callback ID.</param>
        /// <param name="subject">Message subject of interest.</param>
        /// <param name="action">Message action of interest.</param>
        /// <param name="control">Control to interact with callback.</param>
        /// <param name="callback">Delegate to receive message catch.</param>
        protected void RegisterComponent(TGUIElementID id, TMessageSubject subject, TMessageAction action, object control, Delegate callback)
        {
            RegisterComponent((int)id, subject, action, control, callback);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="value">Value to set to.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, bool value, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {3}, {{{4}}})", this, parameterID, callbackID, value, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.BoolValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="value">Value to set to.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        protected void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, DateTime value, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}})", this, parameterID, callbackID, value, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.DateValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="value">Value to set to.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        protected void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, Nullable<double> value, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}})", this, parameterID, callbackID, value, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.DoubleValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="enumType">The type of the enum this value corresponds to.</param>
        /// <param name="enumIntValue">The int value of the enumType member to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, Type enumType, int enumIntValue, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {4}, {{{5}}})", this, parameterID, callbackID, enumType, enumIntValue, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.EnumType = enumType;
            m.EnumIntValue = enumIntValue;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="value">Int value to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, int value, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {3}, {{{4}}})", this, parameterID, callbackID, value, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.IntValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="value">Int value to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, int value, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {2}, {{{3}}})", this, parameterID, value, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.IntValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="value">String value to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, string value, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, \"{3}\", {{{4}}})", this, parameterID, callbackID, value, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.StringValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="collection">Int collection to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, CollectionData<LongKey, IntData> collection, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}})", this, parameterID, callbackID, collection, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.IntCollection = collection;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="collection">Collection to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, CollectionData<LongKey, StringData> collection, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}})", this, parameterID, callbackID, collection, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.StringCollection = collection;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="collection">Collection to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, CollectionData<StringKey, StringData> collection, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}})", this, parameterID, callbackID, collection, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.AddData(TMessageData.Data, collection);
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a scenario variable.
        /// </summary>
        /// <param name="parameterID">TScenarioParameterID for which the variable should be government.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="collection">Collection to set.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void SetScenarioVariable(TScenarioParameterID parameterID, TGUIElementID callbackID, CollectionData<LongKey, BoolData> collection, TScenarioID scenarioID = TScenarioID.Default)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetScenarioVariable(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}})", this, parameterID, callbackID, collection, scenarioID);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            m.ScenarioID = scenarioID;
            m.AddData(TMessageData.Data, collection);
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for getting a scenario variable.
        /// </summary>
        /// <param name="callbackID">Callback ID for control to receive callback.</param>
        /// <param name="parameterID">Parameter ID to get.</param>
        public void GetScenarioVariable(TGUIElementID callbackID, TScenarioParameterID parameterID)
        {
            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Get;
            m.CallbackID = callbackID;
            m.ParameterID = parameterID;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for getting a scenario variable synchonously.
        /// </summary>
        /// <param name="parameterID">Parameter ID to get.</param>
        public Message GetScenarioVariableSynchronous(TScenarioParameterID parameterID)
        {
            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Get;
            m.ParameterID = parameterID;
            return HandleMessageSynchronous(m);
        }

        /// <summary>
        /// Convenience function to synchronously fetch the current Return and RiskProvier's data frequency
        /// </summary>
        /// <returns>Message that was returned from the core with the data frequency response.</returns>
        public TFrequency GetDataFrequencySynchronously()
        {
            TFrequency dataFrequncy = TFrequency.Monthly;
            
            var message = new ScenarioVariableMessage
            {
                Action = TMessageAction.Get,
                ParameterID = TScenarioParameterID.ReturnAndRiskProviderFrequency
            };
            // The `as` cast yields null if the reply is not a ScenarioVariableMessage.
            ScenarioVariableMessage m = m_Session.HandleSynchronousMessage(message) as ScenarioVariableMessage;

            if (m.Code == TMessageResponseCode.Success)
            {
                // The enum travels as an int and is cast back to TFrequency here.
                dataFrequncy = (TFrequency)m.EnumIntValue;
            }

            return dataFrequncy;
        }

        /// <summary>
        /// Returns a list of frequences that should be included in a comboBox as union of Data frequency and RiskReturn Frequency
        /// </summary>
        /// <param name="activeFrequency">The active data frequency</param>
        /// <returns>A List containing all the relevant frequences</returns>
        public List<TFrequency> InitializeFrequencyListforActiveFrequency(TFrequency activeFrequency)
        {
            List<TFrequency> frequencyList = new List<TFrequency>();
            switch (activeFrequency)
            {
                case TFrequency.Daily:
                    frequencyList.AddRange(
                            new List<TFrequency>() { TFrequency.Daily,
                                                     TFrequency.Monthly,
                                                     TFrequency.Quarterly,
                                                     TFrequency.Yearly}
                        );
                    break;
                case TFrequency.Weekly:
                case TFrequency.Monthly:
                    frequencyList.AddRange(
                            new List<TFrequency>() { TFrequency.Monthly,
                                                 TFrequency.Quarterly,
                                                 TFrequency.Yearly}
                        );
                    break;
                case TFrequency.Quarterly:
                    frequencyList.AddRange(
                            new List<TFrequency>() { TFrequency.Quarterly,
                                                 TFrequency.Yearly}
                        );
                    break;
                case TFrequency.Yearly:
                    frequencyList.AddRange(
                            new List<TFrequency>() { TFrequency.Yearly}
                        );
                    break;
            }

            return frequencyList;
        }


        /// <summary>
        /// Convenience function for setting a portfolio attribute.
        /// </summary>
        /// <param name="attributeType">Portfolio attribute.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="portfolioID">Portfolio ID.</param>
        /// <param name="value">Value to set.</param>
        protected void SetPortfolioAttribute(TPortfolioAttributeType attributeType, TGUIElementID callbackID, int portfolioID, double value)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioAttribute(this = {{{0}}}, {{{1}}}, {{{2}}}, {3}, {4})", this, attributeType, callbackID, portfolioID, value);
            PortfolioAttributeMessage m = new PortfolioAttributeMessage();
            m.Action = TMessageAction.Set;
            m.PortfolioID = portfolioID;
            m.AttributeType = attributeType;
            m.CallbackID = callbackID;
            m.DoubleValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for setting a portfolio attribute.
        /// </summary>
        /// <param name="attributeType">Portfolio attribute.</param>
        /// <param name="callbackID">Callback ID.</param>
        /// <param name="value">Value to set.</param>
        protected void SetPortfolioAttribute(TPortfolioAttributeType attributeType, TGUIElementID callbackID, int portfolioID, string value)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioAttribute(this = {{{0}}}, {{{1}}}, {{{2}}}, {3}, \"{4}\")", this, attributeType, callbackID, portfolioID, value);
            PortfolioAttributeMessage m = new PortfolioAttributeMessage();
            m.Action = TMessageAction.Set;
            m.PortfolioID = portfolioID;
            m.AttributeType = attributeType;
            m.CallbackID = callbackID;
            m.StringValue = value;
            HandleMessage(m);
        }

        protected void SetPortfolioAttribute(TPortfolioAttributeType attributeType, int portfolioID, string value)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioAttribute(this = {{{0}}}, {{{1}}}, {2}, \"{3}\")", this, attributeType, portfolioID, value);
            PortfolioAttributeMessage m = new PortfolioAttributeMessage();
            m.Action = TMessageAction.Set;
            m.PortfolioID = portfolioID;
            m.AttributeType = attributeType;
            m.StringValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for getting a portfolio attribute.
        /// </summary>
        /// <param name="attributeType">Portfolio attribute.</param>
        /// <param name="callbackID">Callback ID for control to receive callback.</param>
        /// <param name="portfolioID">Portfolio ID.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void GetPortfolioAttribute(TPortfolioAttributeType attributeType, TGUIElementID callbackID, int portfolioID, TScenarioID scenarioID = TScenarioID.Default)
        {
            PortfolioAttributeMessage m = new PortfolioAttributeMessage();
            m.Action = TMessageAction.Get;
            m.AttributeType = attributeType;
            m.PortfolioID = portfolioID;
            m.CallbackID = callbackID;
            m.ScenarioID = scenarioID;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function for getting a portfolio attribute.
        /// </summary>
        /// <param name="attributeType">Portfolio attribute.</param>
        /// <param name="callbackID">Callback ID for control to receive callback.</param>
        /// <param name="portfolioID">Portfolio ID.</param>
        /// <param name="scenarioID">Scenario ID.</param>
        public void GetPortfolioAttributeWithLegend(TPortfolioAttributeType attributeType,
                                                    TPortfolioAttributeType legendAttributeType,
                                                    TGUIElementID callbackID, 
                                                    int portfolioID, 
                                                    TScenarioID scenarioID = TScenarioID.Default)
        {
            BundledMessage m = new BundledMessage();
            m.Subject = TMessageSubject.BundledMessages;
            m.Action = TMessageAction.Get;
            m.CallbackID = callbackID;
            // The array has 1 row and 2 columns. Column 0 requests the plotted attribute and
            // column 1 its legend, so a handler reading the bundled reply relies on that order.
            // Both requests share one callback ID, set on the bundle.
            m.MessageArray = new Message[1, 2];
            m.MessageArray[0, 0] = new PortfolioAttributeMessage
                {
                    Action = TMessageAction.Get,
                    AttributeType = attributeType,
                    PortfolioID = portfolioID,
                    ScenarioID = scenarioID
                };
            m.MessageArray[0, 1] = new PortfolioAttributeMessage
            {
                Action = TMessageAction.Get,
                AttributeType = legendAttributeType,
                PortfolioID = portfolioID,
                ScenarioID = scenarioID
            };
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to create an asset in the core model.
        /// </summary>
        /// <param name="timeSeriesID">Time series id to create the asset on.</param>
        /// <param name="source">Source to create on.</param>
        public void CreateAsset(string timeSeriesID, string source)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreateAsset(this = {{{0}}}, \"{1}\", \"{2}\")", this, timeSeriesID, source);

            Message m = new Message();
            m.Subject = TMessageSubject.CreateAssetFromTimeSeries;
            // Load on CreateAssetFromTimeSeries creates the asset from the time series. Enum.Parse
            // throws ArgumentException if source is not a TTimeSeriesSource name; the match is
            // case-sensitive.
            m.Action = TMessageAction.Load;
            m.AddData(TMessageData.TSourceIDList, timeSeriesID);
            m.AddData(TMessageData.TSourcesList, Enum.Parse(typeof(TTimeSeriesSource), source));
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to create an asset in the core model.
        /// </summary>
        /// <param name="timeSeriesID">Time series id to create the asset on.</param>
        /// <param name="source">Source to create on.</param>
        /// <param name="displayOrder">What order to display in.</param>
        public void CreateAsset(string timeSeriesID, string source, int displayOrder)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreateAsset(this = {{{0}}}, \"{1}\", \"{2}\", {3})", this, timeSeriesID, source, displayOrder);

            Message m = new Message();
            m.Subject = TMessageSubject.CreateAssetFromTimeSeries;
            m.Action = TMessageAction.Load;
            m.AddData(TMessageData.TSourceIDList, timeSeriesID);
            m.AddData(TMessageData.TSourcesList, Enum.Parse(typeof(TTimeSeriesSource), source));
            // Order carries the display position of the new asset.
            m.AddData(TMessageData.SelectedAssetOrder, displayOrder);
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to create an asset in the core model.Performs synchronously.
        /// </summary>
        /// <param name="timeSeriesID">Time series id to create the asset on.</param>
        /// <param name="source">Source to create on.</param>
        /// <param name="displayOrder">What order to display in.</param>
        public Message CreateAssetSynchronous(string timeSeriesID, string source, int displayOrder)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreateAssetSynchronous(this = {{{0}}}, \"{1}\", \"{2}\", {3})", this, timeSeriesID, source, displayOrder);

            Message m = new Message();
            m.Subject = TMessageSubject.CreateAssetFromTimeSeries;
            m.Action = TMessageAction.Load;
            m.AddData(TMessageData.TSourceIDList, timeSeriesID);
            m.AddData(TMessageData.TSourcesList, Enum.Parse(typeof(TTimeSeriesSource), source));
            m.AddData(TMessageData.SelectedAssetOrder, displayOrder);
            // Unlike the other CreateAsset overloads, this waits for the core's reply, so the
            // caller can check whether the asset was created.
            return HandleMessageSynchronous(m);
        }

        /// <summary>
        /// Convenience function to reorder assets on the time series level given an array of asset IDs that
        /// the core will use to determine an order.
        /// </summary>
        /// <param name="assetNames"></param>
        protected void ReorderAssets(string[] assetNames)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.ReorderAssets(this = {{{0}}}, {{{1}}})", this, assetNames);

            Message m = new Message();
            m.Action = TMessageAction.Set;
            m.Subject = TMessageSubject.AssetsOrderSubject;
            m.AddData(TMessageData.AssetID, assetNames);
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to get the asset ids.
        /// </summary>
        /// <param name="id">Callback ID to get assets with.</param>
        public virtual void GetAssets(TGUIElementID id)
        {
            AssetsMessage m = new AssetsMessage();
            m.Action = TMessageAction.Get;
            m.CallbackID = id;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to get the an asset attribute.
        /// </summary>
        /// <param name="assetID">Asset ID to get the attribute of.</param>
        /// <param name="attribType">Attribute type.</param>
        /// <param name="callbackID">Callback ID of the component to call back.</param>
        protected virtual void GetAssetAttribute(string assetID, TAssetAttributeType attribType, TGUIElementID callbackID)
        {
            AssetAttributeMessage m = new AssetAttributeMessage();
            m.Action = TMessageAction.Get;
            m.AssetName = assetID;
            m.AttributeType = attribType;
            m.CallbackID = callbackID;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to get the asset risk estimate.
        /// </summary>
        /// <param name="assetID">Asset ID.</param>
        /// <param name="riskType">Risk estimate type.</param>
        /// <param name="id">Callback ID.</param>
        protected void GetRiskEstimate(string assetID, TAssetRiskEstimates riskType, TGUIElementID id)
        {
            RiskEstimateMessage m = new RiskEstimateMessage();
            m.Action = TMessageAction.Get;
            m.AssetName = assetID;
            m.RiskType = riskType;
            m.CallbackID = id;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to get the asset return estimate.
        /// </summary>
        /// <param name="assetID">Asset ID.</param>
        /// <param name="returnType">Return estimate type.</param>
        /// <param name="id">Callback ID.</param>
        protected void GetReturnEstimate(string assetID, TAssetReturnEstimates returnType, TGUIElementID id)
        {
            ReturnEstimateMessage m = new ReturnEstimateMessage();
            m.Action = TMessageAction.Get;
            m.ReturnType = returnType;
            m.AssetName = assetID;
            m.CallbackID = id;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to set an asset attribute.
        /// </summary>
        /// <param name="attributeType">The asset attribute of interest.</param>
        /// <param name="callbackID">Callback ID of the control that receives callback.</param>
        /// <param name="assetID">Asset ID for which to set attribute.</param>
        /// <param name="value">Value to set the attribute with (0 or 1 for bools).</param>
        public void SetAssetAttribute(TAssetAttributeType attributeType, TGUIElementID callbackID, string assetID, double value)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetAssetAttribute(this = {{{0}}}, {{{1}}}, {{{2}}}, \"{3}\", {4})", this, attributeType, callbackID, assetID, value);
            AssetAttributeMessage m = new AssetAttributeMessage();
            m.Action = TMessageAction.Set;
            m.AssetName = assetID;
            m.AttributeType = attributeType;
            m.CallbackID = callbackID;
            m.DoubleValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to set an asset attribute.
        /// </summary>
        /// <param name="attributeType">The asset attribute of interest.</param>
        /// <param name="callbackID">Callback ID of the control that receives callback.</param>
        /// <param name="assetID">Asset ID for which to set attribute.</param>
        /// <param name="value">String value to set the attribute with.</param>
        public void SetAssetAttribute(TAssetAttributeType attributeType, TGUIElementID callbackID, string assetID, string value)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetAssetAttribute(this = {{{0}}}, {{{1}}}, {{{2}}}, \"{3}\", \"{4}\")", this, attributeType, callbackID, assetID, value);
            AssetAttributeMessage m = new AssetAttributeMessage();
            m.Action = TMessageAction.Set;
            m.AssetName = assetID;
            m.AttributeType = attributeType;
            m.CallbackID = callbackID;
            m.StringValue = value;
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to set the type of an asset.
        /// </summary>
        /// <param name="assetID">Asset ID</param>
        /// <param name="assetType">Name of the TAssetType value to set.</param>
        public void SetAssetType(string assetID, string assetType)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetAssetType(this = {{{0}}}, \"{1}\", \"{2}\")", this, assetID, assetType);

            AssetAttributeMessage m = new AssetAttributeMessage();
            m.Action = TMessageAction.Set;
            m.AssetName = assetID;
            m.AttributeType = TAssetAttributeType.AssetType;
            m.EnumIntValue = (int)Enum.Parse(typeof(TAssetType), assetType);
            m.EnumType = typeof(TAssetType);
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to set a risk view.
        /// </summary>
        /// <param name="viewsType">TAssetRiskEstimates type desired view.</param>
        /// <param name="value">Value.</param>
        public void SetRiskViews(string assetID, double value, TAssetRiskEstimates viewsType)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetRiskViews(this = {{{0}}}, \"{1}\", {2}, {{{3}}})", this, assetID, value, viewsType);
            RiskEstimateMessage m = new RiskEstimateMessage();
            m.Action = TMessageAction.Absolute;
            m.RiskType = viewsType;
            m.AddData(TMessageData.AssetID, assetID);
            m.AddData(TMessageData.IBaseMessage, new DoubleData(value));
            HandleMessage(m);
        }

        /// <summary>
        /// Convenience function to set a return view.
        /// </summary>
        /// <param name="viewsType">TAssetReturnEstimates type of view desired.</param>
        /// <param name="value">Value.</param>
        public void SetReturnViews(string assetID, double value, TAssetReturnEstimates viewsType)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetReturnViews(this = {{{0}}}, \"{1}\", {2}, {{{3}}})", this, assetID, value, viewsType);
            ReturnEstimateMessage m = new ReturnEstimateMessage();
            m.Action = TMessageAction.Absolute;
            m.ReturnType = viewsType;
            m.AddData(TMessageData.AssetID, assetID);
            m.AddData(TMessageData.IBaseMessage, value);
            HandleMessage(m);
        }

        /// <summary>
        /// Returns the last day of the month and year of the given date.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>

        public DateTime ValidateMonthlyDate(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        /// <summary>
        /// Helper for making the big string of time series have in messages.
        /// </summary>
        /// <param name="timeSeries">The time series to turn to string.</param>
        /// <returns>The big string.</returns>
        public string ConstructStringFromTimeSeriesKeyList(List<TimeSeries.Key> timeSeries)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < timeSeries.Count && i < 5; i++) // Only allow maximum of 5 to be printed.
            {
                sb.AppendFormat("{0} ({1})\n", timeSeries[i].m_TimeSeriesModelID, timeSeries[i].m_Source);
            }
            if (timeSeries.Count > 5)
            {
                sb.AppendFormat("and {0} others...\n", timeSeries.Count - 5); // Return the number beyond the 5.
            }

            return sb.ToString();
        }

        /// <summary>
        /// Without an argument, the reply is routed to the model assets page.
        /// </summary>
        public void GetPortfolios(TGUIElementID callbackID = TGUIElementID.ModelAssetsPage)
        {
            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Get;
            m.CallbackID = callbackID;
            HandleMessage(m);
        }

        /// <summary>
        /// The model's Copy of the portfolio (its weights under a new portfolio). A non-null new
        /// name travels under the PORTFOLIO_NAME key the Copy reads. Null leaves the naming to the
        /// core.
        /// </summary>
        public virtual void DuplicatePortfolio(TGUIElementID callbackID, int portfolioID, string newName = null)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.DuplicatePortfolio(this = {{{0}}}, {{{1}}}, {2}, \"{3}\")", this, callbackID, portfolioID, newName);

            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Copy;
            m.PortfolioID = portfolioID;
            m.CallbackID = callbackID;
            if (newName != null)
            {
                m.AddData(TMessageData.PORTFOLIO_NAME, newName);
            }
            HandleMessage(m);
        }

        public virtual void DuplicatePortfolio(int portfolioID, string newName = null)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.DuplicatePortfolio(this = {{{0}}}, {1}, \"{2}\")", this, portfolioID, newName);

            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Copy;
            m.PortfolioID = portfolioID;
            if (newName != null)
            {
                m.AddData(TMessageData.PORTFOLIO_NAME, newName);
            }
            HandleMessage(m);
        }
        public void CreatePortfolio(string displayName = null)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreatePortfolio(this = {{{0}}}, \"{1}\")", this, displayName);

            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Create;
            if (displayName != null)
            {
                m.AddData(TMessageData.PORTFOLIO_NAME, displayName);
            }
            HandleMessage(m);
        }

        /// <summary>
        /// The display name, if given, travels under the PORTFOLIO_NAME key.
        /// </summary>
        public void CreatePortfolio(TGUIElementID callbackID, string displayName = null)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreatePortfolio(this = {{{0}}}, {{{1}}}, \"{2}\")", this, callbackID, displayName);

            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Create;
            m.CallbackID = callbackID;
            if (displayName != null)
            {
                m.AddData(TMessageData.PORTFOLIO_NAME, displayName);
            }
            HandleMessage(m);
        }

        public void DeletePortfolio(int portfolioID)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.DeletePortfolio(this = {{{0}}}, {1})", this, portfolioID);

            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Clear;
            m.PortfolioID = portfolioID;
            HandleMessage(m);
        }

        public void DeletePortfolio(int portfolioID, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.DeletePortfolio(this = {{{0}}}, {1}, {{{2}}})", this, portfolioID, callbackID);

            PortfoliosMessage m = new PortfoliosMessage();
            m.Action = TMessageAction.Clear;
            m.PortfolioID = portfolioID;
            m.CallbackID = callbackID;
            HandleMessage(m);
        }

        public void SetPortfolioName(int portfolioID, string newName)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioName(this = {{{0}}}, {1}, \"{2}\")", this, portfolioID, newName);
            PortfolioAttributeMessage m = new PortfolioAttributeMessage();
            m.Action = TMessageAction.MODIFY;
            m.PortfolioID = portfolioID;
            m.AddData(TMessageData.AssetAttribute, TPortfolioAttributeType.DisplayName);
            m.AddData(TMessageData.PortfolioAttributeValue, new StringData(newName));
            HandleMessage(m);
        }

        protected string GetPortfolioDisplayName(int portfolioID, Datasets.PortfoliosDataSet.PortfoliosListDataTable dt)
        {
            string name = string.Empty;
            Datasets.PortfoliosDataSet.PortfoliosListRow row = dt.FindByPortfolioID(portfolioID);
            if (row != null)
            {
                name = row.PortfolioDisplayName;
            }

            return name;
        }

        /// <summary>
        /// Returns the message's IntValue, or null when it is unset. The data table argument is not
        /// consulted.
        /// </summary>
        protected Nullable<int> GetSelectedPortfolioIDFromMessageSafe(IScenarioVariableMessage m, Datasets.PortfoliosDataSet.PortfoliosListDataTable dt)
        {
            Nullable<int> val = default(Nullable<int>); 
            if (m.IntValue.HasValue) val = m.IntValue;
            return val; 
        }

        /// <summary>
        /// Maps the special role to its scenario parameter and to the combo box that receives the
        /// callback. None, or an unhandled value, sends nothing.
        /// </summary>
        public void SetPortfolioAsSpecialPortfolio(int portfolioID, TSpecialPortfolios specialPortfolio = TSpecialPortfolios.None)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioAsSpecialPortfolio(this = {{{0}}}, {1}, {{{2}}})", this, portfolioID, specialPortfolio);

            switch (specialPortfolio)
            {
                case TSpecialPortfolios.PerformConstraint:
                    SetScenarioVariable(TScenarioParameterID.SpecialMaxWeightConstraintsPortfolioID, TGUIElementID.MWConstraintsPortfolioComboBox, portfolioID);
                    break;
                case TSpecialPortfolios.PerformDataTable:
                    SetScenarioVariable(TScenarioParameterID.SpecialPerformanceStatisticsPortfolioID, TGUIElementID.PerfStatsPortfolioComboBox, portfolioID);
                    break;
                case TSpecialPortfolios.RiskReturn:
                    SetScenarioVariable(TScenarioParameterID.SpecialRiskReturnPortfolioID, TGUIElementID.RRPortfolioComboBox, portfolioID);
                    break;

            }
        }

        /// <summary>
        /// The scenario parameter is cleared by sending a null IntValue. For None or an unhandled
        /// role, a message with no parameter or callback ID set is still sent.
        /// </summary>
        public void ClearSpecialPortfolio(TSpecialPortfolios specialPortfolio = TSpecialPortfolios.None)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.ClearSpecialPortfolio(this = {{{0}}}, {{{1}}})", this, specialPortfolio);

            ScenarioVariableMessage m = new ScenarioVariableMessage();
            m.Action = TMessageAction.Set;
            switch (specialPortfolio)
            {
                case TSpecialPortfolios.PerformConstraint:
                    m.CallbackID = TGUIElementID.MWConstraintsPortfolioComboBox;
                    m.ParameterID = TScenarioParameterID.SpecialMaxWeightConstraintsPortfolioID;
                    break;
                case TSpecialPortfolios.PerformDataTable:
                    m.CallbackID = TGUIElementID.PerfStatsPortfolioComboBox;
                    m.ParameterID = TScenarioParameterID.SpecialPerformanceStatisticsPortfolioID;
                    break;
                case TSpecialPortfolios.RiskReturn:
                    m.CallbackID = TGUIElementID.RRPortfolioComboBox;
                    m.ParameterID = TScenarioParameterID.SpecialRiskReturnPortfolioID;
                    break;

            }
            m.IntValue = null;
            HandleMessage(m);
        }

        protected void SetPortfolioAssetWeight(string seriesName, int portfolioID, double weight)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioAssetWeight(this = {{{0}}}, \"{1}\", {2}, {3})", this, seriesName, portfolioID, weight);

            PortfolioAssetMessage m = new PortfolioAssetMessage();
            m.Action = TMessageAction.MODIFY;
            m.AddData(TMessageData.PortfolioAssetID, seriesName);
            m.PortfolioID = portfolioID;
            m.AddData(TMessageData.PortfolioAssetWeight, weight);
            HandleMessage(m);
        }

        /// <summary>
        /// SetValues replaces the weights in one message. The asset IDs and weights are parallel
        /// arrays, so index i of each must refer to the same asset.
        /// </summary>
        protected void SetPortfolioAssetWeights(int portfolioID, string[] assetIDs, double[] weights)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetPortfolioAssetWeights(this = {{{0}}}, {1}, {{{2}}}, {{{3}}})", this, portfolioID, assetIDs, weights);

            PortfolioAssetMessage m = new PortfolioAssetMessage();
            m.Action = TMessageAction.SetValues;
            m.PortfolioID = portfolioID;
            m.AddData(TMessageData.PortfolioAssetID, assetIDs);
            m.AddData(TMessageData.PortfolioAssetWeights, weights);
            HandleMessage(m);
        }

        protected void GetConstraints(TGUIElementID callbackID)
        {
            Message m = new Message();
            m.Subject = TMessageSubject.Constraint;
            m.Action = TMessageAction.Get;
            m.CallbackID = callbackID;

            HandleMessage(m);
        }

        protected void GetMinMaxConstraints(TGUIElementID callbackID)
        {
            Message m = new Message();
            m.Action = TMessageAction.Get;
            m.Subject = TMessageSubject.MinMaxConstraint;
            m.CallbackID = callbackID;

            HandleMessage(m);
        }

        protected void SetMinMaxConstraint(TGUIElementID callbackID, string assetID, double lowerBound, double upperBound)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetMinMaxConstraint(this = {{{0}}}, {{{1}}}, \"{2}\", {3}, {4})", this, callbackID, assetID, lowerBound, upperBound);
            MinMaxConstraintsMessage m = new MinMaxConstraintsMessage();
            m.Subject = TMessageSubject.MinMaxConstraint;
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.AssetID = assetID;
            m.Min = lowerBound;
            m.Max = upperBound;
            HandleMessage(m);
        }

        /// <summary>
        /// Only Min is set. Whatever the core does with the unset Max is outside this method.
        /// </summary>
        protected void SetMinConstraint(TGUIElementID callbackID, string assetID, double lowerBound)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetMinConstraint(this = {{{0}}}, {{{1}}}, \"{2}\", {3})", this, callbackID, assetID, lowerBound);
            MinMaxConstraintsMessage m = new MinMaxConstraintsMessage();
            m.Subject = TMessageSubject.MinMaxConstraint;
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.AssetID = assetID;
            m.Min = lowerBound;
            HandleMessage(m);
        }

        protected void SetMaxConstraint(TGUIElementID callbackID, string assetID, double upperBound)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.SetMaxConstraint(this = {{{0}}}, {{{1}}}, \"{2}\", {3})", this, callbackID, assetID, upperBound);
            MinMaxConstraintsMessage m = new MinMaxConstraintsMessage();
            m.Subject = TMessageSubject.MinMaxConstraint;
            m.Action = TMessageAction.Set;
            m.CallbackID = callbackID;
            m.AssetID = assetID;
            m.Max = upperBound;
            HandleMessage(m);
        }


        /// <summary>
        /// Creates a constraint to be sent to the Performance object in core model.
        /// </summary>
        /// <param name="constraintType">The constraint type eg. Performance, Risk.</param>
        /// <param name="actsOn">What is does this constraint act on (next level down eg. asset)</param>
        /// <param name="constraintOperator">The constraint operator  <, >, <=, >=.</param>
        /// <param name="actsOnTwo">A second object to act on. eg For > <  actually second operator.</param>
        /// <param name="value">Double value representing the constraint.</param>
        /// <param name="type">Category of the constraint value - actual or relative.</param>
        public void CreateConstraint(TConstraintType constraintType,
                                    object actsOn,
                                    TConstraintOperator constraintOperator,
                                    object actsOnTwo,
                                    double value,
                                    TConstraintValueType valueType)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreateConstraint(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, {{{4}}}, {5}, {{{6}}})", this, constraintType, actsOn, constraintOperator, actsOnTwo, value, valueType);
            ConstraintsMessage m = new ConstraintsMessage();
            m.Action = TMessageAction.Create;
            m.Subject = TMessageSubject.Constraint;
            m.ConstraintType = constraintType;
            m.Operator = constraintOperator;
            m.ValueType = valueType;
            m.Value = value;
            if (actsOn != null) m.ActsOn = actsOn;
            if (actsOnTwo != null) m.ActsOnTwo = actsOnTwo;
            HandleMessage(m);
        }

        /// <summary>
        /// The strong-group flag travels under the Order key. The asset, weight and selection
        /// arrays are parallel and must be the same length.
        /// </summary>
        public void CreateGroupDefinition(List<string> assetIDs, List<double> weights, List<bool> selected, string displayName, bool strongGroup = true)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CreateGroupDefinition(this = {{{0}}}, {{{1}}}, {{{2}}}, {{{3}}}, \"{4}\", {5})", this, assetIDs, weights, selected, displayName, strongGroup);

            Message m = new Message();
            m.Action = TMessageAction.Load;
            m.Subject = TMessageSubject.GroupDefinition;
            m.AddData(TMessageData.Order, strongGroup);
            m.AddData(TMessageData.AssetID, assetIDs.ToArray());
            m.AddData(TMessageData.Weights, weights.ToArray());
            m.AddData(TMessageData.Selected, selected.ToArray());
            m.AddData(TMessageData.DisplayName, displayName);
            HandleMessage(m);
        }

        /// <summary>
        /// Setup the table to store asset allocation and constraint information in.
        /// Table is populated initially with information we wish to display.
        /// </summary>
        /// <param name="dt">DataTable to initialize.</param>
        /// <param name="m">IPortfoliosMessage to read asset ids from.</param>
        protected void InitializePortfoliosDataTable(DataTable dt, IPortfoliosMessage m, Type portfolioColumnType, bool doPopulateWeights = true, bool isNumeric = true, bool includeOptimizedPortfolios = false)
        {
            // Clear removes the rows but keeps the columns. Existing portfolio columns therefore
            // survive and only get their caption refreshed.
            dt.Clear();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                if (m.EfficientFrontier[i] != TPortfolioType.EfficientFrontier || includeOptimizedPortfolios)
                {
                    if (!dt.Columns.Contains(m.PortfolioIDs[i].ToString()))
                    {
                        DataColumn col = null;
                        if (isNumeric)
                        {
                            // With isNumeric false, the column is string-typed and the weight
                            // written later is converted to its text form.
                            col = new DataColumn(m.PortfolioIDs[i].ToString(), portfolioColumnType);
                        }
                        else
                        {
                            col = new DataColumn(m.PortfolioIDs[i].ToString(), typeof(string));
                        }

                        col.Caption = m.PortfolioNames[i];
                        dt.Columns.Add(col);
                    }
                    else
                    {
                        dt.Columns[m.PortfolioIDs[i].ToString()].Caption = m.PortfolioNames[i];
                    }
                }
            }

            if (doPopulateWeights)
            {
                for (int i = 0; i < m.AssetIDs.Count; i++)
                {
                    DataRow row = dt.NewRow();
                    row.SetField<string>("SeriesName", m.AssetIDs[i]);
                    row.SetField<string>("DisplayName", m.AssetDisplayNames[i]);
                    row.SetField<string>("AssetType", (m.AssetTypes[i]).ToString());
                    // The order is the asset's index in the message, counted from 0.
                    row.SetField<int>("Order", i);

                    // Weights are indexed [portfolio][asset]. Portfolios that have no column in
                    // the table are skipped.
                    for (int j = 0; j < m.PortfolioIDs.Count; j++)
                    {
                        if (!dt.Columns.Contains(m.PortfolioIDs[j].ToString()))
                        {
                            continue;
                        }
                        // Both branches store the weight. A NaN weight is kept as NaN rather than
                        // left as DBNull.
                        if (!Double.IsNaN(m.Weights[j][i]))
                        {
                            row[m.PortfolioIDs[j].ToString()] = m.Weights[j][i];
                        }
                        else
                        {
                            row[m.PortfolioIDs[j].ToString()] = Double.NaN;
                        }
                    }
                    dt.Rows.Add(row);
                }
            }
        }

        protected void InitializePortfolioAssetWeightsDataTable(DataTable dt,
                                                                IPortfoliosMessage m,
                                                                string orderColumnName,
                                                                string seriesNameColumnName,
                                                                string displayNameColumnName,
                                                                bool includeOptimizedPortfolios = false)
        {
            // BeginLoadData suspends notifications and constraint checks until EndLoadData, so a
            // large rebuild does not refresh bound grids row by row.
            dt.BeginLoadData();
            dt.Clear();

            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                if (!dt.Columns.Contains(m.PortfolioIDs[i].ToString()))
                {
                    // This condition reduces to "not an efficient-frontier portfolio, or
                    // includeOptimizedPortfolios is true".
                    if ((m.EfficientFrontier[i] != TPortfolioType.EfficientFrontier && !includeOptimizedPortfolios) || includeOptimizedPortfolios)
                    {
                        dt.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(double));
                    }
                }
            }

            // The rows carry only order, series name and display name. The weights are filled
            // later by PopulatePortfolioAssetWeightsDataTable.
            for (int i = 0; i < m.AssetIDs.Count; i++)
            {
                DataRow row = dt.NewRow();
                row.SetField<int>(orderColumnName, i);
                row.SetField<string>(seriesNameColumnName, m.AssetIDs[i]);
                row.SetField<string>(displayNameColumnName, m.AssetDisplayNames[i]);
                dt.Rows.Add(row);
            }

            dt.EndLoadData();
        }

        protected void PopulatePortfolioAssetWeightsDataTable(DataTable dt,
                                                            IPortfoliosMessage m,
                                                            string orderColumnName,
                                                            string seriesNameColumnName,
                                                            string displayNameColumnName,
                                                            bool isNumeric = true)
        {
            // Efficient-frontier portfolios are always skipped here, even if
            // InitializePortfolioAssetWeightsDataTable created columns for them.
            for (int j = 0; j < m.PortfolioIDs.Count; j++)
            {
                if (m.EfficientFrontier[j] != TPortfolioType.EfficientFrontier)
                {
                    PopulatePortfolioAssetWeightsDataTable(j, dt, m, orderColumnName, seriesNameColumnName, displayNameColumnName, isNumeric);
                }
            }
        }

        /// <summary>
        /// Writes one portfolio's weights, assuming row i already belongs to asset i in the
        /// message's order. Rows past the end of the table are created and inserted at index i. The
        /// column for that portfolio must already exist, or SetField throws.
        /// </summary>
        protected void PopulatePortfolioAssetWeightsDataTable(int   portfolioIndex,
                                                            DataTable dt,
                                                            IPortfoliosMessage m,
                                                            string orderColumnName,
                                                            string seriesNameColumnName,
                                                            string displayNameColumnName,
                                                            bool isNumeric = true)
        {
            dt.BeginLoadData();

            for (int i = 0; i < m.AssetIDs.Count; i++)
            {
                DataRow row;

                if (i < dt.Rows.Count)
                {
                    // Existing rows get the weight as-is. NaN is stored as NaN, which matches what
                    // the new-row branch does.
                    dt.Rows[i].SetField<double>(m.PortfolioIDs[portfolioIndex].ToString(), m.Weights[portfolioIndex][i]);
                }
                else
                {
                    row = dt.NewRow();
                    row.SetField<int>(orderColumnName, i);
                    row.SetField<string>(seriesNameColumnName, m.AssetIDs[i]);
                    row.SetField<string>(displayNameColumnName, m.AssetDisplayNames[i]);

                    // only add non-NaN weights
                    if (!Double.IsNaN(m.Weights[portfolioIndex][i]))
                    {
                        row.SetField<double>(m.PortfolioIDs[portfolioIndex].ToString(), m.Weights[portfolioIndex][i]);
                    }
                    else
                    {
                        row.SetField<double>(m.PortfolioIDs[portfolioIndex].ToString(), Double.NaN);
                    }

                    dt.Rows.InsertAt(row, i);
                }
            }
            dt.EndLoadData();
        }

        protected void InitializePortfoliosListDataTable(Datasets.PortfoliosDataSet.PortfoliosListDataTable dt, IPortfoliosMessage m)
        {
            dt.BeginLoadData();

            dt.Clear();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                Datasets.PortfoliosDataSet.PortfoliosListRow row = dt.NewPortfoliosListRow();
                row.PortfolioID = m.PortfolioIDs[i];
                row.PortfolioDisplayName = m.PortfolioNames[i];
                row.PortfolioDisplayOrder = m.PortfolioDisplayOrders[i];
                // The table stores a bool, true only for efficient-frontier portfolios.
                row.EfficientFrontier = (m.EfficientFrontier[i] == TPortfolioType.EfficientFrontier);
                dt.Rows.Add(row);
            }

            dt.EndLoadData();
        }

        protected void InitializeSelectedAssetsListDataTable(Datasets.PortfoliosDataSet.SelectedAssetsListDataTable dt, IAssetsMessage m)
        {
            dt.BeginLoadData();

            dt.Clear();
            for (int i = 0; i < m.AssetNames.Count; i++)
            {
                dt.AddSelectedAssetsListRow(m.AssetNames[i], m.AssetDisplayNames[i]);
            }

            dt.EndLoadData();
        }

        /// <summary>
        /// Setup the table to store portfolio attribute information in.
        /// Table is populated initially with minimal data we wish to display.
        /// </summary>
        /// <param name="portfolioAttributes">The DataTable to initialize.</param>
        /// <param name="m">The IPortfoliosMessage to read asset ids from.</param>
        protected void InitializePortfolioAttributesDataTable(DataTable portfolioAttributes, IPortfoliosMessage m)
        {
            portfolioAttributes.Clear();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                DataRow row = portfolioAttributes.NewRow();
                row.SetField<int>("PortfolioID", m.PortfolioIDs[i]);
                row.SetField<string>("PortfolioDisplayName", m.PortfolioNames[i]);
                row.SetField<int>("PortfolioDisplayOrder", m.PortfolioDisplayOrders[i]);
                portfolioAttributes.Rows.Add(row);
            }
        }

        /// <summary>
        /// Select the weights for specific asset in portfolio in to the seperate table that is bound
        /// to the datagridview.
        /// </summary>
        /// <param name="portfolioID">Portfolio ID for the column we wish to map.</param>
        protected void SelectPortfolioIntoAssetWeights(DataTable portfoliosTable, DataTable assetWeightsTable, int portfolioID)
        {
            if (portfoliosTable.Columns[portfolioID.ToString()] != null)
            {
                foreach (DataRow row in portfoliosTable.Rows)
                {
                    IEnumerable<DataRow> rows = from assetRow in assetWeightsTable.AsEnumerable()
                                                where assetRow.Field<string>("SeriesName") == row.Field<string>("SeriesName")
                                                select assetRow;

                    foreach (DataRow assetRow in rows)
                    {
                        // row.Field<double> throws if the portfolio cell is DBNull.
                        assetRow.SetField<double>("Weight", row.Field<double>(portfolioID.ToString()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first row whose colName value, as text, equals rowName, using
        /// culture-sensitive CompareTo. It returns null for a null table or when no row matches. A
        /// DBNull or null cell makes the ToString call throw.
        /// </summary>
        protected DataRow FindAttributesDisplayRowByRowName(DataTable table, string rowName, [Optional] string colName)
        {
            if (table != null)
            {
                    return (from row in table.Rows.Cast<DataRow>()
                                                 where row.Field<object>(colName).ToString().CompareTo(rowName) == 0
                                                 select row).FirstOrDefault();
                
            }
            return null;
        }

        /// <summary>
        /// Map the portfolio id to its corresponding name
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected Dictionary<int, string> InitializePortfolioIDToNameDictionary(IPortfoliosMessage m)
        {
            Dictionary<int, string> portfolioIDToName = new Dictionary<int, string>();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                portfolioIDToName.Add(m.PortfolioIDs[i], m.PortfolioNames[i]);
            }
            return portfolioIDToName;
        }

        /// <summary>
        /// Map the portfolio id to whether it is an efficient frontier portfolio
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected Dictionary<int, bool> InitializePortfolioIDToEffFrontierDictionary(IPortfoliosMessage m)
        {
            Dictionary<int, bool> portfolioIDToEfficientFrontier = new Dictionary<int, bool>();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                portfolioIDToEfficientFrontier.Add(m.PortfolioIDs[i], (m.EfficientFrontier[i] == TPortfolioType.EfficientFrontier));
            }
            return portfolioIDToEfficientFrontier;
        }

        /// <summary>
        /// Important that you code in to this the names of the column used in the
        /// setup of the table.
        /// </summary>
        protected DataRow FindAttributesDisplayRowByRowName(DataTable table, int rowValue, [Optional] string colName)
        {
            if (table != null)
            {
                return (from row in table.Rows.Cast<DataRow>()
                        where row.Field<int>(colName) == rowValue
                        select row).FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Setup a table to hold the PerformanceAttribute Statistics.
        /// </summary>
        /// <param name="dt">DataTable that should be initialized for Attributes.</param>
        /// <param name="m">From which message to gain the portfolios for the table columns.</param>
        protected void InitializeAbsoluteAttributesDisplayDataTable(Datasets.PortfolioAttributesDataSet.AbsoluteAttributesDisplayDataTable dt, IPortfoliosMessage m)
        {
            dt.BeginLoadData();
            dt.Clear();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                if (!dt.Columns.Contains(m.PortfolioIDs[i].ToString()) &&
                    m.EfficientFrontier[i] != TPortfolioType.EfficientFrontier)
                {
                    dt.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(String));
                }
            }
            dt.EndLoadData();
        }

        /// <summary>
        /// Populate the wealth distribution table with infomration corresponding to 
        /// PortfolioA.
        /// </summary>
        /// <param name="matrix">The matrix representing the data.</param>
        /// <param name="portfolioID">The portfolio associated with this data.</param>
        /// <param name="portfolioDisplayName">Name to display the column as.</param>
        /// <param name="wealthDataSet">The wealth data set and its tables for populating.</param>
        protected void PopulateWealthDistributionTable(int portfolioID, 
                                                        MatrixData matrix, 
                                                        string portfolioDisplayName, 
                                                        Datasets.WealthAnalysisDataSet wealthDataSet)
        {
           if (!wealthDataSet.WealthDistribution.Columns.Contains(portfolioID.ToString()))
            {
                DataColumn wealthDistributionCol = wealthDataSet.WealthDistribution.Columns.Add(portfolioID.ToString(), typeof(double));
                wealthDistributionCol.Caption = portfolioDisplayName;
            }

            // Add extra information for chart
            if (matrix.IsValidData())
            {
                Array values = matrix.Value;

                // Rows.Contains and Rows.Find need the chart table to have a primary key on
                // portfolio ID.
                if (!wealthDataSet.WealthDistributionChart.Rows.Contains(portfolioID))
                {
                    // Add portfolio name so that table doesn't contain null value in portfolio name column
                    wealthDataSet.WealthDistributionChart.Rows.Add(new object[] { portfolioID, portfolioDisplayName });
                }

                for (int i = 0; i < values.GetLength(1); i++)
                {
                    // Values beyond the existing row count are dropped, because this method never
                    // adds distribution rows.
                    if (i < wealthDataSet.WealthDistribution.Rows.Count)
                    {
                        wealthDataSet.WealthDistribution.Rows[i][portfolioID.ToString()] = values.GetValue(0, i);
                    }
                }

                Datasets.WealthAnalysisDataSet.WealthDistributionChartRow chartRow = wealthDataSet.WealthDistributionChart.Rows.Find(portfolioID) as Datasets.WealthAnalysisDataSet.WealthDistributionChartRow;
                // Needs at least five columns. With fewer, the chart row keeps only its ID and
                // name.
                if (chartRow != null && 4 < values.GetLength(1))
                {
                    chartRow[wealthDataSet.WealthDistributionChart.MinColumn.ColumnName] = values.GetValue(0, 4);
                    chartRow[wealthDataSet.WealthDistributionChart.LowerQuantileColumn.ColumnName] = values.GetValue(0, 3);
                    chartRow[wealthDataSet.WealthDistributionChart.MedianColumn.ColumnName] = values.GetValue(0, 2);
                    chartRow[wealthDataSet.WealthDistributionChart.UpperQuantileColumn.ColumnName] = values.GetValue(0, 1);
                    chartRow[wealthDataSet.WealthDistributionChart.MaxColumn.ColumnName] = values.GetValue(0, 0);
                }
            }
            else
            {
                // Problem with result set - clear table.
                wealthDataSet.WealthDistributionChart.Clear();
                if (wealthDataSet.WealthDistribution.Columns.Contains(portfolioID.ToString()))
                {
                    // Clear results of table for returned portfolio with no data.
                    for (int i = 0; i < wealthDataSet.WealthDistribution.Rows.Count; i++)
                    {
                        wealthDataSet.WealthDistribution.Rows[i][portfolioID.ToString()] = Double.NaN;
                    }
                }
            }


        }

        /// <summary>
        /// Create empty table ready to have data entered - forms a bin's like layout to summarise 
        /// information about the performance over the simulation period.
        /// </summary>
        /// <param name="dt">DataTable to be initialized.</param>
        protected void InitializeDataTableWithDateVector(DataTable dt, IScenarioVariableMessage m)
        {
            CollectionData<LongKey, DateData> collectionData = null;
            if (m.HasData(TMessageData.List))
            {
                collectionData = m.GetData(TMessageData.List) as CollectionData<LongKey, DateData>;
            }
            if (collectionData != null)
            {
                // BeginInit is paired with EndInit below, and it is only reached when there is
                // data.
                dt.BeginInit();
                dt.Rows.Clear();
                foreach (DateData element in collectionData.GetSortedList())
                {
                    if (element.IsValidData())
                    {
                        DateTime dateTime = element.Value.Value;
                        if (!dt.Rows.Contains(dateTime))
                        {
                            dt.Rows.Add(dateTime); // Date of bin - we could add a DataColumn for the date end - fairly obvious though.
                        }
                    }
                    // no else case: if this is not a valid date, it violates the assumption in the code that one will be created

                }
                dt.EndInit();
            }

        }
        /// <summary>
        /// Populate data into statistic tables
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="portfolioID"></param>
        /// <param name="rowVector"></param>
        protected void PopulateTimeVaryingWealthStatisticDataTable(DataTable dt, 
                                                                int portfolioID, 
                                                                MatrixData rowVector, 
                                                                string portfolioDisplayName)
        {
            Array values = rowVector.Value;
            if (!dt.Columns.Contains(portfolioID.ToString()))
            {
                DataColumn col = dt.Columns.Add(portfolioID.ToString(), typeof(double));
                col.Caption = portfolioDisplayName;
            }
            if (rowVector.IsValidData())
            {
                // Fills existing rows only. Row i gets column i of the single-row vector, and
                // extra values are ignored.
                for (int i = 0; i < values.GetLength(1); i++)
                {
                    if (i < dt.Rows.Count)
                    {
                        dt.Rows[i][portfolioID.ToString()] = values.GetValue(0, i);
                    }
                }
            }
            else
            {
                // handle bad data passed our way:
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    dt.Rows[i][portfolioID.ToString()] = Double.NaN;
                }
            }
        }


        /// <summary>
        /// Populate the tulip data table for plotting the Time varying wealth tab.
        /// </summary>
        /// <param name="matrix">Matrix of financial wealth information.</param>
        /// <param name="wealthDataSet">WealthDataSet.</param>
        protected void PopulateWealthDistributionTulipTable(MatrixData matrix, 
                                                            Datasets.WealthAnalysisDataSet wealthDataSet)
        {
            Datasets.WealthAnalysisDataSet.WealthDistributionTulipDataTable dt = wealthDataSet.WealthDistributionTulip;
            // The table is only filled when its row count equals the matrix's first dimension.
            // Otherwise nothing is written. Matrix columns 4 to 0 map to the 5th, 25th, 50th, 75th
            // and 95th percentile columns, so column 0 is the 95th.
            if (dt.Rows.Count == matrix.Dimensions[0])
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The cast to double throws InvalidCastException if the matrix holds another
                    // element type.
                    dt.Rows[i].SetField<double>(dt.FiveColumn, (double)matrix.Value.GetValue(i, 4));
                    dt.Rows[i].SetField<double>(dt.TwentyFiveColumn, (double)matrix.Value.GetValue(i, 3));
                    dt.Rows[i].SetField<double>(dt.FiftyColumn, (double)matrix.Value.GetValue(i, 2));
                    dt.Rows[i].SetField<double>(dt.SeventyFiveColumn, (double)matrix.Value.GetValue(i, 1));
                    dt.Rows[i].SetField<double>(dt.NinetyFiveColumn, (double)matrix.Value.GetValue(i, 0));
                }
            }
        }

        /// <summary>
        /// De-serializes string of Serialized XML file into CashFlowRules model type.
        /// </summary>
        /// <param name="xmlString">String of data.</param>
        /// <returns>CashFlows Rules.</returns>
        protected CashFlowRules DeserializeCashFlowRules(string xmlString)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.DeserializeCashFlowRules(this = {{{0}}}, \"{1}\")", this, xmlString);

            CashFlowRules rules = null;
            // A null or empty string returns null instead of throwing. Invalid XML makes
            // Deserialize throw InvalidOperationException, and in that case the reader is not
            // closed.
            if (!String.IsNullOrEmpty(xmlString))
            {
                XmlReader reader = XmlReader.Create(new StringReader(xmlString));
                XmlSerializer xSerialize = new XmlSerializer(typeof(CashFlowRules));
                rules = (CashFlowRules)xSerialize.Deserialize(reader);
                reader.Close();
            }
            return rules;
        }

        /// <summary>
        /// Refresh CashFlow rules data table in view controller.
        /// </summary>
        /// <param name="wealthRulesTable">Rule table.</param>
        /// <param name="rules">Cash flow rules.</param>
        protected void RefreshCashFlowRulesDataTable(Datasets.WealthConfigurationDataSet.WealthRulesDataTable wealthRulesTable, CashFlowRules rules)
        {
            wealthRulesTable.BeginInit();
            wealthRulesTable.Rows.Clear();

            int id = -1;
            string description = String.Empty;
            TCashFlowRuleType type = TCashFlowRuleType.None;
            string typeString = TCashFlowRuleType.None.ToString();
            // A rules object with no items leaves the table empty. The rules argument itself must
            // not be null.
            if (rules.Items != null)
            {
                foreach (object row in rules.Items) // Don't know how many of each we have.
                {
                    // Every item must be a CashFlowRuleType. Any other type gives null here and a
                    // NullReferenceException.
                    id = Convert.ToInt32((row as CashFlowRuleType).ID);
                    description = (row as CashFlowRuleType).Description;
                    // Replace removes every "Type" in the class name, not just a trailing one. For
                    // example, "StockType" becomes "Stock". Names that do not parse are skipped.
                    typeString = (row.GetType()).Name.Replace("Type", ""); // Remove type bit from e.g. StockType.
                    if (Utility.EnumStringToCashFlowRuleType(typeString, out type))
                    {
                        // The second field is always written as 0.
                        wealthRulesTable.AddWealthRulesRow(id, 0, description, (int)type);
                    }
                }
            }
            wealthRulesTable.EndInit();
        }

        /// <summary>
        /// Gets the report location.
        /// </summary>
        /// <returns>Reported Location.</returns>
        protected string GetReportLocation()
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.GetReportLocation(this = {{{0}}})", this);

            // The preference must be a bool, or the unboxing cast throws. When UseReportDefaults
            // is false the constant location is used; otherwise ReportResultsLocation is used.
            bool doUseDefaults = (bool)m_Session.Preferences.GetSystemPreference(TSystemPreferences.UseReportDefaults);
            string location;
            if (!doUseDefaults)
            {
                location = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ReportResultsLocationConstant);
            }
            else
            {
                location = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ReportResultsLocation);
            }
            return location;
        }

        /// <summary>
        /// Copies selected row data to clipboard.
        /// </summary>
        /// <param name="gridView">GridView to copy from.</param>
        public void CopySelectedRows(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CopySelectedRows(this = {{{0}}}, {{{1}}})", this, gridView);

            gridView.CopyToClipboard();
        }

        /// <summary>
        /// Copies all table data to clipboard.
        /// </summary>
        /// <param name="gridView">GridView to copy from.</param>
        public void CopyTable(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: ViewController.CopyTable(this = {{{0}}}, {{{1}}})", this, gridView);

            // The selection is cleared afterwards, so the user's view is not left fully selected.
            // Any earlier partial selection is lost.
            gridView.SelectAll();
            gridView.CopyToClipboard();
            gridView.ClearSelection();
        }

        /// <summary>
        /// Paste clipboard contents to grid.
        /// </summary>
        /// <param name="gridView">GridView to paste to.</param>
        /// <param name="copyColOnly">True if copy column only, False if copy table.</param>
        public void PasteGridFromClipboard(DevExpress.XtraGrid.Views.Grid.GridView gridView, bool copyColOnly = false)
        {
            isPasteFromClipboard = true;
            try
            {
                // initialize variable to collect starting column
                int currCol = gridView.FocusedColumn.VisibleIndex;

                // get clipboard
                string clipboard = Clipboard.GetText();

                // split by '\n\r'
                string[] lines = clipboard.Split("\r\n".ToCharArray());

                // begin data update
                gridView.BeginDataUpdate();

                // for every row
                foreach (string line in lines)
                {
                    // skip empty lines
                    if (line != string.Empty)
                    {
                        // split row by '\t' (= cell)
                        string[] lineFragments = line.Split('\t');

                        if (!copyColOnly)
                        {
                            // for every cell
                            for (int i = 0; i < lineFragments.Length; i++)
                            {
                                PasteGridViewValueFromClipboardHelper(gridView, lineFragments[i]);

                                // if it's the last column - paste the next line
                                if (gridView.FocusedColumn.VisibleIndex >=
                                    gridView.VisibleColumns.Count - 1)
                                {
                                    break;
                                }

                                // if not - move one cell to the right
                                gridView.FocusedColumn =
                                    gridView.VisibleColumns[gridView.FocusedColumn.VisibleIndex + 1];
                            }
                        }
                        else
                        {
                            // In column-only mode, only the first field of each line is used,
                            // always in the starting column.
                            if (lineFragments.Length > 0)
                            {
                                PasteGridViewValueFromClipboardHelper(gridView, lineFragments[0]);
                            }
                        }
                        // move to the first column of the next row
                        gridView.FocusedColumn =
                            gridView.VisibleColumns[currCol];

                        // if it's the last row - break
                        if (gridView.FocusedRowHandle >= gridView.RowCount - 1)
                        {
                            break;
                        }

                        // The current row is committed before moving down, so each pasted row is
                        // validated on its own.
                        gridView.UpdateCurrentRow();
                        gridView.FocusedRowHandle++;
                    }
                }

                // The flag is set just before the editor closes. Handlers fired by CloseEditor can
                // then treat this as the last paste edit. The helper resets it for every cell.
                isEndPasteFromClipboard = true;
                gridView.CloseEditor();
                // Writing the grid control's text forces a change notification. The value itself
                // is only the current date.
                gridView.GridControl.Text = DateTime.Now.ToShortDateString();
                gridView.EndDataUpdate();
                gridView.GridControl.RefreshDataSource();
            }
            catch (FormatException)
            {
                // cancel changes - undo any edits done through this method
                gridView.EndDataUpdate();
                gridView.GridControl.Refresh();
                m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_PASTEERROR, null);
            }
            // Reached after a normal paste or a format error, but not if another exception
            // escapes.
            isPasteFromClipboard = false;
        }

        /// <summary>
        /// Read-only columns are skipped silently, while the focus still advances in the caller.
        /// </summary>
        private void PasteGridViewValueFromClipboardHelper(DevExpress.XtraGrid.Views.Grid.GridView gridView, string lineFragment)
        {
            isEndPasteFromClipboard = false;

            // if cell is allowed to be edited
            if (gridView.FocusedColumn.OptionsColumn.AllowEdit)
            {
                // change to edit mode
                gridView.ShowEditor();

                object newValue = new object();

                // detect special characters
                if (lineFragment.Trim().EndsWith("%"))
                {
                    newValue = Convert.ChangeType(lineFragment.TrimEnd('%'), gridView.FocusedColumn.ColumnType);
                    decimal value = Convert.ToDecimal(newValue);
                    value = value / 100;

                    newValue = Convert.ToDouble(value);
                }
                else
                {
                    // ChangeType uses the current culture, so decimal separators follow the user's
                    // locale.
                    newValue = Convert.ChangeType(lineFragment, gridView.FocusedColumn.ColumnType);
                }
                // The value is written straight into the bound DataRow. GetDataRow returns null
                // for non-DataTable sources or group rows.
                gridView.GetDataRow(gridView.FocusedRowHandle).
                    SetField<object>(gridView.FocusedColumn.FieldName, newValue);

                gridView.PostEditor();
            }
        }

        
        /// <summary>
        /// Rebuild on ApplicationExit, with the List data set to false, asks the core to rebuild
        /// the model. The reply goes to callbackID.
        /// </summary>
        public void ResetModel(TGUIElementID callbackID)
        {
            Message settingsMsg = new Message();
            settingsMsg.Subject = TMessageSubject.ResetModel;
            settingsMsg.Action = TMessageAction.e_Request;
            settingsMsg.CallbackID = callbackID;
            settingsMsg.AddData(TMessageData.kClearTimeSeries, false);
            HandleMessage(settingsMsg);
        }

        public void ResetModel()
        {
            Message settingsMsg = new Message();
            settingsMsg.Subject = TMessageSubject.ResetModel;
            settingsMsg.Action = TMessageAction.e_Request;
            settingsMsg.AddData(TMessageData.kClearTimeSeries, false);
            HandleMessage(settingsMsg);
        }

        /// <summary>
        /// When key is pressed in grid - can do certain things eg: return moves focus down one cell.
        /// </summary>
        /// <param name="gridView">Grid view control.</param>
        /// <param name="e">Key event argument.</param>
        public void ProcessGridKey(DevExpress.XtraGrid.Views.Grid.GridView gridView, KeyEventArgs e)
        {
            // Return moves the focus down one row and is marked handled, so the grid does not
            // apply its own Return behaviour.
            if (e.KeyCode == Keys.Return)
            {
                gridView.FocusedRowHandle++;
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Clears all items then poutpus all Rolling Frequency options to combo boxes given
        /// </summary>
        /// <param name="comboBox"></param>
        public void InitializeRollingFrequencyComboBox(ComboBoxEdit comboBox)
        {
            // Fills the combo box with every TRollingFrequency value in enum order, after clearing
            // any previous items.
            comboBox.Properties.Items.Clear();
            foreach (TRollingFrequency item in Enum.GetValues(typeof(TRollingFrequency)))
            {
                comboBox.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Shows or hides the resimulate notification depending on whether the simulation matrix is valid.
        /// </summary>
        /// <param name="parentControl">The overlay is placed onto this control.</param>
        public void FeedbackOverlayHelperForSimulationMatrix(Control parentControl)
        {
            // The overlay shows while the flag is false. The flag is false until a subclass sets
            // it.
            if (!IsSimulationMatrixValid)
            {
                UIFeedbackOverlay.ShowFeedbackOverlay(parentControl, "Please resimulate to model this scenario");
            }
            else
            {
                UIFeedbackOverlay.HideFeedbackOverlay(parentControl);
            }            
        }

        /// <summary>
        /// Show the feedback overlay notification.
        /// </summary>
        /// <param name="parentControl">The overlay is placed onto this control.</param>
        public void ShowUIFeedbackOverlay(Control parentControl, string feedbackText = null)
        {
            UIFeedbackOverlay.ShowFeedbackOverlay(parentControl, feedbackText);
        }

        /// <summary>
        /// Hide the feedback overlay notification.
        /// </summary>
        /// <param name="parentControl">The overlay is placed onto this control.</param>
        public void HideUIFeedbackOverlay(Control parentControl)
        {
            UIFeedbackOverlay.HideFeedbackOverlay(parentControl);
        }
        #endregion

        /// <summary>
        /// Message handler - used to allow access to handle message methods.
        /// </summary>
        protected Session m_Session
        {
            get
            {
                // The session is held only through a WeakReference, so this controller never keeps
                // it alive. Once the session has been collected this returns null, which the
                // finalizer checks for.
                return m_SessionWeakReference.Target as Session;
            }
            set
            {
                // Each assignment replaces the weak reference. The previous session is not
                // unregistered from here; the constructor registers the new one.
                m_SessionWeakReference = new WeakReference(value);
            }
        }

        /// <summary>
        /// Returns the session associated with this view controller.
        /// </summary>
        public Session Session
        {
            get
            {
                return m_Session;
            }
        }

        /// <summary>
        /// Returns the main IMessagingCallback of the application that lives on this view's thread.
        /// </summary>
        public virtual IMessagingCallback MainVController
        {
            // The base class returns null. Subclasses that run on a view thread override this.
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Property that holds the simulation matrix status flag.
        /// </summary>
        protected bool IsSimulationMatrixValid
        {
            get { return m_IsSimulationMatrixValidAndClean; }
            set { m_IsSimulationMatrixValidAndClean = value; }
        }

        protected FeedbackOverlay UIFeedbackOverlay
        {
            // Every controller shares the single FeedbackOverlay instance.
            get { return FeedbackOverlay.GetInstance(); }
        }

        #region Internal Classes

        /// <summary>
        /// Component callback class.
        /// </summary>
        public struct ComponentCallbackStruct
        {
            public ComponentCallbackStruct(object control, Delegate callback)
            {
                m_Control = control;
                m_Callback = callback;
            }
            public Object m_Control;
            public Delegate m_Callback;
        };
        /// <summary>
        /// Callback key structure.
        /// </summary>
        public struct CallbackKeyStruct
        {
            public CallbackKeyStruct(int id, TMessageSubject subject, TMessageAction action)
            {
                m_CallbackID = id;
                m_Subject = subject;
                m_Action = action;
            }

            /// <summary>
            /// The hash uses only the callback ID. That is consistent with Equals, since equal keys
            /// always share an ID, including under the Duplicate rule. It means every subject and
            /// action for one ID falls into the same bucket. Any new hash input must be a field
            /// that Equals also requires to match.
            /// </summary>
            public override int GetHashCode()
            {
                return m_CallbackID.GetHashCode();
            }

            /// <summary>
            /// Two keys are equal when callback ID and subject match and the actions match. A key
            /// whose own action is Duplicate also matches any action, so the test depends on which
            /// key Equals is called on. A change here alters which registrations HandleCallback and
            /// DeregisterComponentByCallbackID find.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if (!(obj is CallbackKeyStruct)) return false;
                else
                {
                    CallbackKeyStruct keyStruct = (CallbackKeyStruct)obj;
                    if (keyStruct.m_CallbackID == this.m_CallbackID &&
                        keyStruct.m_Subject == this.m_Subject)
                    {
                        if (keyStruct.m_Action == this.m_Action || this.m_Action == TMessageAction.Duplicate)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            public int m_CallbackID;
            public TMessageSubject m_Subject;
            public TMessageAction m_Action;
        };

        #endregion
    }
}
