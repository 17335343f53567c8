/*
 * An exception that carries only a message, passed to System.Exception.
 */
using System;

namespace SoldaNor
{
    public class WPAException : System.Exception
    {
        public WPAException(string message) : base(message)
        {
        }
    }
}
