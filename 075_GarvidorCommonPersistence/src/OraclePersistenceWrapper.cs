/*
 * Sets the package name and connection string on the inherited persistence class; a null or empty
 * argument leaves that property's existing value unchanged.
 */
namespace Garvidor.Common.Persistence
{
    public class OraclePersistenceWrapper : OraclePersistence
    {
        public OraclePersistenceWrapper(string connectionString, string dslPackageName)
        {
            if (!string.IsNullOrEmpty(dslPackageName))
                DSLPackageName = dslPackageName;
            if (!string.IsNullOrEmpty(connectionString))
                ConnectionString = connectionString;
        }
    }
}
