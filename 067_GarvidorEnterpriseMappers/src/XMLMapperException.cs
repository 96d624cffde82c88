/*
 * Gives XML mapping failures their own exception type; every constructor passes its arguments
 * unchanged to the matching BaseException constructor and adds no state.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    public class XMLMapperException : BaseException
    {
        public XMLMapperException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }
        /// <summary>
        /// Wraps a cause without supplying a message of its own.
        /// </summary>
        public XMLMapperException(Exception innerException)
            : base(innerException)
        {
        }

        public XMLMapperException()
            : base()
        {
        }

        public XMLMapperException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
