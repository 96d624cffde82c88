/*
 * Sets up an Oracle-backed persistence object for the central database and exposes its active
 * Oracle transaction. Both constructors share one setup routine. It reads credentials and the data
 * source from enterprise configuration, and on any failure falls back to a named connection string
 * from the application config, with a different package name for each path. It then assigns a
 * session id.
 */
using System;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Common;
using Oracle.DataAccess.Client;

namespace Garvidor.Enterprise.CentralPersistance
{
    public class CentralPersistance : OraclePersistence
    {
        #region Constructor

        private const String m_constrName = "CentralPersistance";

        public CentralPersistance(Guid SessionId)
        {
            SetupOraclePersistence(SessionId);
        }

        public CentralPersistance()
        {
            SetupOraclePersistence(Guid.Empty);
        }

        private void SetupOraclePersistence(Guid SessionId)
        {
            try
            {
                UserName = EnterpriseConfig.GetStringValue(ConfigurationValue.DBUserName, true);
                Password = EnterpriseConfig.GetStringValue(ConfigurationValue.DBPassword, true);
                DataSource = EnterpriseConfig.GetStringValue(ConfigurationValue.UserDatabase, true);
                DSLPackageName = "AXCENTRAL_NET";
            }
            catch
            {

                // Any exception from the reads above lands here, so values assigned before the
                // failing read stay set.
                System.Configuration.ConnectionStringSettings consetting = System.Configuration.ConfigurationManager.ConnectionStrings[m_constrName];
                if (consetting == null)
                {
                    throw new InvalidOperationException("The current App.Config or Web.Config file does not contain a " + m_constrName + " connection string setting.");
                }

                ConnectionString = consetting.ConnectionString;
                DSLPackageName = "CYRINIA";
            }
            // Guid.Empty means no session was supplied, so the parameterless constructor always
            // gets a new Guid.
            if (SessionId != Guid.Empty)
                SessionID = SessionId;
            else
                SessionID = Guid.NewGuid();
        }
        #endregion

        #region Properties

        public OracleTransaction CurrenOracleTransaction
        {
            get
            {
                // Yields null outside a transaction, or when the current transaction is not an
                // OracleTransaction, since the as cast gives null then.
                if (IsInTransaction())
                {
                    return CurrentTransaction.Transaction as OracleTransaction;
                }
                return null;
            }
        }
        #endregion
    }
}
