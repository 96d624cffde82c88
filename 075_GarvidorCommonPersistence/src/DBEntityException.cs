/*
 * Declares a persistence exception type whose four constructors pass their arguments unchanged to
 * BaseException.
 */
using System;

namespace Garvidor.Common.Persistence
{

	/// <summary>
	/// Deriving from BaseException lets handlers that catch BaseException also catch this type.
	/// </summary>
	public class DBEntityException : BaseException
	{
		#region Public Methods

		public DBEntityException(string sMessage, Exception innerException)
					:base( sMessage, innerException )
		{
		}

		public DBEntityException()
            : base()
		{
		}

		public DBEntityException(string sMessage)
					:base( sMessage )
		{
		}

        public DBEntityException( Exception eException )
            : base( eException )
		{
		}

		#endregion

	}
}
