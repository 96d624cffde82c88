using System;

namespace Garvidor.Common.Reporting
{
	/// <summary>
	/// Exception class for HTML2PDF occurences.
	/// </summary>
	public class HTML2PDFException : BaseException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public HTML2PDFException() : base()
		{
		}
		/// <summary>
		/// Constructor that encapsulates an inner exception.
		/// </summary>
		/// <param name="baseException">The inner exception that was cause.</param>
		public HTML2PDFException(Exception baseException) : base(baseException)
		{
		}
		/// <summary>
		/// Constructor that includes a message of exactly what this exception was about.
		/// </summary>
		/// <param name="message">The message as to what happened.</param>
		public HTML2PDFException(string message) : base(message)
		{
		}
		/// <summary>
		/// Constructor that accepts an inner exception as well as a message.
		/// </summary>
		/// <param name="baseException">The inner exception.</param>
		/// <param name="message">The message of what occurred and possibly a resolution or contact number.</param>
		public HTML2PDFException(Exception baseException, string message) : base(message,baseException)
		{
		}
	}
}
