/*
 * Custom exception with an optional message, which the third constructor builds by passing the
 * format and arguments to string.Format.
 */
using System;

namespace ixraLio.Exceptions
{
    public class EmoException : Exception
    {
        public EmoException()
        {

        }

        public EmoException(string message)
            : base(message)
        {

        }

        public EmoException(string format, params object[] parameters)
            : base(string.Format(format, parameters))
        {

        }
    }
}
