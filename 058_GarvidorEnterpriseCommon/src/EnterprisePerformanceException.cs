/*
 * Exception type whose constructors each pass the message and inner error straight to the matching
 * BaseException constructor.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{
    public class EnterprisePerformanceException : BaseException
    {
        public EnterprisePerformanceException(string sMessage, Exception innerException) : base(sMessage, innerException) { }

        /// <summary>
        /// Reuses the wrapped error's message, so a null innerException throws
        /// NullReferenceException before the base constructor runs.
        /// </summary>
        public EnterprisePerformanceException(Exception innerException) : base(innerException.Message, innerException) { }

        public EnterprisePerformanceException(string message) : base(message) { }

        public EnterprisePerformanceException() { }
    }
}
