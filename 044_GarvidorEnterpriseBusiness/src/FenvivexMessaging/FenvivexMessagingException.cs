using System;
using System.Runtime.Serialization;

namespace Garvidor.Enterprise.Business.FenvivexMessaging

{
	/// <summary>
	/// Represents an error that occurs during messaging.
	/// </summary>
	[Serializable()]
	public class FenvivexMessagingException : Exception
	{	/// <summary>
		/// Initializes a new instance of the <see cref="FenvivexMessagingException"></see> class.
		/// </summary>
		public FenvivexMessagingException() : base() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="FenvivexMessagingException"></see> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public FenvivexMessagingException(string message) : base(message) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="FenvivexMessagingException"></see> class with a specified error message
		/// and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, or a <b>null</b> reference 
		/// (<b>Nothing</b> in Visual Basic) if no inner exception is specified.</param>
		public FenvivexMessagingException(string message, Exception innerException) : base(message, innerException) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="FenvivexMessagingException"></see> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data 
		/// about the exception being thrown.</param>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual 
		/// information about the source or destination.</param>
		protected FenvivexMessagingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
