/*
 * Wraps calls to Oracle stored procedures and a few plain SQL queries, and returns each result as
 * an ADO.NET DataTable. A method either uses the connection handed to the constructor (orclConn)
 * or opens one through an OraclePersistence passed in for that call; in the second case it usually
 * closes it again in a finally block. Most methods follow one sequence: create an OracleCommand,
 * add the input parameters in procedure order, add a RefCursor output last, then let an
 * OracleDataAdapter run the command and fill the table. Every failure is thrown again as a plain
 * Exception that keeps only the message. The nested enum turns the numeric codes returned by the
 * lock procedures into named states.
 */
using System;
using System.Data;
using System.Linq;
using Oracle.DataAccess.Client;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.MessageContracts;

namespace Garvidor.Enterprise.Architectural.SylaRia
{
    /// <summary>
    /// Groups metadata lookups, assessment section reads, searches, back office lock calls and
    /// catalogue queries. No state is kept between calls except the optional connection. ODP.NET
    /// commands bind parameters by position unless BindByName is set, and no method here sets it.
    /// So in every method the order of the Parameters.Add calls must match the parameter order of
    /// the procedure or SQL text, and the parameter names play no part in the match.
    /// </summary>
    public class PackageSylaRia
    {
        /// <summary>
        /// Shared by every method that takes no OraclePersistence, and by StandarizeDTColumnNames.
        /// No method of this class opens, closes or disposes it, so its lifetime belongs to whoever
        /// supplied it.
        /// </summary>
        OracleConnection orclConn = null;

        /// <summary>
        /// Leaves orclConn null. On such an instance, only the overloads that take an
        /// OraclePersistence can run. Every other method would throw once it tries to run a command
        /// with no connection, for example at orclConn.CreateCommand() or at Fill.
        /// </summary>
        public PackageSylaRia()
        { }

        /// <summary>
        /// Stores the caller's connection without opening it. Adapter-based methods cope with a
        /// closed connection, but the ExecuteReader-based catalogue queries need it to be open
        /// already.
        /// </summary>
        public PackageSylaRia(OracleConnection oracleConnection)
        {
            // The reference is kept as-is, so later state changes made by the caller, such as
            // closing or disposing it, are seen by every later call on this instance.
            orclConn = oracleConnection;
        }

        #region Retrieve Metadata

        /// <summary>
        /// Reads the table relation metadata on a connection that this call obtains from
        /// persistence. The finally block disposes the command and then closes the persistence
        /// connection, whether the fill succeeds or fails. The result table is always named
        /// AssmntTableRelation; when the cursor has no rows it comes back empty rather than null.
        /// </summary>
        public DataTable GetAssessmentTableRelations(OraclePersistence persistence)
        {
            DataTable dt = new DataTable("AssmntTableRelation");
            // OpenConnection runs here, before the try begins. If opening fails, that exception
            // reaches the caller unwrapped, and the finally block with CloseConnection is never
            // entered.
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetLorberexTableRelations", persistence.OpenConnection().OracleConnection);

            try
            {
                // The command text is a package-qualified procedure name and not SQL, so the
                // provider issues a procedure call. The only parameter is the ref cursor output
                // through which the rows come back.
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                // Fill runs the command, reads the rows behind the ref cursor and creates the
                // DataTable columns from the cursor's column list. The using statement disposes
                // the adapter as soon as the fill completes.
                using (OracleDataAdapter da = new OracleDataAdapter(dbCommand))
                    da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Only the message text goes forward. The exception type (for example
                // OracleException and its error number), the stack trace and the inner exception
                // are not passed on, so callers can only catch Exception.
                throw new Exception(ex.Message);
            }
            finally
            {
                dbCommand.Dispose();
                // This runs after the command is disposed and on both the success and failure
                // paths, so every call hands the persistence connection back closed.
                persistence.CloseConnection();
            }
            return dt;
        }

        /// <summary>
        /// Exec 'LORBEREX.GetLorberexTableRelations'
        /// </summary>
        /// <returns>DataTable with table 'AssmntTableRelation'</returns>
        public DataTable GetAssessmentTableRelations()
        {
            // Same procedure and result table name as the persistence overload, but run on
            // orclConn with nothing closed afterwards. DbDataAdapter.Fill opens a closed
            // connection just for the call and closes it again, and it leaves an already open one
            // open. So the caller's connection ends the call in the same state it started in.
            DataTable dt = new DataTable("AssmntTableRelation");
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetLorberexTableRelations", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Exec 'LORBEREX.GetTableRelAttachments'
        /// </summary>
        /// <returns>DataTable with table 'AssmntAttchTableRelation'</returns>
        public DataTable GetAssessmentAttachmentsTableRelations()
        {
            // Fetches the attachment table relations through the same single-cursor pattern. The
            // output parameter reuses the name result_messageTableRelations; because binding is by
            // position, only its place as the sole parameter matters.
            DataTable dt = new DataTable("AssmntAttchTableRelation");
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetTableRelAttachments", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                // With no rows returned, dt stays empty but still carries the name
                // AssmntAttchTableRelation and the columns described by the cursor.
                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Exec 'Lorberex.GetTableRelInpart'
        /// </summary>
        /// <returns>DataTable with table 'InpartTableRelation'</returns>
        public DataTable GetInpartTableRelations()
        {
            // Reads the relations metadata for the Inpart tables into a table named
            // InpartTableRelation. The procedure name is written with a mixed-case package prefix.
            // Oracle folds unquoted identifiers to upper case, so this resolves the same way as
            // the LORBEREX spelling used elsewhere.
            DataTable dt = new DataTable("InpartTableRelation");
            OracleCommand dbCommand = new OracleCommand("Lorberex.GetTableRelInpart", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Exec 'Lorberex.GetTableRelInpartStatusItems'
        /// </summary>
        /// <returns>DataTable with table 'InpartStatusTableRelation'</returns>
        public DataTable GetInpartStatusTableRelations()
        {
            // Same single-cursor pattern, against the Inpart status items relations procedure. The
            // result table is named InpartStatusTableRelation.
            DataTable dt = new DataTable("InpartStatusTableRelation");
            OracleCommand dbCommand = new OracleCommand("Lorberex.GetTableRelInpartStatusItems", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Exec 'Lorberex.GetTableRelInpartSupSum'
        /// </summary>
        /// <returns>DataTable with table 'InpartSupplierSummaryTableRelation'</returns>
        public DataTable GetInpartSupplierSummaryTableRelations()
        {
            // Same pattern for the Inpart supplier summary relations. The result table is named
            // InpartSupplierSummaryTableRelation.
            DataTable dt = new DataTable("InpartSupplierSummaryTableRelation");
            OracleCommand dbCommand = new OracleCommand("Lorberex.GetTableRelInpartSupSum", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        public DataTable GetRepairerListTableRelations()
        {
            // Reads the repairer list relations into RepairerListTableRelation. It runs on
            // orclConn, so the caller's connection must be usable for the call.
            DataTable dt = new DataTable("RepairerListTableRelation");
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetTableRelRepairerList", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        public DataTable GetSalvageCheckListTableRelations()
        {
            // Reads the salvage check list relations into SalvageCheckListTableRelation through
            // the usual cursor fill.
            DataTable dt = new DataTable("SalvageCheckListTableRelation");
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetTableRelSalvage", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Exec 'LORBEREX.GetTableRelWrongNotifications'
        /// </summary>
        /// <returns>DataTable with table 'NotificationsTableRelation'</returns>
        public DataTable GetNotificationsTableRelations()
        {
            // Reads the notification relations into NotificationsTableRelation by calling the
            // GetTableRelWrongNotifications procedure.
            DataTable dt = new DataTable("NotificationsTableRelation");
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetTableRelWrongNotifications", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Exec LORBEREX.GetTableRelReportContent'
        /// </summary>
        /// <returns>DataTable with table 'ReportContentTableRelation'</returns>
        public DataTable GetReportContentTableRelations()
        {
            // Reads the report content relations into ReportContentTableRelation. Like the other
            // relation readers here, it takes no input, so the one output cursor is the whole
            // parameter list.
            DataTable dt = new DataTable("ReportContentTableRelation");
            OracleCommand dbCommand = new OracleCommand("LORBEREX.GetTableRelReportContent", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;

                //outparameters  
                dbCommand.Parameters.Add("result_messageTableRelations", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        #endregion Retrieve Metadata

        #region Retrieve Data

        /// <summary>
        /// Fetches assessment events into a table named Events. The seven inputs are sent in
        /// exactly the declared order, followed by the events cursor. Text filters that are null or
        /// empty go to the database as null. Both dates are always sent, and the two flags travel
        /// as integers.
        /// </summary>
        public DataTable GetEvents(string inDocumentID,
                                    string inAEEBusroleId,
                                    string inEvtTrnCodes, 
                                    DateTime iniReqDate, 
                                    DateTime endReqDate, 
                                    bool getLatestEvent, 
                                    bool orderAscending)
        {
            DataTable dt = new DataTable("Events");
            String sProcedureName = "LORBEREX.GetAssessmentEvents";

            // The procedure receives the flags as Int32 numbers, so each bool is reduced to 1 for
            // true and 0 for false. For example, getLatestEvent = true and orderAscending = false
            // send 1 and 0.
            int getLatestEventInt = 0;
            int orderAscendingInt = 0;
            if (getLatestEvent) getLatestEventInt = 1;
            if (orderAscending) orderAscendingInt = 1;

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                // The timeout is in seconds, so a single call may run for up to one hour before
                // the provider cancels it.
                dbCommand.CommandTimeout = 3600;

                OracleParameter inDocumentID_ = dbCommand.Parameters.Add(new OracleParameter("inDocumentID", OracleDbType.Varchar2));
                // The same rule applies to all three text inputs: an empty string is treated like
                // null, and both send a null value. Whatever the procedure does with a null filter
                // then decides the result; the method itself does not filter.
                inDocumentID_.Value = string.IsNullOrEmpty(inDocumentID) ? null : inDocumentID;

                OracleParameter inAEEBusroleId_ = dbCommand.Parameters.Add(new OracleParameter("inAEEBusroleId", OracleDbType.Varchar2));
                inAEEBusroleId_.Value = string.IsNullOrEmpty(inAEEBusroleId) ? null : inAEEBusroleId;

                OracleParameter inEvtTrnCode_ = dbCommand.Parameters.Add(new OracleParameter("inEvtTrnCode", OracleDbType.Varchar2));
                // The caller's inEvtTrnCodes string goes into one Varchar2 parameter unchanged.
                // Any list separator inside it is for the procedure to interpret.
                inEvtTrnCode_.Value = string.IsNullOrEmpty(inEvtTrnCodes) ? null : inEvtTrnCodes;

                OracleParameter inIniReqDate = dbCommand.Parameters.Add(new OracleParameter("inIniReqDate", OracleDbType.Date));
                // DateTime cannot be null, so the date range is always sent. A caller that wants
                // no date limit has to pass bounds wide enough to cover the data.
                inIniReqDate.Value = iniReqDate;

                OracleParameter inFinReqDate = dbCommand.Parameters.Add(new OracleParameter("inFinReqDate", OracleDbType.Date));
                inFinReqDate.Value = endReqDate;

                OracleParameter outgetlatestEvent = dbCommand.Parameters.Add(new OracleParameter("getlatestEvent", OracleDbType.Int32));
                // Despite its variable name, this parameter keeps the default Input direction and
                // carries the 0 or 1 computed above. The same holds for the ordering flag below.
                outgetlatestEvent.Value = getLatestEventInt;

                OracleParameter outorderAscending = dbCommand.Parameters.Add(new OracleParameter("orderAscending", OracleDbType.Int32));
                outorderAscending.Value = orderAscendingInt;

                //outparameters  
                dbCommand.Parameters.Add("result_messageEvents", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                // Fill runs the procedure and copies the cursor rows into dt. The columns keep the
                // names the cursor reports; no renaming step happens in this method.
                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Reads one assessment section from a procedure whose name the caller supplies. It uses a
        /// connection opened through persistence, renames the result columns to standard names, and
        /// closes the persistence connection in finally. The table gets the caller's name and
        /// namespace, so one procedure result can be slotted into a typed dataset structure.
        /// </summary>
        public DataTable GetAssessmentSingleSection(string tableName, 
                                                    string tableNamespace, 
                                                    string packageName,
                                                    string procedureName, 
                                                    Guid inDocumentID,
                                                    OraclePersistence persistence)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            // Both parts are trimmed before joining. For example, " PKG " and "PROC " become
            // "PKG.PROC". A null packageName or procedureName throws here, before the try, so that
            // exception is not rewrapped.
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                persistence.OpenConnection();
                // The command is bound to the OracleConnection exposed by what OpenConnection
                // returns. This connection, not orclConn, carries the call.
                OracleCommand dbCommand = new OracleCommand(sProcedureName, persistence.OpenConnection().OracleConnection);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inDocumentId = dbCommand.Parameters.Add(new OracleParameter("inDocumentId", OracleDbType.Raw));
                // The Guid travels as 16 raw bytes in .NET's ToByteArray layout, where the first
                // three groups are little-endian. For example,
                // 00112233-4455-6677-8899-aabbccddeeff becomes 33 22 11 00 55 44 77 66 88 99 AA BB
                // CC DD EE FF. The stored key must use that same byte order to match.
                inDocumentId.Value = inDocumentID.ToByteArray();

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);

                // StandarizeDTColumnNames runs its lookup on orclConn. A throwaway instance is
                // built around this command's connection so that the lookup uses the open
                // persistence connection, which also works when this instance was built without
                // one.
                new PackageSylaRia(dbCommand.Connection).StandarizeDTColumnNames(ref dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // This only runs after both the section fill and the column renaming have
                // finished, so both database calls use the connection before it is closed.
                persistence.CloseConnection();
            }
            return dt;
        }

        /// <summary>
        /// Same as the persistence overload, but on orclConn and without closing anything. The
        /// renaming step also runs on this instance's own orclConn.
        /// </summary>
        public DataTable GetAssessmentSingleSection(string tableName,
                                                    string tableNamespace,
                                                    string packageName,
                                                    string procedureName,
                                                    Guid inDocumentID)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inDocumentId = dbCommand.Parameters.Add(new OracleParameter("inDocumentId", OracleDbType.Raw));
                inDocumentId.Value = inDocumentID.ToByteArray();

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);

                // Renaming only happens when the section returned at least one row. An empty
                // section keeps the column names reported by the cursor.
                this.StandarizeDTColumnNames(ref dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Reads a repair list section keyed by a company Guid. The caller also chooses the input
        /// parameter's name. With positional binding, that name does not pick the procedure
        /// argument: the id always goes to the first argument and the cursor to the second. The
        /// column names are not standardized.
        /// </summary>
        public DataTable GetRepairListSingleSection(string tableName,
                                                    string tableNamespace,
                                                    string packageName,
                                                    string procedureName,
                                                    Guid inCompanyID,
                                                    string parameterIDName)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inCompanyFK = dbCommand.Parameters.Add(new OracleParameter(parameterIDName, OracleDbType.Raw));
                // The company Guid is sent as 16 bytes in ToByteArray order, like every RAW key in
                // this class.
                inCompanyFK.Value = inCompanyID.ToByteArray();

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Reads a notifications section for one company and feature, bounded by two dates. The
        /// order of the four inputs, two RAW ids and then two dates, must match the procedure
        /// signature, with the cursor last. The column names are left as the cursor reports them.
        /// </summary>
        public DataTable GetNotificationsSingleSection(string tableName,
                                                    string tableNamespace,
                                                    string packageName,
                                                    string procedureName,
                                                    Guid inCompanyID,
                                                    Guid inFeatureByCompID,
                                                    DateTime initialDate,
                                                    DateTime endDate)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inCompanyFK = dbCommand.Parameters.Add(new OracleParameter("inCompanyFK", OracleDbType.Raw));
                inCompanyFK.Value = inCompanyID.ToByteArray();

                OracleParameter inFeatureByCompFK = dbCommand.Parameters.Add(new OracleParameter("inFeatureByCompFK", OracleDbType.Raw));
                // This is a second Guid key, converted the same way as the company id, so both
                // must come from keys stored in ToByteArray byte order.
                inFeatureByCompFK.Value = inFeatureByCompID.ToByteArray();

                OracleParameter inIniDate = dbCommand.Parameters.Add(new OracleParameter("inIniDate", OracleDbType.Date));
                // Both dates are always sent; there is no null option for either bound.
                inIniDate.Value = initialDate;

                OracleParameter inEndDate = dbCommand.Parameters.Add(new OracleParameter("inEndDate", OracleDbType.Date));
                inEndDate.Value = endDate;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Reads report content for one assessment and report type into a caller-named table, with
        /// no column renaming.
        /// </summary>
        public DataTable GetReportContentSingleSection(string tableName,
                                                    string tableNamespace,
                                                    string packageName,
                                                    string procedureName,
                                                    Guid inAssessmentID,
                                                    int inReportType)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inAssessmentFK = dbCommand.Parameters.Add(new OracleParameter("inAssessmentFK", OracleDbType.Raw));
                inAssessmentFK.Value = inAssessmentID.ToByteArray();

                OracleParameter inReportTypeFK = dbCommand.Parameters.Add(new OracleParameter("inReportTypeFK", OracleDbType.Decimal));
                // The int is sent as an Oracle NUMBER through the Decimal type. For example, 3
                // arrives as the number 3.
                inReportTypeFK.Value = inReportType;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// The overload for assessment data pinned to a snapshot. It sends the document id and then
        /// the snapshot id, both as RAW, and renames the columns with the same standard-name lookup
        /// as the single-id overloads.
        /// </summary>
        public DataTable GetAssessmentSingleSection(string tableName,
                                                    string tableNamespace,
                                                    string packageName,
                                                    string procedureName,
                                                    Guid inDocumentID,
                                                    Guid inSnapshotID)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inDocumentId = dbCommand.Parameters.Add(new OracleParameter("inDocumentId", OracleDbType.Raw));
                inDocumentId.Value = inDocumentID.ToByteArray();

                OracleParameter inSnapshotId = dbCommand.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
                inSnapshotId.Value = inSnapshotID.ToByteArray();

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);

                // This runs on orclConn inside the same try, so a failure of the lookup procedure
                // is rewrapped like any fill failure, and the caller gets no partial table.
                this.StandarizeDTColumnNames(ref dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Searches assessments through seven optional text filters and a date range, and returns
        /// rows in a table named Assessments. Empty or null text filters are sent as null, and both
        /// dates are always sent. The nine inputs must stay in this exact order ahead of the
        /// cursor.
        /// </summary>
        public DataTable ExtractAssessmentInformation(string assessmentNumber,
                                                      string claimReferenceNumber,
                                                      string registration,
                                                      string WAN,	
                                                      string eventCode,	
                                                      string VIN,
                                                      string VIN2,
                                                      DateTime iniDate,
                                                      DateTime endDate)
        {
            DataTable dt = new DataTable("Assessments");
            String sProcedureName = "LORBEREX.SearchAssessment";

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inAssessmentNumber = dbCommand.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                // Each optional filter uses the same mapping: "" and null both become a null
                // parameter value, while any other string, including whitespace, is sent as given.
                inAssessmentNumber.Value = string.IsNullOrEmpty(assessmentNumber) ? null : assessmentNumber;

                OracleParameter inClaimReferenceNumber = dbCommand.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
                inClaimReferenceNumber.Value = string.IsNullOrEmpty(claimReferenceNumber) ? null : claimReferenceNumber;

                OracleParameter inRegistration = dbCommand.Parameters.Add(new OracleParameter("inRegistration", OracleDbType.Varchar2));
                inRegistration.Value = string.IsNullOrEmpty(registration) ? null : registration;

                OracleParameter inWAN = dbCommand.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2));
                inWAN.Value = string.IsNullOrEmpty(WAN) ? null : WAN;

                OracleParameter inEventCode = dbCommand.Parameters.Add(new OracleParameter("inEventCode", OracleDbType.Varchar2));
                inEventCode.Value = string.IsNullOrEmpty(eventCode) ? null : eventCode;

                OracleParameter inVIN = dbCommand.Parameters.Add(new OracleParameter("inVIN", OracleDbType.Varchar2));
                inVIN.Value = string.IsNullOrEmpty(VIN) ? null : VIN;

                OracleParameter inVIN2 = dbCommand.Parameters.Add(new OracleParameter("inVIN2", OracleDbType.Varchar2));
                inVIN2.Value = string.IsNullOrEmpty(VIN2) ? null : VIN2;

                OracleParameter inIniDate = dbCommand.Parameters.Add(new OracleParameter("inIniDate", OracleDbType.Date));
                // There is no null option for the range, so a search by assessment number alone
                // still carries both dates.
                inIniDate.Value = iniDate;

                OracleParameter inEndDate = dbCommand.Parameters.Add(new OracleParameter("inEndDate", OracleDbType.Date));
                inEndDate.Value = endDate;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Mirrors ExtractAssessmentInformation, but calls SearchAssessmentByTransaction. It sends
        /// a transaction code in the fifth position where the other search sends an event code;
        /// everything else is the same.
        /// </summary>
        public DataTable SearchAssessmentsByTransaction(string assessmentNumber,
                                                      string claimReferenceNumber,
                                                      string registration,
                                                      string WAN,
                                                      string transactionCode,
                                                      string VIN,
                                                      string VIN2,
                                                      DateTime iniDate,
                                                      DateTime endDate)
        {
            DataTable dt = new DataTable("Assessments");
            String sProcedureName = "LORBEREX.SearchAssessmentByTransaction";

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inAssessmentNumber = dbCommand.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                inAssessmentNumber.Value = string.IsNullOrEmpty(assessmentNumber) ? null : assessmentNumber;

                OracleParameter inClaimReferenceNumber = dbCommand.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
                inClaimReferenceNumber.Value = string.IsNullOrEmpty(claimReferenceNumber) ? null : claimReferenceNumber;

                OracleParameter inRegistration = dbCommand.Parameters.Add(new OracleParameter("inRegistration", OracleDbType.Varchar2));
                inRegistration.Value = string.IsNullOrEmpty(registration) ? null : registration;

                OracleParameter inWAN = dbCommand.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2));
                inWAN.Value = string.IsNullOrEmpty(WAN) ? null : WAN;

                OracleParameter inTransactionCode = dbCommand.Parameters.Add(new OracleParameter("inTransactionCode", OracleDbType.Varchar2));
                inTransactionCode.Value = string.IsNullOrEmpty(transactionCode) ? null : transactionCode;

                OracleParameter inVIN = dbCommand.Parameters.Add(new OracleParameter("inVIN", OracleDbType.Varchar2));
                inVIN.Value = string.IsNullOrEmpty(VIN) ? null : VIN;

                OracleParameter inVIN2 = dbCommand.Parameters.Add(new OracleParameter("inVIN2", OracleDbType.Varchar2));
                inVIN2.Value = string.IsNullOrEmpty(VIN2) ? null : VIN2;

                OracleParameter inIniDate = dbCommand.Parameters.Add(new OracleParameter("inIniDate", OracleDbType.Date));
                inIniDate.Value = iniDate;

                OracleParameter inEndDate = dbCommand.Parameters.Add(new OracleParameter("inEndDate", OracleDbType.Date));
                inEndDate.Value = endDate;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }


        /// <summary>
        /// Paged assessment search. Text filters use the null-when-empty rule, and the insurer and
        /// repairer ids use Guid.Empty to mean null. The dates and paging values are always sent.
        /// Besides the page of rows, the procedure reports a total count through an output
        /// parameter, which is copied into totalRecords.
        /// </summary>
        public DataTable ExtractAssessmentInformationPaginated(string assessmentNumber,
                                                               string claimReferenceNumber,
                                                               string WAN,
                                                               string eventCode,
                                                               Guid insurerId,
                                                               Guid repairerId,
                                                               DateTime iniDate,
                                                               DateTime endDate,
                                                               int currentPage,
                                                               int pageRecords,
                                                               out int totalRecords)
        {
            DataTable dt = new DataTable("Assessments");
            String sProcedureName = "LORBEREX.SearchAssessmentPaginated";

            // Compared with each id filter below. Only an exact Guid.Empty turns into a database
            // null; any other Guid is sent as raw bytes.
            Guid vDefualtGuid = Guid.Empty;

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inAssessmentNumber = dbCommand.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                inAssessmentNumber.Value = string.IsNullOrEmpty(assessmentNumber) ? null : assessmentNumber;

                OracleParameter inClaimReferenceNumber = dbCommand.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
                inClaimReferenceNumber.Value = string.IsNullOrEmpty(claimReferenceNumber) ? null : claimReferenceNumber;

                OracleParameter inWAN = dbCommand.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2));
                inWAN.Value = string.IsNullOrEmpty(WAN) ? null : WAN;

                OracleParameter inEventCode = dbCommand.Parameters.Add(new OracleParameter("inEventCode", OracleDbType.Varchar2));
                inEventCode.Value = string.IsNullOrEmpty(eventCode) ? null : eventCode;

                OracleParameter inInsurerId = dbCommand.Parameters.Add(new OracleParameter("inInsurerId", OracleDbType.Raw));
                // The (object) cast gives both branches of the conditional a common type; without
                // it, DBNull and byte[] would not compile together. DBNull.Value sends an explicit
                // database null for that filter.
                inInsurerId.Value = insurerId == vDefualtGuid ? DBNull.Value : (object)insurerId.ToByteArray();

                OracleParameter inRepairerId = dbCommand.Parameters.Add(new OracleParameter("inRepairerId", OracleDbType.Raw));
                inRepairerId.Value = repairerId == vDefualtGuid ? DBNull.Value : (object)repairerId.ToByteArray();                

                OracleParameter inIniDate = dbCommand.Parameters.Add(new OracleParameter("inIniDate", OracleDbType.Date));
                inIniDate.Value = iniDate;

                OracleParameter inEndDate = dbCommand.Parameters.Add(new OracleParameter("inEndDate", OracleDbType.Date));
                inEndDate.Value = endDate;

                OracleParameter inCurrentPage = dbCommand.Parameters.Add(new OracleParameter("currentPage", OracleDbType.Decimal));
                // The paging values are sent exactly as passed, with no range check. What counts
                // as the first page, and how a zero or negative value is handled, is up to the
                // procedure.
                inCurrentPage.Value = currentPage;

                OracleParameter inPageRecords = dbCommand.Parameters.Add(new OracleParameter("pageRecords", OracleDbType.Decimal));
                inPageRecords.Value = pageRecords;

                // This is declared as an output NUMBER and placed before the cursor. Its value can
                // only be read after the command has run.
                OracleParameter outTotalRecords = dbCommand.Parameters.Add(new OracleParameter("totalRecords", OracleDbType.Decimal, ParameterDirection.Output));


                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);

                // Fill has executed the command, so the output value is filled in. Its text form
                // is parsed, so "42" gives 42. This is the only place the out parameter is
                // assigned; if the parse fails, the exception is rewrapped and the caller gets no
                // count.
                totalRecords = Int32.Parse(outTotalRecords.Value.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }




        /// <summary>
        /// Searches pre-assessments into a table named PreAssessments. Six text filters use the
        /// null-when-empty rule, and the workspace-style id WPId is always sent.
        /// </summary>
        public DataTable ExtractPreAssessmentInformation(string pAssessmentNumber,
                                                      string pClaimReferenceNumber,
                                                      string PPolicy,
                                                      string PRegistration,
                                                      string PWAN,
                                                      string PVIN,
                                                      Guid WPId)
        {
            DataTable dt = new DataTable("PreAssessments");
            String sProcedureName = "LORBEREX.GetPreAssessment";

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inPAssmntNum = dbCommand.Parameters.Add(new OracleParameter("inPAssmntNum", OracleDbType.Varchar2));
                inPAssmntNum.Value = string.IsNullOrEmpty(pAssessmentNumber) ? null : pAssessmentNumber;

                OracleParameter inPClmRefNum = dbCommand.Parameters.Add(new OracleParameter("inPClmRefNum", OracleDbType.Varchar2));
                inPClmRefNum.Value = string.IsNullOrEmpty(pClaimReferenceNumber) ? null : pClaimReferenceNumber;

                OracleParameter inPPolicy = dbCommand.Parameters.Add(new OracleParameter("inPPolicy", OracleDbType.Varchar2));
                inPPolicy.Value = string.IsNullOrEmpty(PPolicy) ? null : PPolicy;

                OracleParameter inPRegistration = dbCommand.Parameters.Add(new OracleParameter("inPRegistration", OracleDbType.Varchar2));
                inPRegistration.Value = string.IsNullOrEmpty(PRegistration) ? null : PRegistration;

                OracleParameter inPWAN = dbCommand.Parameters.Add(new OracleParameter("inPWAN", OracleDbType.Varchar2));
                inPWAN.Value = string.IsNullOrEmpty(PWAN) ? null : PWAN;

                OracleParameter inPVIN = dbCommand.Parameters.Add(new OracleParameter("inPVIN", OracleDbType.Varchar2));
                inPVIN.Value = string.IsNullOrEmpty(PVIN) ? null : PVIN;

                OracleParameter inWPId = dbCommand.Parameters.Add(new OracleParameter("inWPId", OracleDbType.Raw));
                // Unlike the paginated search, there is no Guid.Empty-to-null mapping here, so
                // this argument always receives a 16-byte value.
                inWPId.Value = WPId.ToByteArray();

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;
                                
                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                // The rows are copied into dt with the cursor's column names. Nothing is renamed
                // and no output values are read back.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        #endregion Retrieve Data

        #region Retrieve Utils Data

        /// <summary>
        /// Looks up an assessment's OBID by WAN through the persistence entity search. It returns
        /// Guid.Empty when the search yields null or no entities. When several match, the first
        /// entity in the returned list wins.
        /// </summary>
        public Guid GetAssessmentObidFromWan(string wan, OraclePersistence persistence)
        {
            Guid assessmentOBID = Guid.Empty;
            try
            {
                persistence.OpenConnection();
                // The filter text uses the named bind :wan. The parameter name array and the value
                // array are matched by index, so "wan" is paired with the value of the wan
                // argument.
                EntityList entitylist = persistence.Search("WAN = :wan", null, typeof(Assessment), null, new string[] { "wan" }, new object[] { wan }, 0);
                if ((entitylist != null)&&(entitylist.Count > 0))
                {
                    assessmentOBID = entitylist[0].OBID;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The persistence connection is closed on both success and failure, after the
                // search has completed.
                persistence.CloseConnection();
            }
            return assessmentOBID;
        }

        /// <summary>
        /// Renames the columns of a filled table to standard names. It takes a two-column lookup
        /// from a procedure: column 0 holds a raw column name and column 1 its standard name. For
        /// example, a table column named A with a lookup row (A, B) is renamed B, and a column with
        /// no lookup row keeps its name.
        /// </summary>
        private void StandarizeDTColumnNames(ref DataTable nsDataTable)
        {
            DataTable dtTableFieldsXML = new DataTable();

            try
            {
                // The lookup always runs on orclConn. That is why callers working on a persistence
                // connection wrap that connection in a new instance before calling this.
                OracleCommand dbCommand = new OracleCommand("LORBEREX.GetTableFieldsXMLStandardNames", orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                // The whole lookup is loaded on each call, so renaming one section costs one extra
                // procedure round trip.
                da.Fill(dtTableFieldsXML);

                // With no data rows, the loop is skipped and the columns keep their database
                // names, even though the lookup has already been fetched.
                if (nsDataTable.Rows.Count > 0)
                {
                    foreach (DataColumn item in nsDataTable.Columns)
                    {
                        // The match is an exact, case-sensitive string comparison against lookup
                        // column 0, and FirstOrDefault takes the first matching row if there are
                        // several. A null in column 0 never equals a column name.
                        var standard = dtTableFieldsXML.AsEnumerable().Where(p => p.Field<string>(0) == item.ColumnName).FirstOrDefault();
                        
                        if(standard != null)
                            item.ColumnName = standard[1].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region MAS custom functions

        /// <summary>
        /// Fetches the company model for an external code into a table named dtCompanyModel. A null
        /// or empty code is sent as null.
        /// </summary>
        public DataTable ExtractCompanyModelInformation(string ExternalCode)
        {
            DataTable dt = new DataTable("dtCompanyModel");
            String sProcedureName = "LORBEREX.GetCompanyModel";

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inExternalCode = dbCommand.Parameters.Add(new OracleParameter("inExternalCode", OracleDbType.Varchar2));
                inExternalCode.Value = string.IsNullOrEmpty(ExternalCode) ? null : ExternalCode;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Fetches the user model for a login name into a result table named inLoginName. The login
        /// name is sent through a single Varchar2 parameter whose name has no effect on binding,
        /// followed by the cursor.
        /// </summary>
        public DataTable ExtractUserModelInformation(string LoginName)
        {
            DataTable dt = new DataTable("inLoginName");
            String sProcedureName = "LORBEREX.GetUserModel";

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter ExternalCode = dbCommand.Parameters.Add(new OracleParameter("ExternalCode", OracleDbType.Varchar2));
                ExternalCode.Value = string.IsNullOrEmpty(LoginName) ? null : LoginName;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Reads a report section for one assessment through a caller-named procedure. It sends the
        /// assessment OBID as RAW bytes into a table with the caller's name and namespace, and
        /// unlike GetAssessmentSingleSection it leaves the column names unchanged.
        /// </summary>
        public DataTable GetAssessmentReport(string tableName,
                                             string tableNamespace,
                                             string packageName,
                                             string procedureName,
                                             Guid inAssessmentObid)
        {
            DataTable dt = new DataTable(tableName, tableNamespace);
            String sProcedureName = packageName.Trim() + "." + procedureName.Trim();

            try
            {
                OracleCommand dbCommand = new OracleCommand(sProcedureName, orclConn);
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter inDocumentId = dbCommand.Parameters.Add(new OracleParameter("inDocumentId", OracleDbType.Raw));
                inDocumentId.Value = inAssessmentObid.ToByteArray();

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        #endregion

        #region Preparation Console (Back office blocking)


        /// <summary>
        /// Asks the database to take the back office lock on one assessment for one session and
        /// returns the numeric outcome as a BackOfficeLockStatus. The connection is opened through
        /// persistence but not closed here, so closing it is up to the caller.
        /// </summary>
        public BackOfficeLockStatus AquireBackOfficeLock(Guid assessmentId,
                                                         Guid sessionId,
                                                         bool isOnlineCheckout,
                                                         OraclePersistence persistence)
        {
            string aquireLockResult = null;
            
            try
            {
                // A failure while opening happens inside the try, so it too reaches the caller as
                // a plain Exception.
                OracleCommand dbCommand = new OracleCommand("LORBEREX_NET.AcquireBackOfficeLock", persistence.OpenConnection().OracleConnection);

                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;
                dbCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter inAssessmentId = dbCommand.Parameters.Add(new OracleParameter("inAssessmentId", OracleDbType.Raw));
                inAssessmentId.Value = assessmentId.ToByteArray();

                OracleParameter inSessionId = dbCommand.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
                inSessionId.Value = sessionId.ToByteArray();

                OracleParameter isOnlineCheckout_ = dbCommand.Parameters.Add(new OracleParameter("isOnlineCheckout", OracleDbType.Int32));
                // The flag goes as an Int32 number: 1 for an online checkout, 0 otherwise.
                isOnlineCheckout_.Value = isOnlineCheckout ? 1 : 0;

                OracleParameter aquireLockResult_ = dbCommand.Parameters.Add(new OracleParameter("aquireLockResult", OracleDbType.Int32));
                aquireLockResult_.Size = 22;
                // The result comes back through this Int32 output parameter, which is declared
                // after the three inputs to match the procedure's argument order.
                aquireLockResult_.Direction = ParameterDirection.Output;

                // ExecuteNonQuery is used because the procedure returns its answer through the
                // output parameter and returns no cursor.
                dbCommand.ExecuteNonQuery();

                // The output value is turned into its decimal text, for example "3".
                aquireLockResult = aquireLockResult_.Value.ToString();

                // Enum.Parse accepts a numeric string and maps it by value, so "3" gives
                // LockedByOther. A number with no matching member does not throw; it comes back as
                // an unnamed enum value that callers must allow for.
                return (aquireLockResult == null) ? BackOfficeLockStatus.InvalidAssessmentId : (BackOfficeLockStatus)Enum.Parse(typeof(BackOfficeLockStatus), aquireLockResult); ; 
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Releases the back office lock for an assessment and session. It sends the
        /// errorOnDifferentSession choice as 1 or 0 and maps the output code to
        /// BackOfficeLockStatus the same way as the acquire call. The persistence connection is
        /// opened here but left open.
        /// </summary>
        public BackOfficeLockStatus ReleaseBackOfficeLock(Guid assessmentId,
                                                          Guid sessionId,
                                                          bool errorOnDifferentSession,
                                                          OraclePersistence persistence)
        {
            string aquireLockResult_ = null;

            try
            {
                OracleCommand dbCommand = new OracleCommand("LORBEREX_NET.ReleaseBackOfficeLock", persistence.OpenConnection().OracleConnection);

                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;
                dbCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter inAssessmentId = dbCommand.Parameters.Add(new OracleParameter("inAssessmentId", OracleDbType.Raw));
                inAssessmentId.Value = assessmentId.ToByteArray();

                OracleParameter inSessionId = dbCommand.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
                inSessionId.Value = sessionId.ToByteArray();

                OracleParameter inErrorOnDifferentSession = dbCommand.Parameters.Add(new OracleParameter("inErrorOnDifferentSession ", OracleDbType.Int32));
                // True sends 1 and false sends 0. Because binding is by position, this third
                // parameter reaches the procedure's third argument whatever its name says.
                inErrorOnDifferentSession.Value = errorOnDifferentSession ? 1 : 0;
                
                OracleParameter releaseLockResult = dbCommand.Parameters.Add(new OracleParameter("releaseLockResult", OracleDbType.Int32));
                releaseLockResult.Size = 22;
                releaseLockResult.Direction = ParameterDirection.Output;

                dbCommand.ExecuteNonQuery();

                // For example, a returned 1 becomes "1", which Enum.Parse maps to LockReleased.
                aquireLockResult_ = releaseLockResult.Value.ToString();

                return (aquireLockResult_ == null) ? BackOfficeLockStatus.InvalidAssessmentId : (BackOfficeLockStatus)Enum.Parse(typeof(BackOfficeLockStatus), aquireLockResult_); ; 
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gives names to the integer codes returned by the acquire and release procedures. The
        /// explicit numbers are what Enum.Parse matches, so each one must stay equal to the code
        /// the database sends for that outcome; renumbering a member would silently change what
        /// callers see.
        /// </summary>
        public enum BackOfficeLockStatus
        {
            LockAquired = 0,
            LockReleased = 1,
            LockResumed = 2,
            LockedByOther = 3,
            InvalidAssessmentId = 4,
            InvalidLock = 5,
            InvalidLockRelease = 6,
        }

        #endregion

        #region OnDemandAlgorithm (Norrorio functions)


        /// <summary>
        /// Lists the manufacturers for one country through parameterized SQL instead of a
        /// procedure. Unlike the adapter-based methods, ExecuteReader does not open a connection,
        /// so orclConn must already be open when this runs.
        /// </summary>
        public DataTable ExtractAxManufacturer(SoltarexGetAxManufacturerRequest request)
        {
            DataTable dt = new DataTable();
            string query = @"SELECT OBID, COUNTRY, DATECREATED, DATEUPDATED, MANUFACTURERCODE,DESCRIPTION FROM AMMANUFACTURER WHERE COUNTRY=:inCountry";
            try
            {
                using (OracleCommand dbCommand = orclConn.CreateCommand())
                {
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = query;
                    // The country value is bound to :inCountry, so the text is never spliced into
                    // the SQL string. This is the only bind in the query.
                    dbCommand.Parameters.Add(new OracleParameter("inCountry", OracleDbType.Varchar2)).Value = request.Country;
                    OracleDataReader orclreader = dbCommand.ExecuteReader();
                    // DataTable.Load builds the columns from the reader's schema, in the order of
                    // the SELECT list, and copies every row into dt.
                    dt.Load(orclreader);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }


        /// <summary>
        /// Lists the models of one manufacturer in one country. The binds follow the SQL order:
        /// country first, then manufacturer.
        /// </summary>
        public DataTable ExtractAxModels(SoltarexGetAxModelRequest request)
        {
            DataTable dt = new DataTable();
            string query = @"SELECT OBID,AMMANUFACTURER_FK, COUNTRY, DATECREATED, DATEUPDATED, MODELCODE,DESCRIPTION FROM AMMODEL WHERE COUNTRY=:inCountry AND AMMANUFACTURER_FK = :inManufacturer";
            try
            {
                using (OracleCommand dbCommand = orclConn.CreateCommand())
                {
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = query;
                    dbCommand.Parameters.Add(new OracleParameter("inCountry", OracleDbType.Varchar2)).Value = request.Country;
                    // The manufacturer Guid is turned into text by
                    // DataConversions.ConvertGuidToOracleRaw and upper-cased. It is then bound as
                    // Varchar2 and compared with AMMANUFACTURER_FK, so the comparison depends on
                    // that text form matching how the database compares the column.
                    dbCommand.Parameters.Add(new OracleParameter("inManufacturer", OracleDbType.Varchar2)).Value = DataConversions.ConvertGuidToOracleRaw(request.Manufacturer).ToUpper();
                    OracleDataReader orclreader = dbCommand.ExecuteReader();
                    dt.Load(orclreader);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Lists the parts of one model in one country from AMPARTS. The model Guid is converted
        /// and upper-cased exactly as for models, and bound after the country.
        /// </summary>
        public DataTable ExtractParts(SoltarexGetAxPartsRequest request)
        {
            DataTable dt = new DataTable();
            string query = @"SELECT OBID, AMMODEL_FK, COUNTRY, DATECREATED, DATEUPDATED, POSITION, REFERENCECODE, DESCRIPTION FROM AMPARTS WHERE COUNTRY=:inCountry AND AMMODEL_FK =:inModel";
            try
            {
                using (OracleCommand dbCommand = orclConn.CreateCommand())
                {
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = query;
                    dbCommand.Parameters.Add(new OracleParameter("inCountry", OracleDbType.Varchar2)).Value = request.Country;
                    dbCommand.Parameters.Add(new OracleParameter("inModel", OracleDbType.Varchar2)).Value = DataConversions.ConvertGuidToOracleRaw(request.Model).ToUpper();
                    OracleDataReader orclreader = dbCommand.ExecuteReader();
                    dt.Load(orclreader);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }


        /// <summary>
        /// Lists the versions of one model in one country from AMVERSION, using the same two binds
        /// in the same order as ExtractParts.
        /// </summary>
        public DataTable ExtractAxVersion(SoltarexGetAxVersionRequest request)
        {
            DataTable dt = new DataTable();
            string query = @"SELECT OBID, AMMODEL_FK, COUNTRY, DATECREATED, DATEUPDATED, VERSIONCODE,DESCRIPTION FROM AMVERSION WHERE COUNTRY=:inCountry AND AMMODEL_FK =:inModel";
            try
            {
                using (OracleCommand dbCommand = orclConn.CreateCommand())
                {
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = query;
                    dbCommand.Parameters.Add(new OracleParameter("inCountry", OracleDbType.Varchar2)).Value = request.Country;
                    dbCommand.Parameters.Add(new OracleParameter("inModel", OracleDbType.Varchar2)).Value = DataConversions.ConvertGuidToOracleRaw(request.Model).ToUpper();
                    OracleDataReader orclreader = dbCommand.ExecuteReader();
                    dt.Load(orclreader);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Lists the equipment of one model in one country from AMEQUIPMENT. The rows include the
        /// equipment group key, and the binds match the other model-scoped queries.
        /// </summary>
        public DataTable ExtractAxEquipment(SoltarexGetAxEquipmentRequest request)
        {
            DataTable dt = new DataTable();
            string query = @"SELECT OBID,AMEQGROUP_FK, AMMODEL_FK,  COUNTRY, DATECREATED, DATEUPDATED, EQUIPMENTCODE,DESCRIPTION FROM AMEQUIPMENT WHERE COUNTRY=:inCountry AND AMMODEL_FK =:inModel";
            try
            {
                using (OracleCommand dbCommand = orclConn.CreateCommand())
                {
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = query;
                    dbCommand.Parameters.Add(new OracleParameter("inCountry", OracleDbType.Varchar2)).Value = request.Country;
                    dbCommand.Parameters.Add(new OracleParameter("inModel", OracleDbType.Varchar2)).Value = DataConversions.ConvertGuidToOracleRaw(request.Model).ToUpper();
                    OracleDataReader orclreader = dbCommand.ExecuteReader();
                    dt.Load(orclreader);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Calls a procedure in the NORRORIO_NET_COMMANDS package with four text inputs and a
        /// cursor, and returns the rows in an unnamed table. Unlike the search methods, there is no
        /// empty-to-null mapping here, so an empty string is passed through as given.
        /// </summary>
        public DataTable GetNonMarkedOptionCodes(string CountryCode,
                                                 string ManufacturerCode,
                                                 string ModelCode,
                                                 string MarkedOptionCodes )
        {
            DataTable dt = new DataTable();
            OracleCommand dbCommand = new OracleCommand("NORRORIO_NET_COMMANDS.GetNonMarkedOptionCodes", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter COUNTRY = dbCommand.Parameters.Add(new OracleParameter("inCOUNTRY", OracleDbType.Varchar2)); 
                COUNTRY.Value = CountryCode;

                OracleParameter MANUFACTURERCODE = dbCommand.Parameters.Add(new OracleParameter("inMANUFACTURERCODE", OracleDbType.Varchar2)); 
                MANUFACTURERCODE.Value = ManufacturerCode;

                OracleParameter MODELCODE = dbCommand.Parameters.Add(new OracleParameter("inMODELCODE", OracleDbType.Varchar2)); 
                MODELCODE.Value = ModelCode;

                OracleParameter OPTIONCODES = dbCommand.Parameters.Add(new OracleParameter("inOPTIONCODES", OracleDbType.Varchar2)); 
                // The whole marked option code string is sent as one Varchar2 value. Splitting it
                // into separate codes is left to the procedure.
                OPTIONCODES.Value = MarkedOptionCodes;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Fetches the SMR rows for a manufacturer and model code pair through a
        /// NORRORIO_NET_COMMANDS procedure. Both codes are sent as given, followed by the cursor.
        /// </summary>
        public DataTable GetModelSMR(string ManufacturerCode,
                                     string ModelCode)
        {
            DataTable dt = new DataTable();
            OracleCommand dbCommand = new OracleCommand("NORRORIO_NET_COMMANDS.GetModelSMR", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter MANUFACTURERCODE = dbCommand.Parameters.Add(new OracleParameter("inManufacturerCode", OracleDbType.Varchar2)); 
                MANUFACTURERCODE.Value = ManufacturerCode;

                OracleParameter MODELCODE = dbCommand.Parameters.Add(new OracleParameter("inModelCode", OracleDbType.Varchar2)); 
                MODELCODE.Value = ModelCode;

                //outparameters  
                dbCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }
        
        /// <summary>
        /// Same shape as GetModelSMR against the GetTMO procedure. Here the cursor parameter is
        /// named outMODELS, which, with positional binding, only labels the third argument.
        /// </summary>
        public DataTable GetTMO(string manufacturerCode, string modelCode)
        {
            DataTable dt = new DataTable();
            OracleCommand dbCommand = new OracleCommand("NORRORIO_NET_COMMANDS.GetTMO", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter MANUFACTURERCODE = dbCommand.Parameters.Add(new OracleParameter("inManufacturerCode", OracleDbType.Varchar2));
                MANUFACTURERCODE.Value = manufacturerCode;

                OracleParameter MODELCODE = dbCommand.Parameters.Add(new OracleParameter("inModelCode", OracleDbType.Varchar2));
                MODELCODE.Value = modelCode;


                dbCommand.Parameters.Add("outMODELS", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Fetches the values for a manufacturer, model, manufacture year and optional motor code
        /// through GetValuesFipe. The year is sent as an Int32, and a missing motor code becomes
        /// null.
        /// </summary>
        public DataTable GetFipeValues(string manufacturerCode, string modelCode, int manufactureYear, string motorCode)
        {
            DataTable dt = new DataTable();
            OracleCommand dbCommand = new OracleCommand("NORRORIO_NET_COMMANDS.GetValuesFipe", orclConn);

            try
            {
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 3600;

                OracleParameter MANUFACTURERCODE = dbCommand.Parameters.Add(new OracleParameter("inManufacturerCode", OracleDbType.Varchar2));
                MANUFACTURERCODE.Value = manufacturerCode;

                OracleParameter MODELCODE = dbCommand.Parameters.Add(new OracleParameter("inModelCode", OracleDbType.Varchar2));
                MODELCODE.Value = modelCode;

                OracleParameter INMANUFYEAR = dbCommand.Parameters.Add(new OracleParameter("inManufYear", OracleDbType.Int32));
                INMANUFYEAR.Value = manufactureYear;

                // This parameter is built on its own and added only after its value is chosen. It
                // is still added fourth, ahead of the cursor, so the positional order holds.
                OracleParameter INMOTORCODE = new OracleParameter("inMotorCode", OracleDbType.Varchar2, ParameterDirection.Input);

                if (string.IsNullOrEmpty(motorCode))
                {
                    // Both null and "" end up as a null value, which matches the empty-to-null
                    // rule used by the search methods.
                    INMOTORCODE.Value = null;
                }
                else
                {
                    INMOTORCODE.Value = motorCode;
                }
                dbCommand.Parameters.Add(INMOTORCODE);
                dbCommand.Parameters.Add("outVALUESFIPE", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter da = new OracleDataAdapter(dbCommand);
                // The adapter runs the command and fills dt from the outVALUESFIPE cursor. An
                // empty result gives a table that has columns but no rows.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt;
        }
        #endregion
    }
}
