/*
 * Supplies an OraclePersistence whose connection string is the "EditorialDB" entry of the
 * application configuration, and fails at construction when that entry is absent.
 */
using System.Configuration;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Architectural.LorsaFen
{
    public class EditorialPersistence : OraclePersistence
    {
        private const string m_constrName = "EditorialDB";

        public EditorialPersistence()
        {
            ConnectionStringSettings ConnectionStringSettings = ConfigurationManager.ConnectionStrings[m_constrName];
            // ConnectionStrings returns null for an unknown name. This check turns a missing entry
            // into an immediate InvalidOperationException.
            if (ConnectionStringSettings != null)
            {
                ConnectionString = ConnectionStringSettings.ConnectionString;
            }
            else
            {
                throw new System.InvalidOperationException(
                    string.Format("The current App.Config or Web.Config file does not contain a {0} connection string setting.", m_constrName));
            }
        }
    }
}
