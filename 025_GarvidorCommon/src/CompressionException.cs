using System;

namespace Garvidor.Common
{
	/// <summary>
	/// Provides the Exception thrown by CompressedArchive.
	/// </summary>
	public class CompressionException : BaseException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sMessage">The exception message</param>
		/// <param name="innerException">The exception object that caused this exception to
		/// be generated.</param>
		public CompressionException(string sMessage, Exception innerException) : base(sMessage, innerException)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="innerException">The exception object that caused this exception to
		/// be generated.</param>
		public CompressionException(Exception innerException) : base(innerException)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CompressionException()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sMessage">The exception message</param>
		public CompressionException(string sMessage) : base(sMessage)
		{
		}
	}
}
