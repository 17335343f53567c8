/*
 * Receives a message through HandleCallback and returns nothing to the caller.
 */
namespace WPA30Messaging
{
    public interface IMessagingCallback
    {
        void HandleCallback(Message m);
    }
}
