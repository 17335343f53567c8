/*
 * Delegate with the same shape as IIntraModelMessagingDispatch.HandleMessage: it takes a message
 * and returns one.
 */
namespace WPA30Messaging
{
    public delegate Message IntraModelMessageHandlerDelegate(Message m);
}
