/*
 * Runs Oracle stored procedures and plain queries for assessments, and turns their results into
 * DataTables, out values or a single object. Every method follows the same shape. It opens the
 * connection held by the given OraclePersistence and builds an OracleCommand on it. It binds the
 * parameters in the procedure's order, executes, converts the outputs, and closes the connection
 * in a finally block. Any failure inside the try is rethrown as DocumentCommandsException wrapping
 * the original, except in IsAssessmentClosed, which turns every failure into false.
 */
using System;
using System.Linq;
using Garvidor.Common.Persistence;
using Oracle.DataAccess.Client;
using System.Data;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common;
namespace Garvidor.Enterprise.Architectural
{
    public partial class DocumentCommands
    {

        /// <summary>
        /// Runs the claim history search procedure and returns the rows of its output cursor. The
        /// table is created before the call, so a successful call always returns a non-null
        /// DataTable, even when no rows match.
        /// </summary>
        public static DataTable ExecuteHistoryCheckSearchOP(OraclePersistence inPersistence, Guid inWorkProviderId, string inAssessmentNumber,
                                            string inClaimReferenceNumber, string inRegistration, string inVIN, string inVIN2, string inWAN)
        {
            DataTable histCheckSearchResult = new DataTable();

            inPersistence.OpenConnection();
            try
            {
                // OracleCommand binds parameters by position unless BindByName is set, so the Add
                // calls below must follow the procedure's declared parameter order; the parameter
                // names are not what matches them.
                OracleCommand command = new OracleCommand("CHKHISTORY_UTILITIES.HistoricalDataLookUpOP", inPersistence.OpenConnection().OracleConnection);
                command.CommandType = CommandType.StoredProcedure;
                //default timeout to one hour ... 
                command.CommandTimeout = 3600;

                OracleParameter inWP = command.Parameters.Add(new OracleParameter("inWorkProviderId", OracleDbType.Raw));
                // Guid.ToByteArray gives the 16 bytes bound to the RAW parameter; the methods
                // below read RAW IDs back with new Guid(byte[]), which uses the same byte order,
                // so an ID round-trips unchanged.
                inWP.Value = inWorkProviderId.ToByteArray();

                OracleParameter inAssNum = command.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                // IsNullOrEmpty sends null for both null and "", so the procedure cannot tell an
                // empty criterion from a missing one; the same rule applies to every text
                // criterion below.
                inAssNum.Value = String.IsNullOrEmpty(inAssessmentNumber) ? null : inAssessmentNumber;

                OracleParameter inRefNum = command.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
                inRefNum.Value = String.IsNullOrEmpty(inClaimReferenceNumber) ? null : inClaimReferenceNumber;

                OracleParameter inRegNum = command.Parameters.Add(new OracleParameter("inRegistration", OracleDbType.Varchar2));
                inRegNum.Value = String.IsNullOrEmpty(inRegistration) ? null : inRegistration;

                OracleParameter inV1 = command.Parameters.Add(new OracleParameter("inVIN", OracleDbType.Varchar2));
                inV1.Value = String.IsNullOrEmpty(inVIN) ? null : inVIN;

                OracleParameter inV2 = command.Parameters.Add(new OracleParameter("inVIN2", OracleDbType.Varchar2));
                inV2.Value = String.IsNullOrEmpty(inVIN2) ? null : inVIN2;

                OracleParameter inWanCode = command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2));
                inWanCode.Value = String.IsNullOrEmpty(inWAN) ? null : inWAN;

                // The search result arrives through this ref cursor output and not as a return
                // value, so it must stay last in the list, after all six inputs.
                OracleParameter outCursor = command.Parameters.Add("outSearchResult", OracleDbType.RefCursor);
                outCursor.Direction = ParameterDirection.Output;

                OracleDataAdapter OdataAdapter = new OracleDataAdapter(command);

                // Fill executes the command itself and copies the rows of the output cursor into
                // the table, so no separate ExecuteNonQuery is needed.
                OdataAdapter.Fill(histCheckSearchResult);
            }
            catch (Exception e)
            {
                // Any error, including a timeout after the hour set above, reaches the caller as
                // DocumentCommandsException with the original as its inner exception.
                throw new DocumentCommandsException(e);
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed before the table
                // is returned or the exception leaves.
                inPersistence.CloseConnection();
            }

            return histCheckSearchResult;
        }

        //added  for next workprovider code
        public static void GetNextWorkproviderCode(OraclePersistence inPersistence, out int outCode)
        {

            // Returns one more than the highest workprovider code: a maximum of 41 gives 42. The
            // -1 start value survives only if ExecuteScalar returns null. On an empty table MAX
            // still yields one row holding DBNull, which Convert.ToInt32 cannot convert, so the
            // call then throws DocumentCommandsException.
            outCode = -1;

            try
            {
                OracleCommand command = new OracleCommand("select max(code) from workprovider", inPersistence.OpenConnection().OracleConnection);
                command.CommandType = CommandType.Text;

                object code = command.ExecuteScalar();
                if (code != null)
                {
                    outCode = Convert.ToInt32(code) + 1;
                }
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

        }

        // added for next Customer Number
        public static void GetNextCustomerNumber(OraclePersistence inPersistence, out int outNumber)
        {

            outNumber = -1;

            try
            {
                // TO_NUMBER makes MAX compare numerically rather than as text, so 100 ranks above
                // 99; a customer number that is not numeric makes Oracle fail the whole query.
                OracleCommand command = new OracleCommand("select max(to_number(CUSTOMERNUMBER)) from MASTERLIST_CUSTOMERNUMBER", inPersistence.OpenConnection().OracleConnection);
                command.CommandType = CommandType.Text;

                object code = command.ExecuteScalar();
                if (code != null)
                {
                    // The configured CountryCode text is removed from the start of the maximum
                    // before adding one. With CountryCode "31" and a maximum of 31007, the
                    // text becomes "007", which converts to 7 and gives 8.
                    string _countryCode = ConfigManager.Get<string>("CountryCode");
                    string _code = code.ToString();
                    if (!string.IsNullOrEmpty(_countryCode) && _code.StartsWith(_countryCode, StringComparison.Ordinal))
                        _code = _code.Substring(_countryCode.Length);
                    outNumber = Convert.ToInt32(_code) + 1;
                }
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

        }
        /// <summary>
        /// Returns, as text, the OBID of the schedule whose description is exactly 'Standard One
        /// Minute Schedule'. With no such row, scheduleOBID stays null. With several rows,
        /// ExecuteScalar takes the first one returned.
        /// </summary>
        public static void GetDefaultsForCreateCompany(OraclePersistence persistence, out string scheduleOBID)
        {

            scheduleOBID = null;

            try
            {
                OracleCommand command = new OracleCommand("select OBID from aeeschedule where description = 'Standard One Minute Schedule'", persistence.OpenConnection().OracleConnection);
                command.CommandType = CommandType.Text;
                object ScheduleOB = command.ExecuteScalar();
                if (ScheduleOB != null)
                {
                    scheduleOBID = ScheduleOB.ToString();
                }
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }
        }


        #region GetAssessmentCreationDate
        /// <summary>
        /// Get the creationdate of an assessment.
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="assessmentObid"></param>
        /// <param name="creationDate"></param>
        public static void GetCreationDateByAssessment(OraclePersistence persistence, Guid assessmentObid, out DateTime creationDate)
        {
            // MinValue only satisfies the out parameter; a normal return always replaces it with
            // the procedure's date, and any failure throws instead.
            creationDate = DateTime.MinValue;

            // The connection is opened while the command is built, outside the try, so an error
            // while opening is not wrapped in DocumentCommandsException.
            OracleCommand cmdCreationDate = new OracleCommand("DOCUMENTCOMMANDS_NET.GetCreationDateByAsmtFk", persistence.OpenConnection().OracleConnection);
            try
            {
                cmdCreationDate.CommandType = CommandType.StoredProcedure;
                OracleParameter inAssessmentFk = cmdCreationDate.Parameters.Add(new OracleParameter("inAssessmentFk", OracleDbType.Raw));
                inAssessmentFk.Value = assessmentObid.ToByteArray();
                OracleParameter outCreationDate = cmdCreationDate.Parameters.Add(new OracleParameter("outCreationDate", OracleDbType.Date));
                outCreationDate.Direction = ParameterDirection.Output;
                cmdCreationDate.ExecuteNonQuery();

                // The DATE output comes back as an OracleDate whose Value gives the DateTime; a
                // NULL date makes this read fail, and the call throws DocumentCommandsException.
                creationDate = ((Oracle.DataAccess.Types.OracleDate)outCreationDate.Value).Value;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }
        }
        /// <summary>
        /// Get the creationdate of a snapshot.
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="snapshotId"></param>
        /// <param name="creationDate"></param>
        public static void GetCreationDateBySnapshotId(OraclePersistence persistence, Guid snapshotId, out DateTime creationDate)
        {
            creationDate = DateTime.MinValue;
            // Same flow as GetCreationDateByAssessment, but the procedure is keyed by the snapshot
            // ID instead of the assessment ID.
            OracleCommand cmdCreationDate = new OracleCommand("DOCUMENTCOMMANDS_NET.GetCreationDateBySnap", persistence.OpenConnection().OracleConnection);
            try
            {
                cmdCreationDate.CommandType = CommandType.StoredProcedure;
                OracleParameter inSnapshotId = cmdCreationDate.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
                inSnapshotId.Value = snapshotId.ToByteArray();
                OracleParameter outCreationDate = cmdCreationDate.Parameters.Add(new OracleParameter("outCreationDate", OracleDbType.Date));
                outCreationDate.Direction = ParameterDirection.Output;
                cmdCreationDate.ExecuteNonQuery();

                creationDate = ((Oracle.DataAccess.Types.OracleDate)outCreationDate.Value).Value;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }
        }

        #endregion

        #region GetCurrentWorkerAdminInfo
        /// <summary>
        /// Get the info about the admin Info and Current Worker
        /// </summary>
        /// <param name="assignedTo">The Fk Ref of the assigned Bus Role</param>
        /// <param name="currentWorkerId">The current worker id</param>
        /// <param name="dtAdminInfo">The DataTable that will be returned from the DB</param>
        /// <param name="inPersistence">The OraclePersistence</param>
        public static void GetCurrentWorkerAdminInfo(Guid assignedTo, out Guid currentWorkerId, out DataTable dtAdminInfo, OraclePersistence inPersistence)
        {
            // One call returns two results for the assigned business role: the current worker's ID
            // as a RAW output and the admin details as a ref cursor.
            OracleCommand cmdAdminInfo = new OracleCommand("AssessmentCreation.GetCurrentWorkerAdminInfo", inPersistence.OpenConnection().OracleConnection);
            try
            {
                cmdAdminInfo.CommandType = CommandType.StoredProcedure;

                OracleParameter inBusRoleId = cmdAdminInfo.Parameters.Add(new OracleParameter("inAssignedTo", OracleDbType.Raw));
                inBusRoleId.Value = assignedTo.ToByteArray();

                OracleParameter outCurrWorkerId = cmdAdminInfo.Parameters.Add(new OracleParameter("outCurrentWorker", OracleDbType.Raw));
                // A RAW output needs a buffer size; 16 bytes is exactly one Guid, the only length
                // that new Guid(byte[]) accepts.
                outCurrWorkerId.Size = 16;
                outCurrWorkerId.Direction = ParameterDirection.Output;

                OracleParameter outAdminInfo = cmdAdminInfo.Parameters.Add(new OracleParameter("outAdminInfo", OracleDbType.RefCursor));
                outAdminInfo.Direction = ParameterDirection.Output;

                cmdAdminInfo.ExecuteNonQuery();
                // build output params
                if (outCurrWorkerId.Value.ToString() != "null")
                {
                    Byte[] bCurrentWorkerId = ((Oracle.DataAccess.Types.OracleBinary)outCurrWorkerId.Value).Value;
                    currentWorkerId = new Guid(bCurrentWorkerId);
                }
                else
                    currentWorkerId = Guid.Empty;

                // The cursor is read here, before the finally closes the connection it belongs to;
                // the adapter needs no command of its own because Fill takes the cursor directly.
                Oracle.DataAccess.Types.OracleRefCursor resultCursor = (Oracle.DataAccess.Types.OracleRefCursor)outAdminInfo.Value;
                OracleDataAdapter resultBridge = new OracleDataAdapter();
                dtAdminInfo = new DataTable();
                resultBridge.Fill(dtAdminInfo, resultCursor);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion

        #region GetAdminInfoByObid
        /// <summary>
        /// Get the info about the admin by aeebusroleId
        /// </summary>
        /// <param name="AeebusroleId">The Fk Ref of the Bus Role Admin</param>
        /// <param name="dtAdminInfo">The DataTable that will be returned from the DB</param>
        /// <param name="inPersistence ">The OraclePersistence</param>
        public static void GetAdminInfoByObid(Guid AeebusroleId, out DataTable dtAdminInfo, OraclePersistence inPersistence)
        {
            // Same cursor-reading steps as GetCurrentWorkerAdminInfo, keyed by a business role ID,
            // with no worker ID output.
            OracleCommand cmdAdminInfo = new OracleCommand("AssessmentCreation.GetAdminInfoByObid", inPersistence.OpenConnection().OracleConnection);
            try
            {
                cmdAdminInfo.CommandType = CommandType.StoredProcedure;

                OracleParameter inBusRoleId = cmdAdminInfo.Parameters.Add(new OracleParameter("inAeebusroleId", OracleDbType.Raw));
                inBusRoleId.Value = AeebusroleId.ToByteArray();

                OracleParameter outAdminInfo = cmdAdminInfo.Parameters.Add(new OracleParameter("outAdminInfo", OracleDbType.RefCursor));
                outAdminInfo.Direction = ParameterDirection.Output;

                cmdAdminInfo.ExecuteNonQuery();

                Oracle.DataAccess.Types.OracleRefCursor resultCursor = (Oracle.DataAccess.Types.OracleRefCursor)outAdminInfo.Value;
                OracleDataAdapter resultBridge = new OracleDataAdapter();
                dtAdminInfo = new DataTable();
                resultBridge.Fill(dtAdminInfo, resultCursor);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion

        #region GetAdminInfoByLegalCertificate
        /// <summary>
        /// Get the info about the admin by LegalCertificate
        /// </summary>
        /// <param name="LegalCertificate">The Legal certificate</param>
        /// <param name="dtAdminInfo">The DataTable that will be returned from the DB</param>
        /// <param name="inPersistence ">The OraclePersistence</param>
        public static void GetAdminInfoByLegalCertificate(string LegalCertificate, out DataTable dtAdminInfo, OraclePersistence inPersistence)
        {
            // Same as GetAdminInfoByObid, except that the key is the legal certificate text rather
            // than a RAW ID.
            OracleCommand cmdAdminInfo = new OracleCommand("AssessmentCreation.GetAdminInfoByLegalCertificate", inPersistence.OpenConnection().OracleConnection);
            try
            {
                cmdAdminInfo.CommandType = CommandType.StoredProcedure;

                // The parameter carries the certificate text despite the name inAeebusroleId; with
                // positional binding, only its place in the list and its VARCHAR2 type matter.
                OracleParameter inBusRoleId = cmdAdminInfo.Parameters.Add(new OracleParameter("inAeebusroleId", OracleDbType.Varchar2));
                inBusRoleId.Value = LegalCertificate;

                OracleParameter outAdminInfo = cmdAdminInfo.Parameters.Add(new OracleParameter("outAdminInfo", OracleDbType.RefCursor));
                outAdminInfo.Direction = ParameterDirection.Output;

                cmdAdminInfo.ExecuteNonQuery();

                Oracle.DataAccess.Types.OracleRefCursor resultCursor = (Oracle.DataAccess.Types.OracleRefCursor)outAdminInfo.Value;
                OracleDataAdapter resultBridge = new OracleDataAdapter();
                dtAdminInfo = new DataTable();
                resultBridge.Fill(dtAdminInfo, resultCursor);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion

        #region CreateAssessmentInfoNew
        /// <summary>
        /// Create the assessment
        /// </summary>
        public static void CreateAssessmentInfoNew(Guid userId, Guid insuranceCompanyId, bool notInferAssNumOnBridge,
            bool useAssPrePerWP, string countryCode, string assignToCompany, string assignedUser, string poolAssigned,
            OraclePersistence inPersistence, out string new_Originator, out string newAssessmentntNumber,
            out int currentSequence, out string internalReference, out int insuranceWPCode, out Guid assignedUserId,
            out Guid assignedCompanyId, out DataTable dtRate, out Guid poolID, out Guid InitialStatus,
            out string customerNumber, out string currentWorkerTI, out string insurerTI, out string currentWorkerSiteId,
            out string insurerSiteId, out Guid wfDefinitionId, out string statusDescription)
        {
            // Creates an assessment with one call to the procedure and unpacks its outputs: text
            // values, small integers, Guid IDs and a rate cursor. Inputs come first, then outputs,
            // all in the procedure's declared order, because binding is positional.
            OracleCommand cmdAssessmentInfo = new OracleCommand("AssessmentCreation.CreateAssessmentInfoNew", inPersistence.OpenConnection().OracleConnection);
            try
            {
                cmdAssessmentInfo.CommandType = CommandType.StoredProcedure;

                OracleParameter inUserId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inAeeBusRoleId", OracleDbType.Raw));
                inUserId.Value = userId.ToByteArray();

                OracleParameter inInsurCoId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inInsuranceCompanyId", OracleDbType.Raw));
                inInsurCoId.Value = insuranceCompanyId.ToByteArray();

                OracleParameter inNeverGenerateAssNum = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inNotInferAssNumOnBridge", OracleDbType.Int16));
                // The two flags use opposite encodings. For notInferAssNumOnBridge, true sends 0
                // and false sends -1. For useAssPrePerWP, true sends -1 and false sends 0.
                // Swapping either mapping reverses what the procedure receives.
                inNeverGenerateAssNum.Value = notInferAssNumOnBridge ? Convert.ToInt32(0) : -1;

                OracleParameter insertPrefix = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inUseAssPrePerWP", OracleDbType.Int16));
                insertPrefix.Value = useAssPrePerWP ? -1 : 0;

                OracleParameter inCountry = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inCountryCode", OracleDbType.Varchar2));
                // countryCode, assignToCompany and assignedUser are trimmed with no null check, so
                // a null among them throws inside the try and reaches the caller as
                // DocumentCommandsException; countryCode is also upper-cased.
                inCountry.Value = countryCode.Trim().ToUpper();

                OracleParameter inCompany = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inAssignToCompany", OracleDbType.Varchar2));
                inCompany.Value = assignToCompany.Trim();

                OracleParameter inUsr = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inAssignedUser", OracleDbType.Varchar2));
                inUsr.Value = assignedUser.Trim();

                OracleParameter inPool = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inPoolAssigned", OracleDbType.Varchar2));
                // Only the pool name may be null or empty; either case is sent as "", and any
                // other value is trimmed.
                inPool.Value = string.IsNullOrEmpty(poolAssigned) ? "" : poolAssigned.Trim();

                OracleParameter outNew_Originator = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outNew_Originator", OracleDbType.Varchar2));
                // Every VARCHAR2 output needs a Size for its return buffer; the text outputs below
                // use 1000, 100, 16 or 30 characters.
                outNew_Originator.Size = 1000;
                outNew_Originator.Direction = ParameterDirection.Output;

                OracleParameter outNewAssessmentntNumber = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outNewAssessmentntNumber", OracleDbType.Varchar2));
                outNewAssessmentntNumber.Size = 1000;
                outNewAssessmentntNumber.Direction = ParameterDirection.Output;

                OracleParameter outCurrentSequence = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outCurrentSequence", OracleDbType.Int16));
                outCurrentSequence.Direction = ParameterDirection.Output;

                // The rate cursor sits among the other outputs; its position in this list, not
                // where it is read later, is what must match the procedure.
                OracleParameter ourRate = cmdAssessmentInfo.Parameters.Add(new OracleParameter("ourRate", OracleDbType.RefCursor));
                ourRate.Direction = ParameterDirection.Output;

                OracleParameter outinternalReference = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outinternalReference", OracleDbType.Varchar2));
                outinternalReference.Size = 100;
                outinternalReference.Direction = ParameterDirection.Output;

                OracleParameter outInsuranceWPCode = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outInsuranceWPCode", OracleDbType.Int16));
                outInsuranceWPCode.Direction = ParameterDirection.Output;

                OracleParameter outAssignedUserId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outAssignedUserId", OracleDbType.Raw));
                outAssignedUserId.Size = 16;
                outAssignedUserId.Direction = ParameterDirection.Output;

                OracleParameter outAssignedCompanyId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outAssignedCompanyId", OracleDbType.Raw));
                outAssignedCompanyId.Size = 16;
                outAssignedCompanyId.Direction = ParameterDirection.Output;

                OracleParameter outPoolID = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outPoolID", OracleDbType.Raw));
                outPoolID.Size = 16;
                outPoolID.Direction = ParameterDirection.Output;

                OracleParameter outInitialStatus = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outInitialStatus", OracleDbType.Raw));
                outInitialStatus.Size = 16;
                outInitialStatus.Direction = ParameterDirection.Output;

                OracleParameter outCustomerNumber = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outCustomerNumber", OracleDbType.Varchar2));
                outCustomerNumber.Size = 16;
                outCustomerNumber.Direction = ParameterDirection.Output;

                OracleParameter outCurrentWorkerTI = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outCurrentWorkerTI", OracleDbType.Varchar2));
                outCurrentWorkerTI.Size = 16;
                outCurrentWorkerTI.Direction = ParameterDirection.Output;

                OracleParameter outInsurerTI = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outInsurerTI", OracleDbType.Varchar2));
                outInsurerTI.Size = 16;
                outInsurerTI.Direction = ParameterDirection.Output;

                OracleParameter outCurrentWorkerSiteId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outCurrentWorkerSiteId", OracleDbType.Varchar2));
                outCurrentWorkerSiteId.Size = 16;
                outCurrentWorkerSiteId.Direction = ParameterDirection.Output;

                OracleParameter outInsurerSiteId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outInsurerSiteId", OracleDbType.Varchar2));
                outInsurerSiteId.Size = 16;
                outInsurerSiteId.Direction = ParameterDirection.Output;

                OracleParameter outWfDefinitionId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outWfDefinitionId", OracleDbType.Raw));
                outWfDefinitionId.Size = 16;
                outWfDefinitionId.Direction = ParameterDirection.Output;

                OracleParameter outStatusDescription = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outStatusDescription", OracleDbType.Varchar2));
                outStatusDescription.Size = 30;
                outStatusDescription.Direction = ParameterDirection.Output;


                // One execution fills every output parameter; the steps below only read and
                // convert them, and the rate cursor is read last while the connection is still
                // open.
                cmdAssessmentInfo.ExecuteNonQuery();

                //Build output params
                new_Originator = outNew_Originator.Value.ToString();
                newAssessmentntNumber = outNewAssessmentntNumber.Value.ToString();
                // The Int16 outputs are read by converting their text with Convert.ToInt32, so
                // text "12" gives 12, and text that is not a number makes the call throw.
                currentSequence = Convert.ToInt32(outCurrentSequence.Value.ToString());
                internalReference = outinternalReference.Value.ToString();
                insuranceWPCode = Convert.ToInt32(outInsuranceWPCode.Value.ToString());

                //build output id params
                if (outAssignedUserId.Value.ToString() != "null")
                {
                    Byte[] bAssignedUserId = ((Oracle.DataAccess.Types.OracleBinary)outAssignedUserId.Value).Value;
                    assignedUserId = new Guid(bAssignedUserId);
                }
                else
                    assignedUserId = Guid.Empty;

                // The company ID has no "null" branch, so a NULL from the procedure makes this
                // read fail, and the whole call throws DocumentCommandsException.
                Byte[] bAssignedCompanyId = ((Oracle.DataAccess.Types.OracleBinary)outAssignedCompanyId.Value).Value;
                assignedCompanyId = new Guid(bAssignedCompanyId);

                if (outPoolID.Value.ToString() != "null")
                {
                    Byte[] bPoolID = ((Oracle.DataAccess.Types.OracleBinary)outPoolID.Value).Value;
                    poolID = new Guid(bPoolID);
                }
                else
                    poolID = Guid.Empty;

                if (outInitialStatus.Value.ToString() != "null")
                {
                    Byte[] bInitialStatus = ((Oracle.DataAccess.Types.OracleBinary)outInitialStatus.Value).Value;
                    InitialStatus = new Guid(bInitialStatus);
                }
                else
                    InitialStatus = Guid.Empty;

                // String outputs whose text is "null" become string.Empty, so callers get either
                // an empty string or the returned text, never null.
                customerNumber = (outCustomerNumber.Value.ToString() == "null" ? string.Empty : outCustomerNumber.Value.ToString());
                currentWorkerTI = (outCurrentWorkerTI.Value.ToString() == "null" ? string.Empty : outCurrentWorkerTI.Value.ToString());
                insurerTI = (outInsurerTI.Value.ToString() == "null" ? string.Empty : outInsurerTI.Value.ToString());
                currentWorkerSiteId = (outCurrentWorkerSiteId.Value.ToString() == "null" ? string.Empty : outCurrentWorkerSiteId.Value.ToString());
                insurerSiteId = (outInsurerSiteId.Value.ToString() == "null" ? string.Empty : outInsurerSiteId.Value.ToString());

                if (outWfDefinitionId.Value.ToString() != "null")
                {
                    Byte[] bWfDefinitionId = ((Oracle.DataAccess.Types.OracleBinary)outWfDefinitionId.Value).Value;
                    wfDefinitionId = new Guid(bWfDefinitionId);
                }
                else
                    wfDefinitionId = Guid.Empty;

                statusDescription = (outStatusDescription.Value.ToString() == "null" ? string.Empty : outStatusDescription.Value.ToString());

                //build output rate table from the cursor
                Oracle.DataAccess.Types.OracleRefCursor resultCursor = (Oracle.DataAccess.Types.OracleRefCursor)ourRate.Value;
                OracleDataAdapter resultBridge = new OracleDataAdapter();
                dtRate = new DataTable();
                // The rate table is filled last; dtRate is assigned only here, so it exists only
                // when every earlier output converted without error.
                resultBridge.Fill(dtRate, resultCursor);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the Internal Reference Number from a Session ID.
        /// </summary>
        /// <param name="sessionId">The Current Session ID</param>
        /// <param name="workproviderId">The wp of Admin</param>
        /// <param name="internalReference">The Internal Reference Number</param>
        public static void GetInternalReferenceBySessionId(Guid sessionId, Guid workproviderId, out string internalReference, OraclePersistence inPersistence)
        {
            // Looks up the internal reference for a session and work provider with one stored
            // procedure call that has a single text output.
            OracleCommand cmdAssessmentInfo = new OracleCommand("AssessmentCreation.GetInternalRefForSessionId", inPersistence.OpenConnection().OracleConnection);
            try
            {
                cmdAssessmentInfo.CommandType = CommandType.StoredProcedure;

                OracleParameter inSessionId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
                inSessionId.Value = sessionId.ToByteArray();

                OracleParameter inWorkproviderId = cmdAssessmentInfo.Parameters.Add(new OracleParameter("inWorkProviderId", OracleDbType.Raw));
                inWorkproviderId.Value = workproviderId.ToByteArray();

                OracleParameter outinternalReference = cmdAssessmentInfo.Parameters.Add(new OracleParameter("outinternalReference", OracleDbType.Varchar2));
                outinternalReference.Size = 100;
                outinternalReference.Direction = ParameterDirection.Output;

                // The output text is returned as it comes, without the "null"-to-empty mapping
                // that CreateAssessmentInfoNew applies to its string outputs.
                cmdAssessmentInfo.ExecuteNonQuery();

                //Build output params
                internalReference = outinternalReference.Value.ToString();
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion

        /// <summary>
        /// Reads the Closed attribute of the snapshot's assessment summary and returns it as a
        /// bool. Every failure gives false instead of an exception, whether no summary is found,
        /// several are found, or the value is not a bool. A false result therefore covers both an
        /// open assessment and an error.
        /// </summary>
        public static bool IsAssessmentClosed(Guid inSnapshotId, OraclePersistence inPersistence)
        {
            bool bIsClosed = false;

            try
            {
                object status = GetSnapshotAssessmentSummaryAttribute(inSnapshotId, "Closed", inPersistence);

                // A null attribute value counts as not closed; the cast unboxes, so only a boxed
                // bool gets past this line.
                bIsClosed = (bool)(status ?? false);
            }
            catch (Exception)
            {
                bIsClosed = false;
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return bIsClosed;
        }
        /// <summary>
        /// Finds the single SnapshotAssessmentSummary for a snapshot and returns it. When
        /// inAttribute is null it returns the whole entity; otherwise it returns the value of the
        /// named attribute. The connection is opened before the try and closed in its own finally.
        /// </summary>
        public static object GetSnapshotAssessmentSummaryAttribute(Guid inSnapshotId, string inAttribute, OraclePersistence inPersistence)
        {
            object result = null;
            inPersistence.OpenConnection();

            try
            {
                EntityList _assessmentSummaryList;

                string[] sWhereKeys = new string[] { "SNAPSHOTID" };
                // The bind value is the Guid's byte array, the same RAW form the other methods use
                // for IDs, paired by position with the :SNAPSHOTID key.
                object[] oWhereValues = new object[] { inSnapshotId.ToByteArray() };

                _assessmentSummaryList = inPersistence.Search("SNAPSHOTID = :SNAPSHOTID",
                    null,
                    typeof(Garvidor.Enterprise.Entities.SnapshotAssessmentSummary),
                    null,
                    sWhereKeys,
                    oWhereValues,
                    0);

                // Zero or several rows throw with the count found: two rows give "Expected 1,
                // received 2". The catch below then wraps that exception in a second
                // DocumentCommandsException.
                if ((_assessmentSummaryList == null) || (_assessmentSummaryList.Count != 1))
                    throw new DocumentCommandsException(string.Format("Invalid Number of AssessmentSummary Records Found.  Expected 1, " +
                        "received {0}", _assessmentSummaryList == null ? 0 : _assessmentSummaryList.Count));

                SnapshotAssessmentSummary _snpAssessmentSummary = _assessmentSummaryList[0] as SnapshotAssessmentSummary;

                // A null attribute name returns the whole summary entity; any other name returns
                // only that attribute's Value, as IsAssessmentClosed does with "Closed".
                if (inAttribute == null)
                    result = _snpAssessmentSummary;
                else
                    result = _snpAssessmentSummary.Attributes[inAttribute].Value;

                return result;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
    }
}
