/*
 * Extends IObserver with per-object completion, forced propagation and access to the associated
 * object.
 */
using System;

namespace BelteTroTypes
{
    public interface IWObserver<T> : IObserver<T>
    {
        void OnCompleted(T obj);
        void OnNext(T obj, bool ForcePropogation);
        T GetObject();
    }
}
