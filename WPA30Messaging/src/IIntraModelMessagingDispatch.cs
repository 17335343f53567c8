/*
 * Handles a message and returns a result message from the same call, whereas IMessagingDispatch
 * returns nothing.
 */
namespace WPA30Messaging
{
    public interface IIntraModelMessagingDispatch
    {
        Message HandleMessage(Message m);
    }
}
