/*
 * Exception type for messaging failures that hands a message, an inner exception or both to its
 * base, so callers can catch messaging errors by one type.
 */
using System;

namespace Garvidor.Common.Services.Messaging
{
	/// <summary>
	/// Summary description for MessagingException.
	/// </summary>
	public class MessagingException : Garvidor.Common.BaseException
	{
		public MessagingException(System.String sMessage, System.Exception innerException) : base(sMessage, innerException)
		{
		}
		/// <summary>
		/// BaseMessage.AddAttachment uses this form to wrap whatever the add raised.
		/// </summary>
		public MessagingException(System.Exception innerException) : base(innerException)
		{
		}
		public MessagingException(System.String sMessage) : base(sMessage)
		{
		}
		
	}
}
