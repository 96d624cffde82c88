/*
 * Each of the four constructors passes its message, inner exception, both or neither directly to
 * BaseException, so the type adds no fields or behavior of its own.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Business
{
	public class VersionCompareServerException : BaseException 
	{
		public VersionCompareServerException (String sMessage, Exception innerException) : base(sMessage, innerException) {}
		public VersionCompareServerException (Exception innerException) : base(innerException) {}
		public VersionCompareServerException () : base() {}
		public VersionCompareServerException (String sMessage) : base(sMessage) {}
	}
}
