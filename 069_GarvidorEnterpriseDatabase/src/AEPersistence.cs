/*
 * Sets up Oracle persistence objects whose user name, password and data source come from
 * enterprise configuration. If any of those lookups throws, it falls back to a named connection
 * string from the application config file. Each instance carries a session id, either the one
 * supplied or a freshly generated one. Static helpers return an instance bound to a company's
 * session: they reuse the first session history row found for that company or save a new one
 * through a temporary instance.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Oracle.DataAccess.Client;


namespace Garvidor.Enterprise.Database
{
    public class AEPersistence : OraclePersistence
    {
        /// <summary>
        /// Name of the connection-string entry read from App.Config or Web.Config when the
        /// configuration lookups fail; it also appears in the error thrown when that entry is
        /// absent.
        /// </summary>
        const string m_constrName = "AEPersistence"; 

        public AEPersistence(Guid SessionId) 
        {
            SetupOraclePersistence(SessionId);
        }
        /// <summary>
        /// Passes Guid.Empty, which the setup treats as no session and replaces with a new random
        /// id.
        /// </summary>
        public AEPersistence()
        {
            SetupOraclePersistence(Guid.Empty);
        }
        public AEPersistence(Guid SessionId, string cfgCountry)
        {
            SetupOraclePersistence(SessionId, cfgCountry);
        }
        private void SetupOraclePersistence(Guid SessionId)
        {
            // One try covers all three lookups, so a failure in any one of them sends the whole
            // setup down the connection-string path.
            try
            {
                UserName = EnterpriseConfig.GetStringValue(ConfigurationValue.DatabaseUserProduction, true);
                Password = EnterpriseConfig.GetStringValue(ConfigurationValue.DatabasePasswordProduction, true);
                DataSource = EnterpriseConfig.GetStringValue(ConfigurationValue.DatabaseDataSourceProduction, true);
            }
            catch
            {
                System.Configuration.ConnectionStringSettings conString = System.Configuration.ConfigurationManager.ConnectionStrings[m_constrName];
                if (conString == null)
                {
                    throw new System.InvalidOperationException(string.Format("The current App.Config or Web.Config file does not contain a {0} connection string setting.", m_constrName));
                }
                ConnectionString = conString.ConnectionString;
                DSLPackageName = "DSL_NET";
            }

            // Guid.Empty means no session was supplied, so a caller can never end up with an empty
            // session id.
            if (SessionId != Guid.Empty)
                SessionID = SessionId;
            else
                SessionID = Guid.NewGuid();
        }

        private void SetupOraclePersistence(Guid SessionId, string cfgCountry)
        {
            try
            {
                // Keys are the production key names suffixed with "-" and the country, so country
                // "DE" reads the user key with "-DE" appended. These calls pass no second boolean
                // argument, unlike the other setup.
                UserName = EnterpriseConfig.GetStringValue(string.Format("{0}-{1}", ConfigurationValue.DatabaseUserProduction, cfgCountry));
                Password = EnterpriseConfig.GetStringValue(string.Format("{0}-{1}", ConfigurationValue.DatabasePasswordProduction, cfgCountry));
                DataSource = EnterpriseConfig.GetStringValue(string.Format("{0}-{1}", ConfigurationValue.DatabaseDataSourceProduction, cfgCountry));
            }
            catch
            {
                System.Configuration.ConnectionStringSettings conString = System.Configuration.ConfigurationManager.ConnectionStrings[m_constrName];
                if (conString == null)
                {
                    throw new System.InvalidOperationException(string.Format("The current App.Config or Web.Config file does not contain a {0} connection string setting.", m_constrName));
                }
                ConnectionString = conString.ConnectionString;
                DSLPackageName = "DSL_NET";
            }

            if (SessionId != Guid.Empty)
                SessionID = SessionId;
            else
                SessionID = Guid.NewGuid();
        }

        public static AEPersistence ForCompany(AEPersistence existingPersistence, Guid company)
        {
            // The cast selects the OraclePersistence overload; without it the call would bind to
            // this same method and recurse forever.
            return ForCompany((OraclePersistence)existingPersistence, company);
        }
        public static AEPersistence ForCompany(OraclePersistence existingPersistence, Guid company)
        {
            // ROWNUM=1 makes Oracle return at most one matching row; with no ordering, which row
            // comes back is not fixed.
            EntityQuery q = new EntityQuery(typeof(AeeSessionHistory), "AEEBUSROLE_FK=:company AND ROWNUM=1", new[] { "company" }, new object[] { company });
            Guid sessionId;
            EntityList sessions = existingPersistence.ExecuteQuery(q);
            if (sessions.Count != 0)
            {
                sessionId = sessions[0].OBID;
            }
            else
            {
                // The new history row is saved through a separate, disposed instance, so the
                // caller's persistence is used only for the query.
                using (AEPersistence newPersistence = new AEPersistence())
                {
                    AeeSessionHistory session = new AeeSessionHistory();
                    // Both the AeeBusRole and Company associations point at the same company id.
                    session.Associated["AeeBusRole"].AssociationKey = new OID(company, true);
                    session.Associated["Company"].AssociationKey = new OID(company, true);
                    session.ClientInformation = "Auto-generated session for company access";
                    session.StartTime = DateTime.UtcNow;
                    newPersistence.SaveEntity(session);
                    sessionId = session.OBID;
                }
            }
            // The returned instance is new, uses the found or saved history OBID as its session
            // id, and is the caller's to dispose.
            return new AEPersistence(sessionId);
        }
        public static AEPersistence ForGlobal()
        {
            AEPersistence ret;
            using (AEPersistence per = new AEPersistence())
            {
                // The temporary instance is disposed once ForCompany returns; the result is a
                // separate instance, so it stays usable.
                ret = ForCompany(per, Guid.Empty);
            }
            return ret;
        }
        /// <summary>
        /// Returns the underlying Oracle transaction only while IsInTransaction reports one and
        /// null otherwise, so callers must check for null.
        /// </summary>
        public OracleTransaction CurrenOracleTransaction
        {
            get
            {
                if (IsInTransaction())
                {
                    return CurrentTransaction.Transaction;
                }
                else
                    return null;
            }
        }
    }
}
