/*
 * Signals failure to acquire an Oracle lock, with four constructors forwarding to
 * OraclePersistenceException.
 */
using System;

namespace Garvidor.Common.Persistence
{
	public class OracleLockAcquisitionException : OraclePersistenceException
	{
		public OracleLockAcquisitionException(String sMessage, Exception innerException) : base(sMessage, innerException)
		{ }
		public OracleLockAcquisitionException(Exception innerException) : base(innerException)
		{ }
		public OracleLockAcquisitionException(): base()
		{ }
		public OracleLockAcquisitionException(String sMessage) : base(sMessage)
		{ }
	}
}
