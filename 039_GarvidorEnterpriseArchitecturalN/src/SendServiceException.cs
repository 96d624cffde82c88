/*
 * Exception type derived from BaseException; each constructor passes its message, inner exception
 * or both unchanged to the matching base constructor.
 */
using System;
namespace Garvidor.Enterprise.Architectural.Networking
{
    public class SendServiceException:Garvidor.Common.BaseException
    {
        public SendServiceException(string sMessage, System.Exception innerException) : base(sMessage, innerException) { }
        public SendServiceException(System.Exception innerException) : base(innerException) { }
        /// <summary>
        /// Implicitly calls the parameterless base constructor, so no message or cause is passed.
        /// </summary>
        public SendServiceException() { }
        public SendServiceException(string sMessage) : base(sMessage) { }
    }
}
