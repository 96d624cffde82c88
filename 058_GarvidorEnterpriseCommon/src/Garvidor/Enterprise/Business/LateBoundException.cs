/*
 * Adds no members of its own: each of the four constructors passes its arguments unchanged to the
 * matching BaseException constructor, so all message and inner-exception handling comes from that
 * base.
 */
namespace Garvidor.Enterprise.Business
{
	using System;
	using Garvidor.Common;

	/// <summary>
	/// Deriving from BaseException means that a catch block for the shared base type also catches
	/// this exception.
	/// </summary>
	public class LateBoundException : BaseException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LateBoundException"/> class.
		/// </summary>
		/// <param name="sMessage">The s message.</param>
		/// <param name="innerException">The inner exception.</param>
		public LateBoundException(string sMessage, Exception innerException)
			: base(sMessage, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LateBoundException"/> class.
		/// </summary>
		/// <param name="innerException">The inner exception.</param>
		public LateBoundException(Exception innerException)
			: base(innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LateBoundException"/> class.
		/// </summary>
		public LateBoundException()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LateBoundException"/> class.
		/// </summary>
		/// <param name="sMessage">The s message.</param>
		public LateBoundException(string sMessage)
			: base(sMessage)
		{
		}
	}
}
