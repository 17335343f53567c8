/*
 * Implemented by the key structs here to yield their string model key.
 */
namespace BelteTroTypes
{
    public interface ICollectionKey
    {
        string GetModelKey();
    }
}
