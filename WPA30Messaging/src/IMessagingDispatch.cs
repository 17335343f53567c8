/*
 * Accepts a message for handling; this call returns no result.
 */
namespace WPA30Messaging
{
    public interface IMessagingDispatch
    {
        void HandleMessage(Message m);
    }
}
