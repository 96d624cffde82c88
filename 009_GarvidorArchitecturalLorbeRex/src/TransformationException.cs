/*
 * Signals a failed data conversion; deriving from LorbeRexException lets handlers for general
 * bridge errors catch it too.
 */
using System;

namespace Garvidor.Architectural.LorbeRex
{
    public class TransformationException : LorbeRexException
    {
        public TransformationException(string message)
            : base(message)
        {
        }

        public TransformationException(string message, Exception exception)
            : base(message, exception)
        {
        }
    }
}
