/*
 * Exception type with the three usual constructors, each passing its message and inner exception
 * on to System.Exception without adding anything.
 */
using System;

namespace ixraLio.objekty
{
    public class UnSerializeException : Exception
    {
        public UnSerializeException() 
        {
        }

        public UnSerializeException(string message) 
            : base(message) 
        {
        }

        public UnSerializeException(string message, Exception inner) 
            : base(message, inner) 
        {
        }
    }
}
