/*
 * Connects a client session to the model. A Session owns a ModelManager and a comms object, and it
 * gives that comms object to the ModelManager to send replies back through. A request goes from
 * Session to SessionCommsSynchronous to ModelManager. The response is run through
 * MessageConverter.ConvertIncomingMessage and then either returned to the caller or passed to
 * every registered IMessagingCallback. A MessageLog is attached only by StartRecording, so
 * messages handled before that call are not queued to any log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTroManager;
using BelteTroTypes;

namespace WPA30Session
{
    /// <summary>
    /// Outside subclasses, instances come from CreateSession, since the constructor is protected.
    /// Callers add view controllers to CallBackHandlers to receive responses.
    /// </summary>
    public class Session : IMessagingDispatch
    {
        public delegate DialogResult AlertDelegate(TAlertTypes alertType, string[] additionalInfo);
        public delegate DialogResult AlertCustomDelegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
        public delegate void InformationDelegate(string shortName, string description);

        public enum TSessionType { TDesktopSession, TWebServiceSession };

        // session fields
        private SessionCommsBase m_SessionComms;
        
        protected TSessionType m_SessionType;
        protected ModelManager m_ModelManager;
        protected HashSet<IMessagingCallback> m_CallBackHandlers;
        private bool m_MultiThreaded;
        private UserPreferences m_Preferences;

        public AlertDelegate AlertHandler;
        public AlertCustomDelegate AlertCustomHandler;
        public InformationDelegate InformationDelegateHandler;
        public TemporaryFile CurrentCaseFile;

        /// <summary>
        /// The comms object must exist before the ModelManager, which takes it in its constructor.
        /// Both branches build a SessionCommsSynchronous, so multi_threaded only changes what
        /// MultiThreaded reports.
        /// </summary>
        protected Session(bool multi_threaded, TSessionType t, bool almeRio)
        {
            this.m_SessionType = t;
            
            this.m_MultiThreaded = multi_threaded;
            this.m_CallBackHandlers = new HashSet<IMessagingCallback>();

            // almeRio is passed straight to UserPreferences and not kept on the session.
            this.m_Preferences = new UserPreferences(almeRio);

            if (multi_threaded)
            {
                m_SessionComms = new SessionCommsSynchronous(this);
            }
            else
            {
                m_SessionComms = new SessionCommsSynchronous(this);
            }

            this.m_ModelManager = new ModelManager(m_SessionComms);
        }


        /// <summary>
        /// Both session types build a Session with multi_threaded false. A type the switch does not
        /// match leaves s null, and null is returned.
        /// </summary>
        public static Session CreateSession(TSessionType session_type, bool almeRio)
        {
            Session s = null;

            switch (session_type)
            {
                case TSessionType.TDesktopSession:
                    s = new Session(false, session_type, almeRio);
                    break;
                case TSessionType.TWebServiceSession:
                    s = new Session(false, session_type, almeRio);
                    break;
            }

            return s;
        }

        /// <summary>
        /// Returns nothing: the response reaches callers only through the registered callback
        /// handlers.
        /// </summary>
        public void HandleMessage(Message m)
        {
            m_SessionComms.HandleMessage(m);
        }

        /// <summary>
        /// Returns the converted response directly and does not pass it to the callback handlers.
        /// </summary>
        public Message HandleSynchronousMessage(Message m)
        {
            return m_SessionComms.HandleSynchronousMessage(m);
        }

        public void StartRecording()
        {
            m_SessionComms.StartMessageLogRecording();
        }
        public void StopRecording()
        {
            m_SessionComms.StopMessageLogRecording();
        }

        //properties
        public TSessionType SessionType { get { return m_SessionType; } }
        public ModelManager ModelManager { get { return m_ModelManager; } }

        /// <summary>
        /// Handlers are held in a set, so adding the same handler twice still gives it one call per
        /// message, and the calling order is not defined.
        /// </summary>
        public HashSet<IMessagingCallback> CallBackHandlers { get { return m_CallBackHandlers; } }

        public bool MultiThreaded { get { return m_MultiThreaded; } }
        public bool Busy { get { return m_SessionComms.Busy; } }
        public MessageLog MessageLog { get { return m_SessionComms.MessageLog; } }
        public UserPreferences Preferences { get { return m_Preferences; } }
    }

    /// <summary>
    /// Holds the message log and fans responses out to the session's handlers; subclasses decide
    /// how requests reach the ModelManager.
    /// </summary>
    public abstract class SessionCommsBase : IMessagingCallback
    {
        // fields
        private WeakReference m_SessionWeakReference;
        protected MessageLog m_MessageLog;

        /// <summary>
        /// Holds s only through a WeakReference, so the comms object does not keep its Session
        /// alive, and the Session getter returns null once the session has been collected.
        /// </summary>
        protected SessionCommsBase(Session s)
        {
            Session = s;
            m_MessageLog = null;  // to start with, only when asked to
        }
        
        // methods
        public void StartMessageLogRecording()
        {
            // Each call fetches the log again from MessageLog.GetInstance and starts it recording.
            // Stopping keeps the reference, so HandleSynchronousMessage and HandleCallback still
            // pass messages to its queue methods afterwards.
            m_MessageLog = MessageLog.GetInstance(Session);
            m_MessageLog.StartRecording();
        }
        public void StopMessageLogRecording()
        {
            // Does nothing if recording was never started.
            if (m_MessageLog != null)
            {
                m_MessageLog.StopRecording();
            }
        }

        /// <summary>
        /// Runs at finalization, at a time set by the garbage collector, and calls OnExit only if a
        /// log was ever attached.
        /// </summary>
        ~SessionCommsBase()
        {
            if (m_MessageLog != null)
            {
                m_MessageLog.OnExit();
            }
        }

        public abstract void HandleMessage(Message m);
        public abstract Message HandleSynchronousMessage(Message m);
        public abstract void HandleCallback(Message m);
        /// <summary>
        /// Handlers must not add or remove entries in CallBackHandlers from within HandleCallback,
        /// because changing a HashSet while it is enumerated throws InvalidOperationException.
        /// </summary>
        public void DistributeToViewControllers(Message m)
        {
            foreach (IMessagingCallback callback in Session.CallBackHandlers)
            {
                callback.HandleCallback(m);
            }
        }


        //properties
        protected Session Session {get{return m_SessionWeakReference.Target as Session;}  set{ m_SessionWeakReference = new WeakReference(value);} }
        public MessageLog MessageLog { get { return m_MessageLog; } }

        public abstract bool Busy { get; }

    }

    /// <summary>
    /// Runs every request on the calling thread, and the responses are dispatched before the call
    /// returns.
    /// </summary>
    public class SessionCommsSynchronous : SessionCommsBase
    {
        public SessionCommsSynchronous(Session s) : base(s) { }

        public override void HandleMessage(Message m)
        {
            // The current stack trace replaces any earlier CallStack entry, so a message that is
            // sent more than once carries only the latest one.
            if (m_MessageLog != null && m_MessageLog.IsRecording == true)
            {
                if (m.HasData(TMessageData.CallStack))
                {
                    m.RemoveData(TMessageData.CallStack);
                }
                m.AddData(TMessageData.CallStack, System.Environment.StackTrace);

                m_MessageLog.QueueOutgoingMessage(m);
            }

            Message response;

            // External observer messages are sent after the ModelManager handles the request and
            // before the response is dispatched.
            response = Session.ModelManager.HandleMessage(m);
            Session.ModelManager.SendExternalObserverMessages();

            // When the response is an ErrorMessage, handlers get two callbacks. The first is a
            // TCaseFile/TQuery message carrying ErrorDetail under TErrorString, and the second is
            // the error response itself. An error response of any other type produces only the
            // second callback.
            if (response.Code == TMessageResponseCode.Error)
            {
                Message mErr = new Message();
                mErr.Subject = TMessageSubject.TCaseFile;
                mErr.Action = TMessageAction.TQuery;
                mErr.CallbackID = TGUIElementID.TClientOnlyMode;
                mErr.Code = TMessageResponseCode.Error;

                ErrorMessage errorMessage = response as ErrorMessage;
                if (errorMessage != null)
                {
                    mErr.AddData(TMessageData.TErrorString, errorMessage.ErrorDetail);

                    // send the response back
                    HandleCallback(mErr);
                }
            }


            HandleCallback(response);
        }
        public override Message HandleSynchronousMessage(Message m)
        {
            // Queues whenever a log exists, even after StopRecording, whereas HandleMessage also
            // checks IsRecording.
            if (m_MessageLog != null)
            {
                m_MessageLog.QueueOutgoingMessage(m);
            }

            Message response;

            lock (this.Session.ModelManager) // WinForms client alone seems to require this
            {
                response = this.Session.ModelManager.HandleMessage(m);
                response = MessageConverter.ConvertIncomingMessage(response);
                this.Session.ModelManager.SendExternalObserverMessages();
            }
            return response;
        }

        /// <summary>
        /// Logs the message as the model sent it, then distributes the converted form, which for
        /// matched subjects is a new object.
        /// </summary>
        public override void HandleCallback(Message m)
        {
            // if recording is on handle
            if (m_MessageLog != null)
            {
                m_MessageLog.QueueIncomingMessage(m);
            }

            // convert message before sending back
            DistributeToViewControllers(MessageConverter.ConvertIncomingMessage(m));
        }

        /// <summary>
        /// Requests complete before HandleMessage returns, so this always reports false.
        /// </summary>
        public override bool Busy { get { return false; } }

    }


}  // namespace
