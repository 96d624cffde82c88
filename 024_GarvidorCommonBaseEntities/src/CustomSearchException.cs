/*
 * Adds no members. Each constructor forwards its message and inner exception directly to
 * Common.BaseException, mirroring BaseEntityException.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
    ///Custom search exception.
	/// </summary>
    public class CustomSearchException : Common.BaseException
	{
        public CustomSearchException(string sMessage, Exception innerException) : base(sMessage, innerException) {}
        public CustomSearchException(Exception innerException) : base(innerException) {}

        public CustomSearchException() : base() {}
        public CustomSearchException(string sMessage) : base(sMessage) {}
	}
}
