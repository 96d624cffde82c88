/*
 * Defines the reporting error type over BaseException, with constructors taking a message, an
 * inner exception or both.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Business.ServerReports
{
    public class EnterPriseReportsException : BaseException
    {
        public EnterPriseReportsException(string sMessage, Exception innerException) : base(sMessage, innerException) { }
        /// <summary>
        /// Reuses the inner exception's message, so a null argument throws NullReferenceException
        /// instead.
        /// </summary>
        public EnterPriseReportsException(Exception innerException) : base(innerException.Message, innerException) { }
        public EnterPriseReportsException(string message) : base(message) { }
        public EnterPriseReportsException() { }
    }
}
