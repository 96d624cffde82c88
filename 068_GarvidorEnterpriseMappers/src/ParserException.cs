/*
 * An Exception subtype that carries a message and, optionally, the underlying exception that
 * caused it.
 */
using System;

namespace Garvidor.Enterprise.Mappers
{
    public class ParserException : Exception
    {
        public ParserException(string message)
            : base(message)
        { }

        public ParserException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
