/*
 * Exception type for authentication service failures, the same shape as the other service
 * exceptions: a message, an inner exception or both handed on to BaseException.
 */
using System;

namespace Garvidor.Common.Services.Authentication
{
	public class AuthenticationException : Garvidor.Common.BaseException
	{
		public AuthenticationException(System.String sMessage, System.Exception innerException) : base(sMessage, innerException)
		{
		}
		public AuthenticationException(System.Exception innerException) : base(innerException)
		{
		}
		public AuthenticationException(System.String sMessage) : base(sMessage)
		{
		}
	}
}
