using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace BelteTro
{
    /// <summary>
    /// Restricts the types that a BinaryFormatter may read back to plain data: numbers, text,
    /// dates and enums, the types that the reader also admits, and arrays or lists of them.
    /// </summary>
    public sealed class PlainDataTypeBinder : SerializationBinder
    {
        private readonly string m_Source;
        private readonly Func<Type, bool> m_AlsoAllowed;

        /// <param name="source">Names what is read, in the exception for a refused type.</param>
        /// <param name="alsoAllowed">Further types the reader admits; null for none.</param>
        public PlainDataTypeBinder(string source, Func<Type, bool> alsoAllowed)
        {
            m_Source = source;
            m_AlsoAllowed = alsoAllowed ?? (type => false);
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type != null && IsAllowed(type))
            {
                return type;
            }
            throw new SerializationException("Unexpected type in " + m_Source + ": " + typeName);
        }

        private bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return type.GetGenericArguments().All(IsAllowed);
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || m_AlsoAllowed(type);
        }
    }
}
