/*
 * Wraps database failures in the layer's own exception type and lets callers test whether an
 * Oracle error number appears anywhere in an exception's cause chain. Throw checks the given inner
 * exception for the busy-resource code first, so callers get the more specific lock exception in
 * that case and the general one otherwise.
 */
using System;
using Oracle.DataAccess.Client;

namespace Garvidor.Common.Persistence
{
    public class OraclePersistenceException : BaseException
    {
        public OraclePersistenceException(String sMessage, Exception innerException)
            : base(sMessage, innerException) { }
        public OraclePersistenceException(Exception innerException)
            : base(innerException) { }
        public OraclePersistenceException() { }
        public OraclePersistenceException(String sMessage) : base(sMessage) { }

        public bool ContainsError(OracleErrorCode code)
        {
            return ContainsError(this, code);
        }

        private static bool ContainsError(Exception exception, OracleErrorCode code)
        {
            // Follows every InnerException, so an OracleException wrapped at any depth still
            // matches; a null start returns false.
            for (Exception e = exception; e != null; e = e.InnerException)
                if (e is OracleException && ((OracleException)e).Number == (int)code)
                    return true;

            return false;
        }

        public static void Throw(String message, Exception innerException)
        {
            if (OraclePersistenceException.ContainsError(innerException, OracleErrorCode.ResourceBusyAcquireNoWait))
            {
                throw new OracleLockAcquisitionException(message, innerException);
            }
            else
            {
                throw new OraclePersistenceException(message, innerException);
            }
        }
    }
}
