/*
 * Wraps client report failures in one exception type; the inner-only constructor reuses the inner
 * exception's message as its own.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{
	public class ClientReportsException : BaseException
	{
		public ClientReportsException(string sMessage, Exception innerException) : base(sMessage, innerException)
		{
		}

		public ClientReportsException(Exception innerException) : base(innerException.Message, innerException)
		{
		}

		public ClientReportsException(string message) : base(message)
		{
		}

		public ClientReportsException()
		{
		}
	}
}
