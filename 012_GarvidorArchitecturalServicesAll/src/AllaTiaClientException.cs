/*
 * Exception for AllaTia service client failures that forwards its message and optional cause
 * unchanged to BaseException.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    /// <summary>
    /// web service client exception.
    /// </summary>
    public class AllaTiaClientException : BaseException
    {
        public AllaTiaClientException(string message) : base(message) { }
        /// <summary>
        /// Keeps the failure that caused this one as the inner exception.
        /// </summary>
        public AllaTiaClientException(string message, Exception inner) : base(message, inner) { }
    }
}
