/*
 * Callback for outside observers: an identifier, a destroyed flag and optional data.
 */
namespace BelteTroTypes
{
    public interface IExternalObserver
    {
        void NotifyExternalObserver(ExternalObserverID identifier, bool destroyed = false, object[] data = null);
    }
}
