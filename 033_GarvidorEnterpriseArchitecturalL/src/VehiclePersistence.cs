/*
 * Supplies an OraclePersistence bound to the "VehicleDB" connection string from application
 * configuration, which is the type PackageVehicle expects.
 */
using System.Configuration;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Architectural.LorsaFen
{
    public class VehiclePersistence: OraclePersistence
    {
        private const string _connectionString = "VehicleDB";

        public VehiclePersistence()
        {
            ConnectionStringSettings ConnectionStringSettings = ConfigurationManager.ConnectionStrings[_connectionString];
            // ConnectionStrings returns null for an unknown name. This check fails construction
            // with InvalidOperationException instead of leaving ConnectionString unset.
            if (ConnectionStringSettings != null)
            {
                ConnectionString = ConnectionStringSettings.ConnectionString;
            }
            else
            {
                throw new System.InvalidOperationException(
                    string.Format("The current App.Config or Web.Config file does not contain a {0} connection string setting.", _connectionString));
            }
        }
    }
}
