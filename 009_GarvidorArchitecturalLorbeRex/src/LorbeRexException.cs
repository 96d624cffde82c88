/*
 * General bridge error; both constructors only forward the message and optional cause to
 * BaseException, adding no state.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Architectural.LorbeRex
{
    public class LorbeRexException : BaseException
    {
        public LorbeRexException(string message) : base(message)
        {
        }

        public LorbeRexException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
