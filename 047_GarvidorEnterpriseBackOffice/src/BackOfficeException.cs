/*
 * Each constructor forwards its message and inner exception unchanged to the matching
 * BaseException constructor and adds no state of its own.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.BackOffice
{
    public class BackOfficeException : BaseException
    {
        public BackOfficeException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        public BackOfficeException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Calls BaseException's parameterless constructor implicitly.
        /// </summary>
        public BackOfficeException()
        {
        }

        public BackOfficeException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
