/*
 * Defines the exception type for data store failures; each constructor hands its arguments
 * unchanged to the base exception.
 */
using System;
using Garvidor.Enterprise.Architectural;

namespace Garvidor.Enterprise.Architectural
{
    public class DataRepositoryException : Garvidor.Common.BaseException
    {
        /// <summary>
        /// Wraps a lower-level exception together with a message, both passed to the base
        /// constructor.
        /// </summary>
        public DataRepositoryException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        public DataRepositoryException(Exception innerException)
            : base(innerException)
        {
        }

        public DataRepositoryException()
        {
        }

        public DataRepositoryException(string sMessage)
            : base(sMessage)
        {
        }
    }

}
