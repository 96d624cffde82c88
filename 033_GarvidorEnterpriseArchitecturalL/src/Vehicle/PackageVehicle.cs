/*
 * Looks up vehicles and their claims in the vehicle Oracle database through a stored-procedure
 * package, returning each cursor result as a DataTable. Both methods open a connection from
 * VehiclePersistence and fill the table from an output ref cursor. They return from inside the
 * try, so the finally still closes the connection before the caller receives the table. Any error,
 * including a failure to open the connection, is wrapped in LorsaFenException.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;

namespace Garvidor.Enterprise.Architectural.LorsaFen.Vehicle
{
    public static class PackageVehicle
    {
        public static System.Data.DataTable GetVehicles(string licensePlate, string vin, VehiclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("PKGVEHICLEPROCESS_NET.GETVEHICLES", ((VehiclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                // Empty strings are turned into null, so the procedure receives "" and null alike.
                // For example, licensePlate "" sends null, while vin "ABC" is sent as is.
                command.Parameters.Add(new OracleParameter("inLICENSEPLATE", OracleDbType.Varchar2)).Value = (string.IsNullOrEmpty(licensePlate) ? null : licensePlate);
                command.Parameters.Add(new OracleParameter("inVIN", OracleDbType.Varchar2)).Value = (string.IsNullOrEmpty(vin) ? null : vin);
                command.Parameters.Add(new OracleParameter("outCURSOR", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                // Filling completes before the return below, so the table is fully loaded while
                // the connection is still open.
                Adapter.Fill(_data);

                return _data;
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((VehiclePersistence)persistance).CloseConnection();
                #endregion
            }
        }

        public static System.Data.DataTable GetVehicleClaims(int idVehicle, int? assessmentYear, VehiclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("PKGVEHICLEPROCESS_NET.GETVEHICLECLAIMS", ((VehiclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inIDAUTO", OracleDbType.Int32)).Value = idVehicle;
                // A null assessmentYear is passed through as a null value, and no default year is
                // chosen here.
                command.Parameters.Add(new OracleParameter("inASSESSMENTYEAR", OracleDbType.Int32)).Value = assessmentYear;
                command.Parameters.Add(new OracleParameter("outCURSOR", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                Adapter.Fill(_data);

                return _data;
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((VehiclePersistence)persistance).CloseConnection();
                #endregion
            }
        }
    }
}
