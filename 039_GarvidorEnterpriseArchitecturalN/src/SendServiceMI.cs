/*
 * Records figures in Oracle for an assessment document that has been sent. Both public entry
 * points go through the private OutputSendMI overload. That overload takes the Assessment root and
 * its normal calculation, and derives two net codes from the first two network destinations. It
 * then runs GenerateMI and saves a DashboardAssessment row with the same AEPersistence.
 * OutputRoutingMI handles vehicles that are neither Car nor Van. After the send call it filters
 * the routed destinations against the returned net codes and builds a recipients string. It then
 * writes an audit log through GenerateAAMILOG, tied to the same calc ID. Each private database
 * helper opens the connection on the persistence it is given, closes it in finally and wraps
 * failures in SendServiceException.
 */
using System;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.AuditEntities;

using Garvidor.Enterprise.Database;

namespace Garvidor.Enterprise.Architectural.Networking
{
	/// <summary>
	/// Summary description for Send Service MI Class
	/// </summary>
	public class SendServiceMI
	{		
		/// <summary>
		/// Names of the Oracle stored procedures that the three private helpers run as
		/// CommandType.StoredProcedure.
		/// </summary>
		private const string GENERATEMI_PROC 		        = "SENDSERVICE.GENERATEMI_CALCID";
        private const string GENERATEAAMILOG_PROC           = "SENDSERVICE.GENERATEAAMILOG_CALCID";
        private const string GETAUDITREF_PROC            = "SENDSERVICE.GETAUDITREF";

        /// <summary>
        /// Sends the assessment keys, session data and dates to GENERATEMI_PROC and returns the
        /// procedure's ioRetVal as an int. The two net codes go in and come back through the ref
        /// parameters. The calc ID comes back through outCalcID.
        /// </summary>
        private static int GenerateMI(
			Guid     inOBID,
			int     inBranchID,
			Guid     inSessionID,
			Guid     inSnapshotID,
			Guid     inSecureCompany_FK,
			int     inNetworked,
			DateTime inCalcDateTime,
			DateTime inSendDateTime,		
			string  inSenderID,
			ref string ioNetCode1,
			ref string ioNetCode2,
			string  inWorkstationVersion,
			int     inImageSentCount,
			int     inSetAuditCode,
			out string outCalcID,
            OraclePersistence inPersistence)
		{
			// ret is assigned only after a successful execute; every failure leaves through the
			// throw, so the return below always has a value.
			int ret;
			// This runs before the try, so an exception from OpenConnection or CreateOracleCommand
			// reaches the caller unwrapped and CloseConnection is not called for it.
			OracleCommand oracmd = inPersistence.OpenConnection().CreateOracleCommand(GENERATEMI_PROC);
			try
			{
				oracmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param;
				param = oracmd.Parameters.Add(new OracleParameter( "inOBID", OracleDbType.Raw));
				// A non-empty Guid is sent as its 16-byte array into a Raw parameter; Guid.Empty
				// is sent as null instead, and the same rule applies to the other Guid inputs.
				param.Value = inOBID != Guid.Empty? inOBID.ToByteArray() : null;
				param = oracmd.Parameters.Add(new OracleParameter( "inBranchID", OracleDbType.Varchar2));
				param.Value = inBranchID;
				param = oracmd.Parameters.Add(new OracleParameter( "inSessionID", OracleDbType.Raw));
				param.Value = inSessionID != Guid.Empty? inSessionID.ToByteArray() : null;
				param = oracmd.Parameters.Add(new OracleParameter( "inSnapShotID", OracleDbType.Raw));
				param.Value = inSnapshotID != Guid.Empty? inSnapshotID.ToByteArray() : null;
				param = oracmd.Parameters.Add(new OracleParameter( "inSecureCompany_FK", OracleDbType.Raw));
				param.Value = inSecureCompany_FK != Guid.Empty? inSecureCompany_FK.ToByteArray() : null;
				param = oracmd.Parameters.Add(new OracleParameter( "inNetworked", OracleDbType.Varchar2));
				param.Value = inNetworked;
				param = oracmd.Parameters.Add(new OracleParameter( "inCalcDateTime", OracleDbType.TimeStamp));
				param.Value = inCalcDateTime;
				param = oracmd.Parameters.Add(new OracleParameter( "inSendDateTime", OracleDbType.TimeStamp));
				param.Value = inSendDateTime;
				param = oracmd.Parameters.Add(new OracleParameter( "inSenderID", OracleDbType.NVarchar2));
				param.Value = inSenderID;
				param = oracmd.Parameters.Add(new OracleParameter( "inNetCode1", OracleDbType.NVarchar2));
				param.Value = ioNetCode1;
				// In/out with Size 8, so the procedure can replace the caller's net code, and the
				// text read back is limited to 8 characters.
				param.Direction = System.Data.ParameterDirection.InputOutput;
				param.Size = 8;
				param = oracmd.Parameters.Add(new OracleParameter( "inNetCode2", OracleDbType.NVarchar2));
				param.Value = ioNetCode2;
				param.Direction = System.Data.ParameterDirection.InputOutput;
				param.Size = 8;
				param = oracmd.Parameters.Add(new OracleParameter( "inWorkstationVersion", OracleDbType.NVarchar2));
				param.Value = inWorkstationVersion;
				param = oracmd.Parameters.Add(new OracleParameter( "inImageSentCount", OracleDbType.Varchar2));
				param.Value = inImageSentCount;
				param = oracmd.Parameters.Add(new OracleParameter( "inSetAuditCode", OracleDbType.Varchar2));
				param.Value = inSetAuditCode;
				param = oracmd.Parameters.Add(new OracleParameter( "outCalcID", OracleDbType.NVarchar2));
				param.Direction = System.Data.ParameterDirection.Output;
				// Output only, limited to 4 characters; this calc ID later links the audit log row
				// to this record.
				param.Size = 4;
				param = oracmd.Parameters.Add(new OracleParameter( "ioRetVal", OracleDbType.Varchar2));
				// Seeded with 0 before the call; the procedure's value is read back below, and
				// OutputSendMI treats any non-zero result as a failure to report.
				param.Value = 0; 
				param.Direction = System.Data.ParameterDirection.InputOutput;
                oracmd.ExecuteNonQuery();

                // Values are read back by parameter name after the execute, so the caller's net
                // codes become whatever the procedure returned.
                ioNetCode1 = oracmd.Parameters["inNetCode1"].Value.ToString();
                ioNetCode2 = oracmd.Parameters["inNetCode2"].Value.ToString();
                outCalcID = oracmd.Parameters["outCalcID"].Value.ToString();
                // The return code goes through ToString and Convert.ToInt32, so a returned "3"
                // becomes 3; text that is not numeric throws, and the catch below wraps that too.
                ret = Convert.ToInt32(oracmd.Parameters["ioRetVal"].Value.ToString());
			}
			catch (Exception e)
			{
				// Any provider or conversion error reaches the caller as SendServiceException,
				// with the original exception inside it.
				throw(new SendServiceException(e));
			}
			finally
			{
                // The connection is closed on success and on failure alike.
                inPersistence.CloseConnection();
			}
			return ret;
		}

        /// <summary>
        /// Generates AAMI transactional audit
        /// </summary>
        /// <param name="inPersistence">Persistence to use</param>
        /// <returns>return value of stored procedure</returns>
        private static bool GenerateAAMILOG(
            DateTime inAuditDateTime,
            string inASSESSMENTNUMBER,
            string inORIGINATOR,
            string inCREATORID,
            string inSenderID,
            string inASSVERNO,
            int inAUDITRES, // 0: passed, 1: failed
            bool inAuthorised, 
            int inASSTYPE,
            string inRECIPIENTS,
            string inCalcID,
            OraclePersistence inPersistence)
        {
            // The method returns this value after a successful call; a failed call throws
            // SendServiceException instead.
            bool ret = true;
            OracleCommand oracmd = inPersistence.OpenConnection().CreateOracleCommand(GENERATEAAMILOG_PROC);
 
            try
            {
                oracmd.CommandType = System.Data.CommandType.StoredProcedure;
                OracleParameter param;
                param = oracmd.Parameters.Add(new OracleParameter("inAuditDateTime", OracleDbType.TimeStamp));
                param.Value = inAuditDateTime;
                param = oracmd.Parameters.Add(new OracleParameter("inASSESSMENTNUMBER", OracleDbType.NVarchar2));
                param.Value = inASSESSMENTNUMBER;

                param = oracmd.Parameters.Add(new OracleParameter("inORIGINATOR", OracleDbType.NVarchar2));
                param.Value = inORIGINATOR;
                param = oracmd.Parameters.Add(new OracleParameter("inCREATORID", OracleDbType.NVarchar2));
                param.Value = inCREATORID;
                param = oracmd.Parameters.Add(new OracleParameter("inSenderID", OracleDbType.NVarchar2));
                param.Value = inSenderID;
                param = oracmd.Parameters.Add(new OracleParameter("inASSVERNO", OracleDbType.NVarchar2));
                param.Value = inASSVERNO;
                // The caller supplies this as the cast of an AuditRuleResultsEnum value.
                param = oracmd.Parameters.Add(new OracleParameter("inAUDITRES", OracleDbType.Varchar2));
                param.Value = inAUDITRES;

                param = oracmd.Parameters.Add(new OracleParameter("inAUTHORISEDFLAG", OracleDbType.Varchar2));
                // The bool is sent as 1 or 0.
                param.Value = inAuthorised ? 1 : 0;

                param = oracmd.Parameters.Add(new OracleParameter("inASSTYPE", OracleDbType.Varchar2));
                param.Value = inASSTYPE;                
                param = oracmd.Parameters.Add(new OracleParameter("inRECIPIENTS", OracleDbType.NVarchar2));
                param.Value = inRECIPIENTS;
                param = oracmd.Parameters.Add(new OracleParameter("inCalcID", OracleDbType.NVarchar2));
                param.Value = inCalcID;
                // No output is read back; the call exists only for the row the procedure writes.
                oracmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw (new SendServiceException(e));
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            return ret;
        }

        /// <summary>
        /// Runs GETAUDITREF_PROC with one in/out parameter. The terminal ID goes in, and whatever
        /// the procedure leaves in that parameter is returned as the audit reference.
        /// </summary>
        private static string GetAuditRef(
            string inTerminalID,
            OraclePersistence inPersistence)
        {
            string result;
            OracleCommand oracmd = inPersistence.OpenConnection().CreateOracleCommand(GETAUDITREF_PROC);

            try
            {
                oracmd.CommandType = System.Data.CommandType.StoredProcedure;
                OracleParameter param;

                param = oracmd.Parameters.Add(new OracleParameter("ioAuditRef", OracleDbType.NVarchar2));
                param.Value = inTerminalID;
                param.Direction = System.Data.ParameterDirection.InputOutput;
                oracmd.ExecuteNonQuery();
                // The result is read from the same parameter that carried the terminal ID in.
                result = oracmd.Parameters["ioAuditRef"].Value.ToString();
            }
            catch (Exception e)
            {
                throw (new SendServiceException(e));
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return result;
        }

        /// <summary>
		/// Output routin MI Method
		/// </summary>
		/// <param name="documentSent">Document Sent</param>
		/// <param name="auditDateTime">Audit Datetime</param>
		/// <param name="senderID">Sender ID</param>
		/// <param name="auditResult">Audit Result</param>
		/// <param name="isAuthorised">Indicates if Authorised</param>
		/// <param name="routedDestinations">Destinations</param>
		/// <param name="imageSentCount">Image Sent Count</param>
		public static void OutputRoutingMI(
			EntityDocument documentSent,
			DateTime auditDateTime,
			string senderID,
            AuditRuleResultsEnum auditResult,
			bool isAuthorised,
            string[] routedDestinations,
			int imageSentCount,
            Guid inSessionID,
            Guid inSnapshotID) // can be EmptyGuid
		{
			// These receive the calc ID and the net codes as returned by the procedure, not as
			// read from the document.
			string outCalcID, netCode1, netCode2;

            // A root that is not an Assessment makes this null, which leads to the "Invalid
            // EntityDocument" exception before any database call.
            Garvidor.Enterprise.Entities.Assessment assesment = documentSent.Root as Garvidor.Enterprise.Entities.Assessment;
            if (assesment != null)
            {
                // For a Car or a Van, the method returns without writing anything.
                if (assesment.DamageEstimate.Model.VehicleType != VehicleTypeEnum.Car &&
                    assesment.DamageEstimate.Model.VehicleType != VehicleTypeEnum.Van)
                {
                    // Arguments are secure company Guid.Empty, networked 1 and set audit code 1.
                    // The public OutputSendMI passes 0 for the audit code, which tells the two
                    // kinds of call apart.
                    OutputSendMI(
                        documentSent,
                        auditDateTime,
                        senderID,
                        imageSentCount,
                        inSessionID,
                        inSnapshotID,
                        Guid.Empty,
                        1,
                        1, // it's an audit
                        out outCalcID,
                        out netCode1,
                        out netCode2
                        );

					// With no routed destinations, the send record above is kept but no audit log
					// is written.
					if (routedDestinations != null && routedDestinations.Length > 0)
					{
						// Kept destinations are packed from index 0; ix counts them, and unused
						// slots stay null.
						string[] netCodes = new string[routedDestinations.Length];
						int ix = 0;
                        foreach (string rd in routedDestinations)
                        {
                            // This drops empty entries and any entry equal to either net code,
                            // ignoring case and surrounding spaces. Example: routed {"ab1 ",
                            // "XY2", "xy2", "CD3"} with netCode1 "AB1". "ab1 " is dropped, "XY2"
                            // is kept, "xy2" is dropped as a duplicate below, and "CD3" is kept,
                            // so ix ends at 2.
                            if (!String.IsNullOrEmpty(rd) && 
                                rd.Trim().ToUpper() != netCode1.Trim().ToUpper() &&
                                rd.Trim().ToUpper() != netCode2.Trim().ToUpper())
                            {
                                bool unique = true;
                                // The duplicate scan runs only once something is kept; the
                                // empty-string check skips the null slots not yet filled.
                                if (ix > 0)
                                {
                                    foreach (string nc in netCodes)
                                    {
                                        // Duplicates are matched with the same trim and upper-case
                                        // rule as the net code check.
                                        if (!string.IsNullOrEmpty(nc) && nc.Trim().ToUpper() == rd.Trim().ToUpper())
                                        {
                                            unique = false;
                                            break;
                                        }
                                    }
                                }

                                if (unique)
                                {
                                    netCodes[ix] = rd;
                                    ix++;
                                }
                            }
                        }

                        // If every destination was filtered out, no audit log is written.
                        if (ix > 0)
                        {
                            // A fresh persistence, disposed at the end of the block, separate from
                            // the one used for the send record.
                            using (AEPersistence persistence = new AEPersistence())
                            {
                                string recipients;
                                // Only netCodes[0] is used. When authorised, the audit reference
                                // for it is appended. Example: netCodes[0] "XY2" with reference
                                // "R9" gives "XY2,R9", and an empty reference gives "XY2".
                                if (isAuthorised)
                                {
                                    recipients = GetAuditRef(netCodes[0], persistence);
                                    if (String.IsNullOrEmpty(recipients))
                                    {
                                        recipients = netCodes[0];
                                    }
                                    else
                                    {
                                        recipients = netCodes[0] + "," + recipients;
                                    }
                                }
                                else
                                {
                                    recipients = netCodes[0]; 
                                }
                                // The outCalcID from the send call ties this audit log to that
                                // record; the vehicle type enum is passed as its int value.
                                if (!SendServiceMI.GenerateAAMILOG(
                                    auditDateTime,
                                    assesment.AssessmentNumber,
                                    assesment.Originator,
                                    assesment.CreatorSiteId,
                                    senderID,
                                    assesment.WorkstationVersion,
                                    (int)auditResult,
                                    isAuthorised,
                                    (int)assesment.DamageEstimate.Model.VehicleType,
                                    recipients,
                                    outCalcID,
                                    persistence))
                                {
                                    throw new SendServiceException("AAMILOG Generation Failed!");     
                                }
                            }
                        }
					}
                }
            }
            else
            {
                // Raised before any database work when the root is not an Assessment.
                throw (new SendServiceException("Invalid EntityDocument"));     
            }
 		}

        /// <summary>
        /// Output Send MI
        /// </summary>
        /// <param name="documentSent">Document Sent</param>
        /// <param name="sendDateTime">Send DateTime</param>
        /// <param name="senderID">Sender ID</param>
        /// <param name="imageSentCount">Image Sent Count</param>
        public static void OutputSendMI(
            EntityDocument documentSent,
            DateTime sendDateTime,
            string senderID,
            int imageSentCount,
            Guid inSessionID,
            Guid inSnapshotID) //Guid.Empty possible
        {
            // The outputs of the private overload are not needed here and are discarded.
            string outCalcID, netCode1, netCode2;
            // Networked is 1 and set audit code is 0, so this is recorded as a plain send rather
            // than an audit.
            OutputSendMI(
                documentSent,
                sendDateTime,
                senderID,
                imageSentCount,
                inSessionID,
                inSnapshotID,
                Guid.Empty,
                1,
                0,
                out outCalcID,
                out netCode1,
                out netCode2
                );
        }

		/// <summary>
		/// MI Output Method
		/// </summary>
		/// <param name="documentSent">Document Sent</param>
		/// <param name="sendDateTime">Send DateTime</param>
		/// <param name="senderID">Sender ID</param>
		/// <param name="imageSentCount">Image Send Count</param>
		/// <param name="inSessionID">Session ID</param>
		/// <param name="inSnapshotID">Snapshot ID</param>
		/// <param name="inSecureCompany_FK">Secure Company FK</param>
		/// <param name="inNetworked">Networked</param>
		/// <param name="inSetAuditCode">Set Audit Code</param>
		/// <param name="outCalcID">out CalcID</param>
		/// <param name="oNetCode1">out Net Code 1</param>
		/// <param name="oNetCode2">out Net Code 2</param>
		/// <returns></returns>
		private static int OutputSendMI(
			EntityDocument documentSent,
			DateTime sendDateTime,
			string senderID,
			int imageSentCount,
			Guid inSessionID,
			Guid inSnapshotID, //can be EmptyGuid
			Guid inSecureCompany_FK, //Guid.Empty is OK
			int inNetworked,
			int inSetAuditCode,
			out string outCalcID,
			out string oNetCode1,
			out string oNetCode2)
		{
			int ret;
			// Net codes default to empty strings when the assessment has fewer than two network
			// destinations.
			string netCode1 = "";
			string netCode2 = "";

            Garvidor.Enterprise.Entities.Assessment assesment = documentSent.Root as Garvidor.Enterprise.Entities.Assessment;

            // This requires an Assessment with a DamageEstimate and at least one Calculation;
            // otherwise it throws "Invalid EntityDocument" without touching the database.
            if (assesment != null && assesment.DamageEstimate != null && assesment.DamageEstimate.Calculation != null && assesment.DamageEstimate.Calculation.Count > 0)
            {
                // Finds the calculation whose CalculationType is Normal; its date and totals feed
                // both the procedure and the dashboard row.
                Garvidor.Enterprise.Entities.Calculation calcRecord = assesment.DamageEstimate.Calculation.FindEntity(
                    "CalculationType", Garvidor.Enterprise.Entities.CalculationTypeEnum.Normal)
                    as Garvidor.Enterprise.Entities.Calculation;
                if (calcRecord != null)
                {
                    // ToLocation of the first destination becomes netCode1 and of the second
                    // becomes netCode2. With one destination, netCode2 stays "", and any entries
                    // after the second are ignored.
                    if (assesment.NetworkDestination != null && assesment.NetworkDestination.Count > 0)
                    {
                        netCode1 = assesment.NetworkDestination[0].ToLocation;
                        if (assesment.NetworkDestination != null && assesment.NetworkDestination.Count > 1)
                        {
                            netCode2 = assesment.NetworkDestination[1].ToLocation;
                        }
                    }

                    // Every database step below shares this catch, so an exception from GenerateMI
                    // is wrapped a second time.
                    try
                    {
                        // One persistence serves the procedure call, the lookups and the dashboard
                        // save, and it is disposed when the block ends.
                        using(AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
                        {
                            // The netCode1 and netCode2 locals are overwritten with the
                            // procedure's values, and outCalcID is set here.
                            ret = SendServiceMI.GenerateMI(
                                assesment.OID.OBID,
                                assesment.OID.BranchID,
                                inSessionID,
                                inSnapshotID,
                                inSecureCompany_FK,
                                inNetworked,
                                calcRecord.CalculationDate,
                                sendDateTime,
                                senderID,
                                ref netCode1,
                                ref netCode2,
                                assesment.WorkstationVersion,
                                imageSentCount,
                                inSetAuditCode,
                                out outCalcID,
                                persistence
                                );

                            // Builds a dashboard row from the assessment, the session and the
                            // normal calculation.
                            Garvidor.Enterprise.Entities.DashboardAssessment dashboardAEntity = new Garvidor.Enterprise.Entities.DashboardAssessment();
                            dashboardAEntity.AssessmentId = assesment.OID.OBID;
                            // Company, user and workgroup are resolved from inSessionID on the
                            // same persistence.
                            dashboardAEntity.CompanyId = Garvidor.Enterprise.Architectural.DocumentCommands.GetCompanyIDFromSessionID(inSessionID, persistence);
                            Guid userId = Guid.Empty;
                            Guid workgroupId = Guid.Empty;
                            Garvidor.Enterprise.Architectural.DocumentCommands.GetSessionDetails(inSessionID, out userId, out workgroupId, persistence);
                            dashboardAEntity.EstimatorId = userId;
                            dashboardAEntity.CreationDate = sendDateTime;
                            dashboardAEntity.GrandTotalExcludingVat = calcRecord.GrandTotalExcludingVAT;
                            dashboardAEntity.ImagesSent = (imageSentCount > 0);
                            dashboardAEntity.NumberImagesSent = imageSentCount;
                            // Looks up the terminal by a filter built from senderID, lower-cased
                            // and with single quotes doubled, so "ab'c" becomes terminalid =
                            // 'ab''c'. A null senderID throws here and is wrapped by the catch.
                            Garvidor.Common.BaseEntities.EntityList terminalTel = (Garvidor.Common.BaseEntities.EntityList)persistence.LoadEntity(
                                "terminalid = '" + senderID.ToLower().Replace("'", "''") + "'",
                                string.Empty,
                                typeof(Garvidor.Enterprise.Entities.MasterList_TerminalId),
                                null, null
                                );
                            // SiteId is set only when the first result is a MasterList_TerminalId;
                            // otherwise it keeps its default.
                            if (terminalTel != null && terminalTel.Count > 0 && terminalTel[0] is Garvidor.Enterprise.Entities.MasterList_TerminalId)
                            {
                                dashboardAEntity.SiteId = ((Garvidor.Enterprise.Entities.MasterList_TerminalId)terminalTel[0]).SiteId.OBID;
                            }
                            dashboardAEntity.SnapshotId = inSnapshotID;
                            dashboardAEntity.WorkproviderId = assesment.WorkProvider.OBID;
                            dashboardAEntity.TotalLabour = calcRecord.GeneralCosts.TotalLabourAmt;
                            // A null RepairEstDuration is stored as 0 hours.
                            dashboardAEntity.TotalLabourHours = assesment.Claim.IsNull.RepairEstDuration ? 0 : (double)assesment.Claim.RepairEstDuration; 
                            // A null salvage category is stored as 0.
                            if (!assesment.Vehicle.Salvage.IsNull.SalvageCategory)
                                dashboardAEntity.SalvageCategory = (int)assesment.Vehicle.Salvage.SalvageCategory;
                            else
                                dashboardAEntity.SalvageCategory = 0;
                            dashboardAEntity.TotalOther = calcRecord.GeneralCosts.TotalAdditionalAmt;
                            dashboardAEntity.TotalPaint = calcRecord.GeneralCosts.TotalPaintMaterialAmt;
                            dashboardAEntity.TotalParts = calcRecord.GeneralCosts.TotalPartsAmt; 
                            // Saved before ret is checked, so the row is written even when the
                            // procedure reports a non-zero code.
                            persistence.SaveEntity(dashboardAEntity);
                            // A non-zero return code is not thrown. It builds an event carrying
                            // the call's inputs and outputs, and the code is still returned to the
                            // caller.
                            if (ret != 0)
                            {
                                Garvidor.Common.Services.EventLogging.Entities.ApplicationEvent logApplicationEvent = 
                                    SendServiceMILogger.CreateComplexEvent(
                                    assesment.OID.OBID,
                                    string.Format("Calculation History Duplication Failed! Error Type {0}", ret),
                                    Garvidor.Common.Services.EventLogging.Entities.EventVisibilityEnum.Technical
                                    );

                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "BranchID", assesment.OID.BranchID.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "inSessionID", inSessionID.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "inSnapshotID", inSnapshotID.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "inSecureCompany_FK", inSecureCompany_FK.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "inNetworked", inNetworked.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "CalculationDate", calcRecord.CalculationDate.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "sendDateTime", sendDateTime.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "senderID", senderID);
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "netCode1", netCode1);
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "netCode2", netCode2);
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "WorkstationVersion", assesment.WorkstationVersion);
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "imageSentCount", imageSentCount.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "inSetAuditCode", inSetAuditCode.ToString());
                                SendServiceMILogger.AddDetailRecord(logApplicationEvent, "outCalcID", outCalcID);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The new exception's message is the stack trace, and the original is kept
                        // as the inner exception.
                        throw (new SendServiceException(e.StackTrace, e));
                    }
                }
                else
                {
                    // There are calculations, but none is of the Normal type.
                    throw (new SendServiceException("Invalid EntityDocument, missing normal Calculation"));     
                }
            }
            else
            {
                // The root is not an Assessment, or it has no DamageEstimate or no calculations.
                throw (new SendServiceException("Invalid EntityDocument"));     
            }
			// Reached only on the success path; the net codes copied out are the values the
			// procedure returned.
			oNetCode1 = netCode1;
			oNetCode2 = netCode2;
			// The procedure's return code; OutputRoutingMI and the public OutputSendMI do not
			// inspect it.
			return ret;
		}
	}
}
