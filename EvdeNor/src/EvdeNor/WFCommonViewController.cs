using SoldaNor;
using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTroTypes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;




namespace EvdeNor
{
    public class WFCommonViewController
    {
        private ViewController m_ViewController;

        /// <summary>
        /// One entry ties an element to a scenario parameter; m_actionCallbackFunction is
        /// registered for m_Subject and m_Action, and m_externalObjectChangeFunction for
        /// ExternalObjectChange.
        /// </summary>
        public struct ScenarioCallbackStruct
        {
            public TMessageSubject m_Subject;
            public TMessageAction m_Action;
            public TScenarioParameterID m_parameterID;
            public Delegate m_externalObjectChangeFunction;
            public Delegate m_actionCallbackFunction;

            public ScenarioCallbackStruct(TMessageSubject subject, TMessageAction action, TScenarioParameterID parameterID, Delegate actionCallbackFunction, Delegate remoteObjectChangeFunction)
            {
                m_Subject = subject;
                m_Action = action;
                m_parameterID = parameterID;
                m_actionCallbackFunction = actionCallbackFunction;
                m_externalObjectChangeFunction = remoteObjectChangeFunction;
            }
        }
        public struct ObserverCallbackStruct
        {
            public TExternalObserverObject m_externalObserverObject;
            public Delegate m_callbackFunction;
            /// <summary>
            /// When false, the observer callback is still registered but no initial update request
            /// is sent.
            /// </summary>
            public bool m_isAbleToSend;
            public ObserverCallbackStruct(TExternalObserverObject externalObserverObject, Delegate callbackFunction, bool isAbleToSend = true)
            {
                m_externalObserverObject = externalObserverObject;
                m_callbackFunction = callbackFunction;
                m_isAbleToSend = isAbleToSend;
            }
        }

        public struct InitiateActionCallbackStruct
        {
            public TMessageSubject m_Subject;
            public TMessageAction m_Action;
            public Delegate m_callbackFunction;
            /// <summary>
            /// When false, InitiateGUIElementAction skips this entry, but
            /// RegisterToReceiveActionMessage still registers its callback.
            /// </summary>
            public bool m_isAbleToSend;

            public InitiateActionCallbackStruct(TMessageSubject subject, TMessageAction action, Delegate callbackFunction, bool isAbleToSend = true)
            {
                m_Subject = subject;
                m_Action = action;
                m_callbackFunction = callbackFunction;
                m_isAbleToSend = isAbleToSend;
            }
        }

        /// <summary>
        /// These are keyed by GUI element ID; each list holds every entry added for that element,
        /// in the order added, and is filled by the Populate methods before the element registers.
        /// </summary>
        public Dictionary<TGUIElementID, List<ScenarioCallbackStruct>> m_scenarioDictionary;
        public Dictionary<TGUIElementID, List<ObserverCallbackStruct>> m_observerDictionary;
        public Dictionary<TGUIElementID, List<InitiateActionCallbackStruct>> m_actionDictionary;

        /// <summary>
        /// This is blocked so that an instance always has a view controller and non-null
        /// dictionaries.
        /// </summary>
        private WFCommonViewController()
        {
        }
        public WFCommonViewController(ViewController view_controller)
        {
            m_ViewController = view_controller;
            m_scenarioDictionary = new Dictionary<TGUIElementID, List<ScenarioCallbackStruct>>();
            m_observerDictionary = new Dictionary<TGUIElementID, List<ObserverCallbackStruct>>();
            // the action dictionary is a bit different: the control subscribes (or register to ) several action = subject + messageaction
            // eachof these are registered with a alled back function wheh heard from the controller
            m_actionDictionary = new Dictionary<TGUIElementID, List<InitiateActionCallbackStruct>>();
        }

        /////////////////////////////////////////////////////
        // 1a. InitiateGUIElementAction 
        //      When a gui element has an external action taken on it, the element should call this method.
        //      The common code looks up the action data and sends a message to the view controller for further processing.
        public void InitiateGUIElementAction(TGUIElementID id, object control)
        {
            InitiateGUIElementAction(id, null, control);
        }

        /// <summary>
        /// When m is non-null, it is forwarded unchanged only for entries whose subject and action
        /// both match it; non-matching entries send nothing. When m is null, every sendable entry
        /// sends its own fresh message built from its subject and action, so one call can send
        /// several messages.
        /// </summary>
        public void InitiateGUIElementAction(TGUIElementID id, Message m, object control)
        {
            bool hasBeenFound = m_actionDictionary.ContainsKey(id);
            if (!hasBeenFound)
            {
                throw new Exception("GUI Element ID " + id + " is not registered in action dictionary");
            }
            else
            {
                if (hasBeenFound)
                {
                    bool found = false;
                    Message m1;
                    foreach (InitiateActionCallbackStruct callbackStruct in m_actionDictionary[id])
                    {
                        if (callbackStruct.m_isAbleToSend)
                        {
                            if (m != null)
                                m1 = m;
                            else
                            {
                                m1 = new Message();
                                m1.Action = callbackStruct.m_Action;
                                m1.Subject = callbackStruct.m_Subject;
                            }
                            if (m != null)
                            {
                                if (callbackStruct.m_Action == m.Action && callbackStruct.m_Subject == m.Subject)
                                {
                                    found = true;
                                }
                                else
                                {
                                    // Clearing m1 stops the caller's message from being forwarded
                                    // under an entry whose subject or action differ from it.
                                    m1 = null;
                                }
                            }
                            else
                                found = true;
                            if (m1 != null) //this is when there is a corresponding action and subject                                                                    //but the message is null and we just want user action to trigger the message in this element
                            {
                                // When m is non-null this stamps the caller's own message object,
                                // and the same object is sent once per matching entry.
                                m1.CallbackID = id;//so that the receiving object knows which control sent the message
                                m_ViewController.HandleMessage(m1);
                            }
                        }
                    }
                    // Throwing happens only after the loop, so any messages for earlier matching
                    // entries have already been handled by the view controller before the
                    // exception.
                    if (!found && m != null)
                        throw new Exception("GUI Element ID " + id + " is not registered to handle call backs of subject = " + m.Subject + " action = " + m.Action);
                    // With a null message this fires only when every registered entry has
                    // m_isAbleToSend false.
                    if (!found)
                        throw new Exception("GUI Element ID " + id + " does not have any actions define with the flag 'isabletosend' set to true");
                }
            }
        }

        /////////////////////////////////////////////////////
        // 1b. InitiateScenarioVariableGUIElementAction 
        //      When a gui element that is linked to a Scenario variable has an external action taken on it, the element should call this method.
        //      The common code looks up the action data and sends a message to the view controller for further processing.
        public void InitiateScenarioVariableGUIElementAction(TGUIElementID id, object control)
        {
            // One Get (the initiate message the scenario elements' callbacks are registered for) is
            // sent per scenario entry, carrying only that entry's parameter ID.
            bool hasBeenFound = m_scenarioDictionary.ContainsKey(id);
            if (!hasBeenFound)
            {
                throw new Exception("GUI Element ID " + id + " is not registered in scenario dictionary");
            }
            else
            {
                if (hasBeenFound)
                {
                    ScenarioVariableMessage m;
                    foreach (ScenarioCallbackStruct callbackStruct in m_scenarioDictionary[id])
                    {
                        m = new ScenarioVariableMessage();
                        m.Action = TMessageAction.Get;
                        m.ParameterID = callbackStruct.m_parameterID;
                        m.CallbackID = id;//so that the receiving object knows which control sent the message
                        m_ViewController.HandleMessage(m);
                    }
                }
            }
        }

        ///////////////////////////////////////////////
        // 2. RegisterToReceiveActionMessage
        //      Registers every action callback of the gui element with the view controller.
        public void RegisterToReceiveActionMessage(TGUIElementID id, object control)
        {
            bool hasBeenFound = m_actionDictionary.ContainsKey(id);
            if (!hasBeenFound)
            {
                throw new Exception("GUI Element ID " + id + " is not registered in action dictionary");
            }
            else
            {
                if (hasBeenFound)
                {
                    // This is done for all InitiateActionCallback callbacks that the element handles
                    foreach (InitiateActionCallbackStruct callbackStruct in m_actionDictionary[id])
                    {
                        m_ViewController.RegisterComponent((int)id, callbackStruct.m_Subject, callbackStruct.m_Action, control, callbackStruct.m_callbackFunction);
                    }
                }
            }
        }

        /////////////////////////////////////////////////////
        // 2a. RegisterGUIElement 
        //      Each GUI element should call this method at the end of their constructor method. 
        //      Regardless of whether the element is tied to a scenario variable, it needs to do this step and link to the common code.
        //      This can also be considered the GUI element event constructor.

        public void RegisterGUIElement(ViewController controller, TGUIElementID id, object control)
        {
            // register as react to commands to change state from external processes
            RegisterToReceiveActionMessage(id, control);

            // determine what type of ID this is. It should be registered with only one of these functions
            bool variableFound = m_scenarioDictionary.ContainsKey(id);
            bool observerFound = m_observerDictionary.ContainsKey(id);
            // Exactly one of the scenario and observer dictionaries must hold the ID. If both do,
            // it throws after the action callbacks are already registered.
            if (!variableFound && !observerFound)
            {
                throw new Exception("GUI Element ID " + id + " is not registered in Scenario nor Observer dictionary");
            }
            else
            {
                // A scenario-only element gets nothing more here; its scenario registration
                // happens in RegisterGUIElementAsScenarioVariable.
                if (variableFound)
                {
                    if (observerFound)
                    {
                        throw new Exception("GUI Element ID " + id + " registered in both the Scenario and Observer dictionary");
                    }
                }
                // Go through all the different objects that have been instructed via the PopulateObserverDictionary or are registered to send messages 
                // about external object changes which the element would like to know about.
                // These are usually automated messages, which all configure the Object Observer
                if (observerFound)
                {
                    Message m;
                    foreach (ObserverCallbackStruct observerStruct in m_observerDictionary[id])
                    {
                        // send a message to the ViewController that the receiving GUI element should be updated with the changes to an external object
                        m = new Message();
                        m.Action = TMessageAction.Create;
                        m.Subject = TMessageSubject.ExternalObserver;
                        m.AddData(TMessageData.CallbackID, id);
                        m.AddData(TMessageData.ExternalObserverObject, observerStruct.m_externalObserverObject);
                        // The callback is registered with the controller passed in, but the update
                        // request is sent through m_ViewController. Both must refer to the same
                        // controller for the reply to reach this element.
                        controller.RegisterComponent((int)id, TMessageSubject.ExternalObserver, TMessageAction.ExternalObjectChange, control, observerStruct.m_callbackFunction);
                        // Only send when you want to activate the callback immediately, otherwise only the registration is completed.
                        if (observerStruct.m_isAbleToSend)
                        {
                            m_ViewController.HandleMessage(m);
                        }
                    }
                }
            }
        }

        /////////////////////////////////////////////////////
        // 2b. RegisterGUIElementAsScenarioVariable 
        //      When a Scenario variable needs to be initiated, the GUI element should call this method.
        public void RegisterGUIElementAsScenarioVariable(TGUIElementID id, object control)
        {
            bool hasBeenFound = m_scenarioDictionary.ContainsKey(id);
            if (!hasBeenFound)
            {
                throw new Exception("GUI Element ID " + id + " is not registered in Scenario dictionary");
            }
            else
            {
                if (hasBeenFound)
                {
                    Message m;
                    ScenarioVariableMessage mModifyCurrentScenarioVariable;
                    foreach (ScenarioCallbackStruct callbackStruct in m_scenarioDictionary[id])
                    {
                        m = new Message();
                        m.Action = TMessageAction.Create;
                        m.Subject = TMessageSubject.ExternalObserver;
                        m.CallbackID = id;
                        mModifyCurrentScenarioVariable = new ScenarioVariableMessage();
                        mModifyCurrentScenarioVariable.Action = TMessageAction.ModifyScenarioVariableRequest;
                        mModifyCurrentScenarioVariable.ParameterID = callbackStruct.m_parameterID;
                        m.AddData(TMessageData.RegisterWithMyNotifier, mModifyCurrentScenarioVariable);
                        m.AddData(TMessageData.ExternalObserverObject, TExternalObserverObject.ScenarioVariable);
                        // Both registrations come before HandleMessage, so that a reply produced
                        // while the message is handled can reach the callbacks.
                        m_ViewController.RegisterComponent((int)id, callbackStruct.m_Subject, callbackStruct.m_Action, control, callbackStruct.m_actionCallbackFunction);
                        m_ViewController.RegisterComponent((int)id, TMessageSubject.ExternalObserver, TMessageAction.ExternalObjectChange, control, callbackStruct.m_externalObjectChangeFunction);

                        // activate callback via message
                        m_ViewController.HandleMessage(m);
                    }
                }
            }
        }



        //////////////////////////////////////////////////
        // 3. Populate scenarioDictionary with callback information if the Scenario variable

        public bool PopulateScenarioDictionary(TGUIElementID id, TMessageSubject subject, TMessageAction action, TScenarioParameterID parameterID, Delegate actionCallbackFunction, Delegate remoteObjectChangeFunction)
        {
            // This is always true; no failure path exists.
            bool successful = true;
            // at least a list has to exist for this GUI element ID, even though it may have 0 entries.
            if (!m_scenarioDictionary.ContainsKey(id))
            {
                // The list is created on first use. Later calls append and never replace, so
                // repeated calls with the same arguments add duplicate entries, and each duplicate
                // sends or registers again.
                m_scenarioDictionary[id] = new List<ScenarioCallbackStruct>();
            }
            // List order is the order of these calls, and it decides the order in which messages
            // are sent and callbacks registered.
            m_scenarioDictionary[id].Add(new ScenarioCallbackStruct(subject, action, parameterID, actionCallbackFunction, remoteObjectChangeFunction));
            return successful;
        }


        //////////////////////////////////////////////////
        // 3a. Populate observerDictionary with observer information if the Scenario variable

        public bool PopulateObserverDictionary(TGUIElementID id, TExternalObserverObject externalObject, Delegate callbackFunction, bool isAbleToSend = true)
        {
            bool successful = true;
            // at least a list has to exist for this GUI element ID, even though it may have 0 entries.
            if (!m_observerDictionary.ContainsKey(id))
            {
                m_observerDictionary[id] = new List<ObserverCallbackStruct>();
            }
            m_observerDictionary[id].Add(new ObserverCallbackStruct(externalObject, callbackFunction, isAbleToSend));
            return successful;
        }
        //////////////////////////////////////////////////
        // 3b. Populate actionDictionary with expected actions that can be sent to the view controller if the Scenario variable

        public bool PopulateInitiateActionDictionary(TGUIElementID id, TMessageSubject subject, TMessageAction action, Delegate callbackFunction, bool isAbleToSend = true)
        {
            bool successful = true;
            // at least a list has to exist for this GUI element ID, even though it may have 0 entries.
            if (!m_actionDictionary.ContainsKey(id))
            {
                m_actionDictionary[id] = new List<InitiateActionCallbackStruct>();
            }
            m_actionDictionary[id].Add(new InitiateActionCallbackStruct(subject, action, callbackFunction, isAbleToSend));
            return successful;
        }

        /// <summary>
        /// Returns the parameter ID of the first scenario entry only, and NOT_A_PARAMETER_ID with
        /// false when the ID is unknown. An element registered with several parameters reports only
        /// the one added first.
        /// </summary>
        public bool GetScenarioParameterID(TGUIElementID id, out TScenarioParameterID paramID)
        {
            bool result = false;
            paramID = TScenarioParameterID.NOT_A_PARAMETER_ID;

            if (m_scenarioDictionary.ContainsKey(id))
            {
                List<ScenarioCallbackStruct> l;

                if (m_scenarioDictionary.TryGetValue(id, out l))
                {
                    // A list here always holds at least one entry, because
                    // PopulateScenarioDictionary adds one right after creating it, so index 0
                    // cannot be out of range.
                    paramID = l[0].m_parameterID;
                    result = true;
                }
            }

            return result;
        }
    }
}
