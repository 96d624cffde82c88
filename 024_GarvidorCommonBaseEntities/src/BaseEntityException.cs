/*
 * Entity-level exception whose four constructors forward the message and inner exception unchanged
 * to Common.BaseException, adding no state of its own.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    public class BaseEntityException : Common.BaseException
    {
        public BaseEntityException(string sMessage, Exception innerException) : base(sMessage, innerException) {}
        public BaseEntityException(Exception innerException) : base(innerException) {}

        public BaseEntityException() : base() {}
        public BaseEntityException(string sMessage) : base(sMessage) {}
    }
}
