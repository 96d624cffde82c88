/*
 * Oracle-backed persistence for the event logger; it replaces the base ConnectionString only when
 * given a non-empty string.
 */
using Garvidor.Common.Persistence;

namespace Garvidor.Architectural.EventLogging {
	class LoggingPersistence : OraclePersistence {
        public LoggingPersistence(string connectionString)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                ConnectionString = connectionString;
            }
        }
    }
}
