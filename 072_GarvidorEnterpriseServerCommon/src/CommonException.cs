/*
 * Gives the Common component its own exception type, derived from BaseException, whose four
 * constructors forward a message, an inner exception, both, or neither to the base.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Server.Common
{
    ///<summary>
    ///CommonException represents the exception thrown by the Common component
    ///</summary> 
    public class CommonException : Garvidor.Common.BaseException
    {
        public CommonException(string sMessage, Exception innerException)
            : base(sMessage, innerException) { }

        public CommonException(Exception innerException)
            : base(innerException) { }

        /// <summary>
        /// Calls the base parameterless constructor implicitly.
        /// </summary>
        public CommonException() { }

        public CommonException(string sMessage) : base(sMessage) { }
    }
}
