/*
 * Wraps calls into AssessmentService and VersionCompareServer so that callers get a ReturnClass,
 * or a plain value, instead of an exception. Each method builds a fresh service object for the
 * call from the session id and passes results back through out parameters. On any exception it
 * stores the exception text and ReturnCode.Exception in the ReturnClass, traces the exception, and
 * writes an error entry to the application event log under APPLICATION_NAME. That entry usually
 * carries an AssessmentServiceError value as its event id. No state is kept between calls, and the
 * nested types describe assessment payloads, login outcomes and event ids.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

using Garvidor.Common;
using Garvidor.Enterprise.Business;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    /// <summary>
    /// Summary description for AssessmentAsm
    /// </summary>
    public class AssessmentAsm
    {
        private System.ComponentModel.IContainer components = null;

        #region Class:NewEstimate
        /// <summary>
        /// Carries a snapshot id, a byte payload, an assessment number and an originator. Every
        /// field starts as Guid.Empty or null until a caller fills it.
        /// </summary>
        public class NewAssessment
        {
            public Guid SnapshotId = Guid.Empty;

            public byte[] AssessmentData = null;

            public string AssessmentNumber = null;

            public string Originator = null;
        }
        #endregion
        #region LoginResult-Enum
        /// <summary>
        /// Login States
        /// </summary>
        public enum LoginResult
        {
            /// <summary>
            /// Assessment Service Login OK
            /// </summary>
            LogonOK_NewSession = 0,
            LogonOK_SessionResumed = 1,
            /// <summary>
            /// Trying to LogIn with Duplicate Credentials
            /// </summary>
            AlreadyLoggedIn = 2,

            /// <summary>
            /// Assessment Account has been locked out (invalid attempts)
            /// </summary>
            AcountLocked = 3,

            /// <summary>
            /// Fail to Logon 
            /// </summary>
            InvalidLogon = 4,

            /// <summary>
            /// Assessment Account has been Suspended
            /// </summary>
            AccountSuspended = 5,

            /// <summary>
            /// Assessment Password has Expired and needs renewing
            /// </summary>
            PasswordExpired = 6,

            /// <summary>
            /// Failed to Connect to database to perform logon
            /// </summary>
            UnableToContactServer = 7,

            /// <summary>
            /// Other Exception raised interanlly - check AE.log
            /// </summary>
            ExceptionRaised = 8,

            SendAssessment = 9
        }
        #endregion

        #region Class:AssessmentServiceError
        /// <summary>
        /// Event ids for the application log. Callers turn a member into an int with
        /// Convert.ToInt32 and pass it to EventLogWriter, so each value from 1000 to 1063 marks
        /// which operation failed, and renumbering a member changes the ids already written to
        /// logs.
        /// </summary>
        private enum AssessmentServiceError
        {
            LoadDocument = 1000,
            SaveDocument = 1001,
            CopyAssessment=1002,
            GetFilters = 1003,
            Login = 1004,
            AcceptParkedAssessment = 1005,
            AddImage = 1006,
            GetImageData = 1007,
            GetIconData = 1008,
            GetCompareReport = 1009,
            UpdateImageComments = 1010,
            GetMails=1011,
            GetAvailableVersions = 1012,
            GetThumbnails=1013,
            GetJobsForFilter = 1014,
            CheckAssessmentChanges = 1015,
            GetFilterCount = 1016,
            SaveMail = 1017,
            RenewPassword=1018,
            LoadMail=1019,
            ResetPassword=1020,
            CreateAssessment=1021,
            LogOff=1022,
            RejectParkedAssessment=1023,
            UnlockAssessment=1024,
            CalculateAssessment = 1025,
            UpdateImageIsHeld=1026,
            GetVisibleBusRoles=1027,
            ReassignAssessment=1028,
            MarkReadUnread=1029,
            MarkComplete = 1030,
            UploadCalcHistory = 1031,
            GetImageCount = 1032,
            GetImageIdsForAssessment=1033,
            GetimageThumbnail=1034,
            GetAssessmentDefaults=1035,
            UpdateAssessmentPrefix=1036,
            DoVinLookup = 1037,
            DownloadSupplementaryEstimate = 1038,
            GetSalvageParts = 1039,
            DoOfflineCalculation = 1040,
            ExportOutput90Data = 1041,
            SiteSearch = 1042,
            SaveRepairer = 1043,
            GetLastAuthAssessment=1044,
            AddAttachment= 1045,
            GetAttachmentCount = 1046,
            GetAttachments = 1047,
            GetAttachmentContent = 1048,
            DeleteAttachment = 1049,
            UpdateAttachment = 1050,
            GetPresetRatesForCompany = 1051,
            SearchAssessmentByClaimReference = 1052,
            DeleteMails = 1053,
            GetPartSupplierInfoForCalmeZa=1054,
            GetInpartInfo=1055,
            GetRepairTicketInfo=1056,
            SaveRepairTicketInfo=1057,
            GetSupplierTicket = 1058,
            SaveSupplierTicket = 1059,
            GetReportAdditionalInfo = 1060,
            GetEventsList = 1061,
            GetBodyShopId = 1062,
            GetPartSuppliersForCompany = 1063,
        }

        #endregion

        #region private Fields

        /// <summary>
        /// Source name given to EventLogWriter for every error this class logs.
        /// </summary>
        private static String APPLICATION_NAME = "Briefcase Server";

        #endregion

        #region EstimateAsm
        /// <summary>
        /// Constructor for AssessmentAsm
        /// </summary>
        public AssessmentAsm()
        {
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
        }
        #endregion
        #region GetLastAuthorisedEstimate
        /// <summary>
        /// Methods used to return the packaged data of the Last Authorised assessment
        /// </summary>
        public ReturnClass GetLastAuthorisedAssessment(Guid sessionId, Guid snapshotId, out byte[] lastAuthAssesment)
        {
            // The ReturnCode from the service call is not copied into rc, so on success the caller
            // gets rc exactly as it was constructed.
            ReturnClass rc = new ReturnClass();
            // The out parameter is assigned before the try, so it is null whenever the service
            // call throws.
            lastAuthAssesment = null;
            try
            {
                AssessmentService assessment = new AssessmentService(sessionId);
                // The service loads the authorised snapshot at row 0 and packages it as assessment
                // XML. It wraps its own failures in AssessmentServiceException, and the catch
                // below turns that into an Exception result.
                assessment.GetLastAuthorisedAssessment(snapshotId, out lastAuthAssesment);
            }
            catch (System.Exception ex)
            {
                rc.ReturnMessage = ex.ToString();
                rc.Result = ReturnCode.Exception;
                AxTrace.TraceException(ex);
                // The event id is AssessmentServiceError.GetLastAuthAssessment, which is 1044.
                EventLogWriter.WriteToApplicationLog(sessionId, APPLICATION_NAME, ex, EventLogEntryType.Error, Convert.ToInt32(AssessmentServiceError.GetLastAuthAssessment));
            }
            return rc;
        }
        #endregion

        #region GetFirstAuthorisedEstimate
        /// <summary>
        /// Methods used to return the packaged data of the First Authorised assessment
        /// </summary>
        public ReturnClass GetFirstAuthorisedAssessment(Guid sessionId, Guid snapshotId, out byte[] firstAuthAssesment)
        {
            ReturnClass rc = new ReturnClass();
            firstAuthAssesment = null;
            try
            {
                AssessmentService assessment = new AssessmentService(sessionId);
                // Same flow as the last-authorised method, except the service takes the authorised
                // snapshot in the final row.
                assessment.GetFirstAuthorisedAssessment(snapshotId, out firstAuthAssesment);
            }
            catch (System.Exception ex)
            {
                rc.ReturnMessage = ex.ToString();
                rc.Result = ReturnCode.Exception;
                AxTrace.TraceException(ex);
                // Logged under the same 1044 event id as the last-authorised method.
                EventLogWriter.WriteToApplicationLog(sessionId, APPLICATION_NAME, ex, EventLogEntryType.Error, Convert.ToInt32(AssessmentServiceError.GetLastAuthAssessment));
            }

            return rc;
        }
        #endregion

        #region GetWhoAddedParts
        /// <summary>
        /// gets users and dates when parts were added
        /// </summary>
        public ReturnClass GetWhoAddedParts(Guid sessionId, Guid snapshotId, out byte[] btDataParts)
        {
            // The catch does not rethrow, so the matching TraceExit below runs on both the success
            // path and the failure path.
            AxTrace.TraceEnter();

            ReturnClass rc = new ReturnClass();
            btDataParts = null;

            DataTable dvAddedPartsInfo = null;
            VersionCompareServer versionCompareServer = new VersionCompareServer();
            try
            {
                // Only the DataTable from the out parameter is used. It is serialised and
                // compressed into btDataParts, and Ok is set only after that step succeeds.
                ServerCompareResult res = versionCompareServer.GetWhoAddedParts(sessionId, snapshotId, out dvAddedPartsInfo);

                btDataParts = Compression.SerialiseAndCompressObject(dvAddedPartsInfo);

                rc.Result = ReturnCode.Ok;
            }
            catch (System.Exception ex)
            {
                rc.ReturnMessage = ex.ToString();
                rc.Result = ReturnCode.Exception;
                AxTrace.TraceException(ex);
                EventLogWriter.WriteToApplicationLog(sessionId, APPLICATION_NAME, ex, EventLogEntryType.Error, Convert.ToInt32(AssessmentServiceError.GetLastAuthAssessment));
            }
		
			AxTrace.TraceExit();
			return rc;
		}
		#endregion
		#region GetComparisonReportData
		public ReturnClass GetReportAdditionalInfo(Guid sessionId, Guid snapShopId, out byte[] returnData, out int numVersions)
		{
			ReturnClass rc = new ReturnClass();
			returnData = null;
            numVersions = 0;
            AssessmentService assessment = new AssessmentService(sessionId);
			try
			{
                // rc is replaced by the service's own ReturnClass. That result is Ok when two
                // comparable versions were found, and otherwise Exception with a message. If the
                // service throws, the rc created above receives the exception details instead.
                rc = assessment.GetReportAdditionalInfo(sessionId, snapShopId, out returnData, out numVersions);
			}
			catch(Exception ex)
			{
				rc.Result			= ReturnCode.Exception;
				rc.ReturnMessage	= ex.ToString();
				AxTrace.TraceException(ex);
                EventLogWriter.WriteToApplicationLog(sessionId, APPLICATION_NAME, ex, EventLogEntryType.Error, Convert.ToInt32(AssessmentServiceError.GetReportAdditionalInfo));
			}
			return rc;
		}
		#endregion

		#region GetDateTimeOffset
		public double GetDateTimeOffset(Guid sessionId)
		{
            double offset = 0;
            AssessmentService assessment = new AssessmentService(sessionId);
			try
			{
                // The result stays 0 both when no value is configured and when any exception
                // occurs. Failures are logged with event id 0 rather than an
                // AssessmentServiceError value.
                offset = assessment.getDateTimeOffset();
			}
			catch (Exception ex)
			{
                AxTrace.TraceException(ex);
                EventLogWriter.WriteToApplicationLog(sessionId, APPLICATION_NAME, ex, EventLogEntryType.Error, 0);
			}
			return offset;
		}
		#endregion
	}
}
