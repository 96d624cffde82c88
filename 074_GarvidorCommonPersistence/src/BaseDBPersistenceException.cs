using System;

namespace Garvidor.Common.Persistence
{
	/// <summary>
	/// BaseDBPersistenceException.
	/// </summary>
	public class BaseDBPersistenceException : BaseException
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sMessage">Message.</param>
		/// <param name="innerException">Inner Exception.</param>
		public BaseDBPersistenceException(string sMessage,Exception innerException) : base(sMessage, innerException)
		{}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="innerException">Inner Exception.</param>
		public BaseDBPersistenceException(Exception innerException) : base(innerException)
		{}

		/// <summary>
		/// Constructor.
		/// </summary>
		public BaseDBPersistenceException() { }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sMessage">Message.</param>
		public BaseDBPersistenceException(string sMessage) : base(sMessage)
		{ }

		#endregion Constructors
	}
}
