/*
 * Passes a message along a chain of handler delegates and returns the first reply that handles it.
 */
using System.Collections.Generic;
using SoldaNor;
using WPA30Messaging;
using BelteTroTypes;


namespace BelteTroCalculator
{
    public class BaseModelCalculator : IIntraModelMessagingDispatch
    {
        protected List<IntraModelMessageHandlerDelegate> m_MessageHandlers;

        public BaseModelCalculator()
        {
            m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();
        }

        public Message HandleMessage(Message m)
        {
            // Returned as is when the list is empty; if every handler declines, the last handler's
            // reply is returned instead.
            Message msg = Message.NotHandledMessage;
            foreach (IntraModelMessageHandlerDelegate p in m_MessageHandlers)
            {
                // List order sets priority: a handler that answers hides all later ones.
                msg = p(m);
                if (msg.Code != TMessageResponseCode.NotHandled)
                    break;
            }
            return msg;
        }
    }
}
