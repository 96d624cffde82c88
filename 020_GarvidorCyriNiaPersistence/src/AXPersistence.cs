/*
 * Sets up an Oracle persistence object for the CYRINIA package from enterprise configuration,
 * falls back to a config-file connection string if any of those reads throws, then fixes the
 * session ID.
 */
namespace Garvidor.CyriNia.Persistence
{
    using Garvidor.Common.Persistence;
    using System;
    using System.Data.Common;

    public class AXPersistence : OraclePersistence
    {
        /// <summary>
        /// Key used only on the fallback path; it must match the config file's connection string
        /// name exactly as spelled.
        /// </summary>
        const string m_constrName = "AXPersistance";
        public AXPersistence( Guid sessionID )
        {
            SetupOraclePersistence(sessionID);
        }
        /// <summary>
        /// Passes Guid.Empty, so a new session ID is generated.
        /// </summary>
        public AXPersistence()
        {
            SetupOraclePersistence(Guid.Empty);
        }

        private void SetupOraclePersistence(Guid SessionId)
        {
            
            try
            {
                base.UserName = Garvidor.Enterprise.Common.EnterpriseConfig.GetStringValue(Garvidor.Enterprise.Common.ConfigurationValue.cyriNiaUserName, true);
                base.Password = Garvidor.Enterprise.Common.EnterpriseConfig.GetStringValue(Garvidor.Enterprise.Common.ConfigurationValue.cyriNiaPassword, true);
                base.DataSource = Garvidor.Enterprise.Common.EnterpriseConfig.GetStringValue(Garvidor.Enterprise.Common.ConfigurationValue.cyriNiaServer, true);
                base.DSLPackageName = "CYRINIA";
            } catch {
                System.Configuration.ConnectionStringSettings colSetting = System.Configuration.ConfigurationManager.ConnectionStrings[m_constrName];
                if (colSetting == null)
                    throw new InvalidOperationException(
                        string.Format(
                        "The current App.Config or Web.Config file does not contain a {0} connection string setting.",
                        m_constrName));
                base.ConnectionString = colSetting.ConnectionString;
                base.DSLPackageName = "CYRINIA";
            }
            // Guid.Empty means no caller session, so a random one is made; otherwise the given ID
            // is kept.
            if (SessionId != Guid.Empty)
                base.SessionID = SessionId;
            else
                base.SessionID = Guid.NewGuid();
        }

        public DbTransaction GetCurrentTransaction()
        {
            // Returns null when there is no current transaction.
            return this.CurrentTransaction?.Transaction;
        }
    }
}
