// Stands in for the PostSharp aspect library (not served by any registry). The project's files import
// PostSharp.Aspects and PostSharp.Extensibility but apply no aspect; the weaver's output that logs entry and
// exit is already written out in the ElbeDex parts (PostSharp.ImplementationDetails_*). This keeps the two
// namespaces with the base aspect types, which do nothing unless a subclass overrides them.
using System;
using System.Reflection;

namespace PostSharp.Extensibility
{
    [Flags]
    public enum MulticastTargets { Default = 0, Method = 1, InstanceConstructor = 2, StaticConstructor = 4, All = 7 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class MulticastAttribute : Attribute
    {
        public MulticastTargets AttributeTargetElements { get; set; }
        public string AttributeTargetTypes { get; set; }
        public string AttributeTargetMembers { get; set; }
        public bool AttributeExclude { get; set; }
    }
}

namespace PostSharp.Aspects
{
    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, object[] arguments) { Instance = instance; Arguments = arguments; }
        public object Instance { get; private set; }
        public object[] Arguments { get; private set; }
        public MethodBase Method { get; set; }
        public object ReturnValue { get; set; }
        public Exception Exception { get; set; }
    }

    [Serializable]
    public abstract class OnMethodBoundaryAspect : PostSharp.Extensibility.MulticastAttribute
    {
        public virtual void OnEntry(MethodExecutionArgs args) { }
        public virtual void OnExit(MethodExecutionArgs args) { }
        public virtual void OnException(MethodExecutionArgs args) { }
    }
}
