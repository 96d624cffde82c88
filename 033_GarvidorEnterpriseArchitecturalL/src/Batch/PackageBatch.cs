/*
 * Writes batch-process rows and their per-row records to the editorial Oracle database through
 * stored procedures in one package. Each method opens a connection from the supplied persistence
 * object, builds a stored-procedure command on it, binds its arguments and runs it without reading
 * any result. The connection is then closed in a finally block. Guids travel as raw byte arrays,
 * and optional Guids become null. A call either returns true or throws a LorsaFenException built
 * from the underlying error, so the boolean never reports a failure.
 */
using System;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Oracle.DataAccess.Client;


namespace Garvidor.Enterprise.Architectural.LorsaFen.Batch
{
    public static class PackageBatch
    {
        /// <summary>
        /// Inserts one batch-process row. Every argument except obid may be null: a missing Guid,
        /// date or email string is sent as a null value.
        /// </summary>
        public static bool InsertBatchProcess(Guid obid,
            Guid? aeeBusRoleObid,
            DateTime? createDate,
            string emailConfirmation,
            DateTime? finalProcessDate,
            DateTime? initialProcessDate,
            Guid? processOriginObid,
            Guid? processStatusObid,
            Guid? processTargetObid,
            EditorialPersistence persistance)
        {
            // This stays false only until ExecuteNonQuery succeeds. Any earlier failure leaves the
            // method through the throw in the catch, so false is never returned.
            bool _bolResult = false;
            // The command is built before the try. An exception from OpenConnection therefore
            // escapes unwrapped, and the finally block does not run for it.
            OracleCommand command = new OracleCommand("PKGBATCHPROCESS_NET.INSERTBATCHPROCESS", ((EditorialPersistence)persistance).OpenConnection().OracleConnection);

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                // ODP.NET binds parameters by position unless BindByName is set, so the order of
                // these Add calls must match the procedure's parameter list. Guid.ToByteArray
                // yields 16 bytes in .NET's Guid byte order.
                command.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw)).Value = obid.ToByteArray();

                // A missing Guid is sent as null rather than as the bytes of Guid.Empty. For
                // example, aeeBusRoleObid = null gives a null inCOMPANY_FK.
                command.Parameters.Add(new OracleParameter("inCOMPANY_FK", OracleDbType.Raw)).Value = aeeBusRoleObid.HasValue ? aeeBusRoleObid.Value.ToByteArray() : null;
                // Nullable dates are assigned directly, so a null createDate boxes to a null
                // value.
                command.Parameters.Add(new OracleParameter("inCREATEDDATE", OracleDbType.Date)).Value = createDate;
                command.Parameters.Add(new OracleParameter("inEMAILFORCONFIRMATION", OracleDbType.Varchar2)).Value = emailConfirmation;
                command.Parameters.Add(new OracleParameter("inFINALPROCDATE", OracleDbType.Date)).Value = finalProcessDate;
                command.Parameters.Add(new OracleParameter("inINITIALPROCDATE", OracleDbType.Date)).Value = initialProcessDate;
                command.Parameters.Add(new OracleParameter("inPROCORIGIN", OracleDbType.Raw)).Value = processOriginObid.HasValue ? processOriginObid.Value.ToByteArray() : null;
                command.Parameters.Add(new OracleParameter("inPROCSTATUS", OracleDbType.Raw)).Value = processStatusObid.HasValue ? processStatusObid.Value.ToByteArray() : null;
                command.Parameters.Add(new OracleParameter("inPROCTARGET", OracleDbType.Raw)).Value = processTargetObid.HasValue ? processTargetObid.Value.ToByteArray() : null;

                // The returned row count is discarded. Success here means only that the procedure
                // ran without raising an error.
                command.ExecuteNonQuery();
                _bolResult = true;
            }
            catch (Exception ex)
            {
                // Wraps every failure, including binding and execution errors, in
                // LorsaFenException, which is built from the original exception.
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((EditorialPersistence)persistance).CloseConnection();
                #endregion
            }

            return _bolResult;
        }

        /// <summary>
        /// Sends the same nine values in the same positional order as InsertBatchProcess, with
        /// nulls handled identically. Only the procedure name differs.
        /// </summary>
        public static bool UpdateBatchProcess(Guid obid,
            Guid? aeeBusRoleObid,
            DateTime? createDate,
            string emailConfirmation,
            DateTime? finalProcessDate,
            DateTime? initialProcessDate,
            Guid? processOriginObid,
            Guid? processStatusObid,
            Guid? processTargetObid,
            EditorialPersistence persistance)
        {
            bool _bolResult = false;
            OracleCommand command = new OracleCommand("PKGBATCHPROCESS_NET.UPDATEBATCHPROCESS", ((EditorialPersistence)persistance).OpenConnection().OracleConnection);

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw)).Value = obid.ToByteArray();

                command.Parameters.Add(new OracleParameter("inCOMPANY_FK", OracleDbType.Raw)).Value = aeeBusRoleObid.HasValue ? aeeBusRoleObid.Value.ToByteArray() : null;
                command.Parameters.Add(new OracleParameter("inCREATEDDATE", OracleDbType.Date)).Value = createDate;
                command.Parameters.Add(new OracleParameter("inEMAILFORCONFIRMATION", OracleDbType.Varchar2)).Value = emailConfirmation;
                command.Parameters.Add(new OracleParameter("inFINALPROCDATE", OracleDbType.Date)).Value = finalProcessDate;
                command.Parameters.Add(new OracleParameter("inINITIALPROCDATE", OracleDbType.Date)).Value = initialProcessDate;
                command.Parameters.Add(new OracleParameter("inPROCORIGIN", OracleDbType.Raw)).Value = processOriginObid.HasValue ? processOriginObid.Value.ToByteArray() : null;
                command.Parameters.Add(new OracleParameter("inPROCSTATUS", OracleDbType.Raw)).Value = processStatusObid.HasValue ? processStatusObid.Value.ToByteArray() : null;
                command.Parameters.Add(new OracleParameter("inPROCTARGET", OracleDbType.Raw)).Value = processTargetObid.HasValue ? processTargetObid.Value.ToByteArray() : null;

                // The row count is ignored. A call whose obid matches no row still returns true
                // unless the procedure itself raises an error.
                command.ExecuteNonQuery();
                _bolResult = true;
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((EditorialPersistence)persistance).CloseConnection();
                #endregion

            }

            return _bolResult;
        }

        /// <summary>
        /// Inserts one record row and passes processObid as inBATCHPROCESS. Unlike the process
        /// methods, both Guids and processDate here are non-nullable, so values are always sent for
        /// them.
        /// </summary>
        public static bool InsertBatchRecord(Guid obid,
            string assessmentNumber,
            string claimReferenceNumber,
            string dateOfIncident,
            byte[] errors,
            string insuredName,
            string insuredSureName,
            string policyNumber,
            DateTime processDate,
            string registration,
            string telephoneContact,
            string vin,
            string yearManufacture,
            Guid processObid,
            Guid processStatusObid,
            EditorialPersistence persistance)            
        {
            bool _bolResult = false;
            OracleCommand command = new OracleCommand("PKGBATCHPROCESS_NET.INSERTBATCHRECORD", ((EditorialPersistence)persistance).OpenConnection().OracleConnection);

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw)).Value = obid.ToByteArray();

                command.Parameters.Add(new OracleParameter("inASSESSMENTNUMBER", OracleDbType.Varchar2)).Value = assessmentNumber;
                command.Parameters.Add(new OracleParameter("inCLAIMREFERENCENUMBER", OracleDbType.Varchar2)).Value = claimReferenceNumber;
                // The incident date and the year of manufacture go as Varchar2 text, so no date or
                // number conversion happens on this side.
                command.Parameters.Add(new OracleParameter("inDATEOFINCIDENT", OracleDbType.Varchar2)).Value = dateOfIncident;
                // The errors bytes are bound as a Blob. A null array is passed straight through as
                // the parameter value.
                command.Parameters.Add(new OracleParameter("inERRORS", OracleDbType.Blob)).Value = errors;
                command.Parameters.Add(new OracleParameter("inINSUREDNAME", OracleDbType.Varchar2)).Value = insuredName;
                command.Parameters.Add(new OracleParameter("inINSUREDSURNAME", OracleDbType.Varchar2)).Value = insuredSureName;
                command.Parameters.Add(new OracleParameter("inPOLICYNUMBER", OracleDbType.Varchar2)).Value = policyNumber;
                command.Parameters.Add(new OracleParameter("inPROCESSEDDATE", OracleDbType.Date)).Value = processDate;
                command.Parameters.Add(new OracleParameter("inREGISTRATION", OracleDbType.Varchar2)).Value = registration;
                command.Parameters.Add(new OracleParameter("inTELCONTACT", OracleDbType.Varchar2)).Value = telephoneContact;
                command.Parameters.Add(new OracleParameter("inVIN", OracleDbType.Varchar2)).Value = vin;
                command.Parameters.Add(new OracleParameter("inYEARMANUFACTURE", OracleDbType.Varchar2)).Value = yearManufacture;
                // The two trailing Guids are converted without a HasValue check because they
                // cannot be null. Their position after yearManufacture must match the procedure.
                command.Parameters.Add(new OracleParameter("inBATCHPROCESS", OracleDbType.Raw)).Value = processObid.ToByteArray();
                command.Parameters.Add(new OracleParameter("inPROCSTATUS", OracleDbType.Raw)).Value = processStatusObid.ToByteArray();


                command.ExecuteNonQuery();
                _bolResult = true;
            }
            catch (Exception ex)
            {
                throw new LorsaFenException(ex);
            }
            finally
            {
                #region CloseConnection
                ((EditorialPersistence)persistance).CloseConnection();
                #endregion

            }

            return _bolResult;
        }
    }
}
