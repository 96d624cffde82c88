/*
 * Configures an Oracle-backed persistence object: the user, password and data source come from
 * enterprise configuration, and if any of those reads throws, a named connection string from the
 * application config file is used instead. Both constructors route through one setup method, which
 * also sets the package name and the session identifier, generating a new identifier when the
 * given one is empty.
 */
namespace FentaRel.Persistance
{
    using System;
    using System.Configuration;
    using Garvidor.Common.Persistence;
    using Garvidor.Enterprise.Common;

    public class ADPersistance : OraclePersistence
    {
        #region ConstantStrings
        private const string m_constrName = "ADPersistance";
        #endregion

        #region ConstructorsDestructors
        public ADPersistance(Guid SessionId)
        {
            SetupOraclePersistence(SessionId);
        }

        public ADPersistance()
        {
            // Passing Guid.Empty makes setup create a fresh session identifier.
            SetupOraclePersistence(Guid.Empty);
        }
        #endregion

        // READ THE APP SETTING  
        private void SetupOraclePersistence(Guid SessionId)
        {
            ConnectionStringSettings constrs;
            // Any exception from the three reads switches to the config-file path; values assigned
            // before the failure are not cleared.
            try
            {
                // Connect to Database via Enterprise XML
                UserName = EnterpriseConfig.GetStringValue(ConfigurationValue.E2DatabaseUser, true);
                Password = EnterpriseConfig.GetStringValue(ConfigurationValue.E2DatabasePassword, true);
                DataSource = EnterpriseConfig.GetStringValue(ConfigurationValue.E2DatabaseSource, true);

                DSLPackageName = "AEDownLoader";
            }
            catch
            {
                // Connect to Database via config file
                // Read the App Settings of Config file for Server, Database, User Id & Password
                constrs = ConfigurationManager.ConnectionStrings[m_constrName];
                if (constrs == null)
                {
                    // With neither source available, construction fails here.
                    throw new InvalidOperationException(
                        string.Format("The current App.Config or Web.Config file does not contain a {0} connection string setting."
                        , m_constrName));
                }
                ConnectionString = constrs.ConnectionString;

                DSLPackageName = "AEDownLoader";
            }
            if (SessionId != Guid.Empty)
                SessionID = SessionId;
            else
                SessionID = Guid.NewGuid();
        }
    }
}
