/*
 * An exception type for XML helper failures; each constructor passes its arguments unchanged to
 * the matching BaseException constructor.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.XmlHelper
{
    public class XmlHelperException : BaseException
    {
        public XmlHelperException(string sMessage, Exception innerException) : base(sMessage, innerException) { }
        /// <summary>
        /// Wraps a cause without supplying a message here.
        /// </summary>
        public XmlHelperException(Exception innerException) : base(innerException) { }
        public XmlHelperException() : base() { }
        public XmlHelperException(string sMessage) : base(sMessage) { }
    }
}
