/*
 * Gives the XML persistence layer its own exception type, handing each message and inner cause
 * unchanged to the matching BaseException constructor.
 */
using System;

namespace Garvidor.Common.Persistence
{
    public class XMLPersistenceException : BaseException
    {
        public XMLPersistenceException(string sMessage, Exception innerException) : base(sMessage, innerException) { }
        public XMLPersistenceException(Exception innerException) : base(innerException) { }
        /// <summary>
        /// Implicitly calls BaseException's parameterless constructor, so no message is set here.
        /// </summary>
        public XMLPersistenceException() { }
        public XMLPersistenceException(string sMessage) : base(sMessage) { }
    }
}
