/*
 * Reads repair-progress data for a service order, keyed by the vsWAN string and in two cases also
 * by a phase or image Guid. Each method opens a connection from the given OraclePersistence and
 * builds a stored-procedure command with the inputs and an output ref cursor.
 * OracleDataAdapter.Fill then copies the cursor's rows into a new DataTable, and the connection is
 * closed in a finally block. Errors surface as LorsaFenException. The parameter type is the
 * OraclePersistence base, so any subclass can be passed, including EditorialPersistence or
 * VehiclePersistence. The database queried is whichever one its connection string names.
 */
using System;
using System.Data;
using Garvidor.Common.Persistence;
using Oracle.DataAccess.Client;

namespace Garvidor.Enterprise.Architectural.LorsaFen.RepairProgress
{
    public static class PackageRepairProgress
    {
        /// <summary>
        /// _data is created up front and returned as it stands. A WAN with no matching rows
        /// therefore yields an empty table, never null.
        /// </summary>
        public static System.Data.DataTable GetServiceOrderInfo(string vsWAN, OraclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                // The command is created inside the try, so a failure to open the connection is
                // also wrapped in LorsaFenException, and the finally block still runs.
                OracleCommand command = new OracleCommand("VALDETIA_REST.GETSERVICEORDERINFO", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                // The WAN is bound exactly as given. Null or empty strings are not converted here,
                // unlike in PackageVehicle.
                command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = vsWAN;
                // The cursor is the last parameter under positional binding and must match the
                // procedure's output argument. The adapter reads its rows after execution.
                command.Parameters.Add(new OracleParameter("result_cursor", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                // Fill executes the command and loads every row of the returned cursor, creating
                // the table's columns from the cursor's columns.
                Adapter.Fill(_data);
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((OraclePersistence)persistance).CloseConnection();
                #endregion

            }

            return _data;
        }

        /// <summary>
        /// Follows the same pattern as GetServiceOrderInfo, against the inventory procedure.
        /// </summary>
        public static System.Data.DataTable GetServiceOrderInventory(string vsWAN, OraclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("VALDETIA_REST.GETSERVICEORDERINVENTORY", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = vsWAN;
                command.Parameters.Add(new OracleParameter("result_cursor", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                Adapter.Fill(_data);
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((OraclePersistence)persistance).CloseConnection();
                #endregion
            }

            return _data;
        }

        /// <summary>
        /// Follows the same pattern as GetServiceOrderInfo, against the contacts procedure.
        /// </summary>
        public static System.Data.DataTable GetServiceOrderContacts(string vsWAN, OraclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("VALDETIA_REST.GETSERVICEORDERCONTACTS", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = vsWAN;
                command.Parameters.Add(new OracleParameter("result_cursor", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                Adapter.Fill(_data);
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((OraclePersistence)persistance).CloseConnection();
                #endregion
            }

            return _data;
        }

        /// <summary>
        /// Follows the same pattern as GetServiceOrderInfo, against the phases procedure.
        /// </summary>
        public static System.Data.DataTable GetServiceOrderPhases(string vsWAN, OraclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("VALDETIA_REST.GETSERVICEORDERPHASES", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = vsWAN;
                command.Parameters.Add(new OracleParameter("result_cursor", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                Adapter.Fill(_data);
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((OraclePersistence)persistance).CloseConnection();
                #endregion
            }

            return _data;
        }

        /// <summary>
        /// Adds the phase Guid as a RAW input between the WAN and the cursor. Its order there must
        /// match the procedure's parameters.
        /// </summary>
        public static System.Data.DataTable GetServiceOrderImageList(string vsWAN, Guid vgdPhaseID, OraclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("VALDETIA_REST.GETSOIMAGELIST", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = vsWAN;
                // The phase ID is sent as the 16 bytes of Guid.ToByteArray. It matches a stored
                // RAW value only if that value was written in the same byte order.
                command.Parameters.Add(new OracleParameter("inPhaseID", OracleDbType.Raw)).Value = vgdPhaseID.ToByteArray();
                command.Parameters.Add(new OracleParameter("result_cursor", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                Adapter.Fill(_data);
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((OraclePersistence)persistance).CloseConnection();
                #endregion
            }

            return _data;
        }

        /// <summary>
        /// Has the same shape as the image list but is keyed by an image Guid. The result is still
        /// a DataTable, so the caller reads the image data from its rows.
        /// </summary>
        public static System.Data.DataTable GetServiceOrderImage(string vsWAN, Guid vgdImageID, OraclePersistence persistance)
        {
            DataTable _data = new DataTable();
            try
            {
                OracleCommand command = new OracleCommand("VALDETIA_REST.GETSOIMAGE", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = vsWAN;
                command.Parameters.Add(new OracleParameter("inImageID", OracleDbType.Raw)).Value = vgdImageID.ToByteArray();
                command.Parameters.Add(new OracleParameter("result_cursor", OracleDbType.RefCursor)).Direction = ParameterDirection.Output;

                OracleDataAdapter Adapter = new OracleDataAdapter(command);
                Adapter.Fill(_data);
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((OraclePersistence)persistance).CloseConnection();
                #endregion
            }

            return _data;
        }
    }
}
