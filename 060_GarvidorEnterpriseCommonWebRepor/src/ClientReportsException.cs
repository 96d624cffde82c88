/*
 * Exception raised when building a client report fails; each constructor hands its message and
 * inner exception to the base exception.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports
{
    public class ClientReportsException : global::Garvidor.Common.BaseException
    {
        public ClientReportsException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        { }

        /// <summary>
        /// Reads innerException.Message before calling the base constructor, so a null argument
        /// throws NullReferenceException.
        /// </summary>
        public ClientReportsException(System.Exception innerException)
            : base(innerException.Message, innerException)
        { }

        public ClientReportsException(string message)
            : base(message)
        { }

        public ClientReportsException()
        { }
    }
}
