/*
 * Reads assessment data for one session, and each public method opens its own AEPersistence
 * connection inside a using block and returns results through out parameters.
 * GetAuthorisedAssessment picks either the earliest or the latest authorised snapshot and packages
 * it as assessment XML. GetReportAdditionalInfo uses GetVersionToCompare to find the first two
 * authorised, unparked versions and asks VersionCompareServer for an additional comparison report
 * on them. getDateTimeOffset reads one numeric configuration value. The only shared state is the
 * session id given to the constructor, and failures are rethrown wrapped in
 * AssessmentServiceException for AssessmentAsm to catch and log.
 */
using System;
using System.Data;
using System.Globalization;

using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.ReportClass.Utils;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    public class AssessmentService
    {
        /// <summary>
        /// Session id used for every AEPersistence connection this object opens, and for the
        /// session check in getDateTimeOffset.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;


		public AssessmentService(Guid SessionId)
		{
            m_SessionId = SessionId;
		}

        internal enum AuthorisedAssessmentType
        {
            First,
            Last
        }

        #region GetAuthorisedAssessment
        /// <summary>
        /// Get an authorised
        /// </summary>
        /// <param name="type">AuthorisedAssessmentType</param>>
        /// <param name="SnapshotId">Snapshot Id</param>
        /// <param name="AuthAssessment">Parameter set to the assessment</param>
        internal ReturnCode GetAuthorisedAssessment(AuthorisedAssessmentType type, Guid SnapshotId, out byte[] AuthAssessment)
        {
            // When no authorised snapshots exist, AuthAssessment stays null and Ok is returned.
            // Any failure throws an exception rather than returning a code.
            ReturnCode rc = ReturnCode.Ok;
            AuthAssessment = null;

            EntityDocument estimateSnapshot = null;
            using (AEPersistence persistence = new AEPersistence(this.m_SessionId))
            {
                try
                {
                    persistence.OpenConnection();
                }
                catch (Exception ex)
                {
                    rc = ReturnCode.Exception;
                    throw new AssessmentServiceException("Failed to Open Connection", ex);
                }
                try
                {
                    DataTable estimatesSnapshots = Garvidor.Enterprise.Architectural.DocumentCommands.GetAuthedSnapShots(SnapshotId, persistence);

                    if (estimatesSnapshots.Rows.Count > 0)
                    {

                        // Row 0 is treated as the latest authorised snapshot and the final row as
                        // the earliest, so the result depends on the row order GetAuthedSnapShots
                        // returns. With three rows, Last reads row 0 and First reads row 2.
                        int index = -1;
                        switch (type)
                        {
                            case AuthorisedAssessmentType.First:
                                index = estimatesSnapshots.Rows.Count - 1;
                                break;
                            case AuthorisedAssessmentType.Last:
                                index = 0;
                                break;
                            default:
                                throw new AssessmentServiceException("Unrecognized AuthorisedAssessmentType in GetAuthorisedAssessment");
                        }
                        // Column 0 holds the raw snapshot id, and Guid(byte[]) needs exactly 16
                        // bytes. The Guid is then resolved to the composite OID that Load needs.
                        Guid snapShotGuid = new Guid((byte[])estimatesSnapshots.Rows[index][0]);
                        OID snapShotOID = Garvidor.Enterprise.Architectural.DocumentCommands.GetCompositeKeyForSnapshotId(snapShotGuid, persistence);

                        estimateSnapshot = new Garvidor.Enterprise.Entities.VersionCompare_Assessment();
                        estimateSnapshot.Load(persistence, snapShotOID);

                        // The loaded snapshot is packaged for download in assessment XML form,
                        // which fills AuthAssessment.
                        Garvidor.Enterprise.DataServices.IDataPackager ip = Garvidor.Enterprise.DataServices.DataPackagerFactory.GetDataPackagerInstance(Garvidor.Enterprise.DataServices.PackagerDataType.Assessment_XML);
                        ip.PackageForDownload(estimateSnapshot, persistence, out AuthAssessment);
                    }
                }
                catch (Exception ex)
                {
                    rc = ReturnCode.Exception;
                    // This message is used for any failure in the block, including the snapshot
                    // lookup and the entity load.
                    throw new AssessmentServiceException("Failed to Compress Assessment", ex);
                }
            }
            return rc;
        }

        #endregion

        #region GetFirstAuthorisedAssessment
        public ReturnCode GetFirstAuthorisedAssessment(Guid SnapshotId, out byte[] FirstAuthAssessment)
        {
            return this.GetAuthorisedAssessment(AuthorisedAssessmentType.First, SnapshotId, out FirstAuthAssessment);
        }
        #endregion

        #region GetLastAuthorisedAssessment
        public ReturnCode GetLastAuthorisedAssessment(Guid SnapshotId, out byte[] LastAuthAssessment)
        {
            return this.GetAuthorisedAssessment(AuthorisedAssessmentType.Last, SnapshotId, out LastAuthAssessment);
        }
        #endregion

        #region OpenConnection
        /// <summary>
        /// Turns a connection failure into AssessmentServiceException. getDateTimeOffset uses this
        /// helper.
        /// </summary>
        private void OpenConnection(Garvidor.Common.Persistence.OraclePersistence persistence)
        {
            try
            {
                persistence.OpenConnection();
            }
            catch (Exception ex)
            {
                throw new AssessmentServiceException("Failed to Open Connection", ex);
            }

        }
        #endregion

        /// <summary>
        /// Return the additional Data for the Manager Report
        /// </summary>
        /// <returns>
        /// results are returned by referrence 
        /// </returns>
        public ReturnClass GetReportAdditionalInfo(Guid sessionId, Guid snapshotId, out byte[] vData, out int numVersions)
        {
            ReturnClass rc = new ReturnClass();
            // Result starts as Exception and becomes Ok only when two versions were found and the
            // comparison call returned.
            rc.Result = ReturnCode.Exception;
            vData = null;
            numVersions = 0;
            Guid snapshotId1;
            Guid snapshotId2;
            int addRepIndCalculator = 0;

            ServerCompareResult sresult;

            VersionCompareServer versionCompareServer = new VersionCompareServer();

            try
            {
                using (AEPersistence aePersistence = new AEPersistence(m_SessionId))
                {
                    aePersistence.OpenConnection();

                    // Fills both snapshot ids and numVersions; an id stays Guid.Empty when fewer
                    // than two qualifying versions exist.
                    GetVersionToCompare(aePersistence, versionCompareServer, snapshotId,
                                            out snapshotId1, out snapshotId2, out numVersions);

                    if (snapshotId1 != Guid.Empty && snapshotId2 != Guid.Empty)
                    {
                        // fetch the Block Code table
                        EntityList<ValidBlockCode> vbcList = (EntityList<ValidBlockCode>)aePersistence.Search(string.Empty, string.Empty, typeof(ValidBlockCode));

                        // The second version found is passed before the first, together with
                        // indicator 0 and the block-code list. The report bytes come back in
                        // vData, and the ServerCompareResult is not checked.
                        sresult = versionCompareServer.GetComparison_AdditionalReport(snapshotId2, snapshotId1, sessionId, addRepIndCalculator, vbcList, out vData);
                        rc.Result = ReturnCode.Ok;
                    }
                    else
                    {
                        // The message says there are no versions to compare. Result stays
                        // Exception, vData stays null, and numVersions may be 0 or 1.
                        rc.ReturnMessage = "No existen versiones a comparar";
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure, including opening the connection, reaches the caller as
                // AssessmentServiceException.
                throw new AssessmentServiceException(ex);
            }

            return rc;
        }

        /// <summary>
        /// Scans the available versions in the order they are returned and keeps rows where
        /// authstatusenm is 4 and PARKED is 0. The first such row sets snapshotIdToCompare1, the
        /// second sets snapshotIdToCompare2, and numOfVersion counts all of them. Example: rows
        /// (4,0), (2,0), (4,1), (4,0), (4,0) give id1 from row 0, id2 from row 3 and a count of 3.
        /// </summary>
        private void GetVersionToCompare(AEPersistence aePersistence, VersionCompareServer versionCompare, Guid snapshotId,
                                              out Guid snapshotIdToCompare1, out Guid snapshotIdToCompare2, out int numOfVersion)
        {
            snapshotIdToCompare1 = Guid.Empty;
            snapshotIdToCompare2 = Guid.Empty;
            byte[] bytes = null;
            numOfVersion = 0;

            int authStatusEnm = 0;
            int parked = 0;

            ServerCompareResult result = versionCompare.GetAvailableVersions(aePersistence, snapshotId, out bytes);
            
            // A null or empty table leaves both ids as Guid.Empty and the count at 0.
            DataTable avList = (DataTable)Compression.UncompressAndDeserialise(bytes);
            if (avList != null && avList.Rows.Count > 0)
            {
                for (int i = 0; i < avList.Rows.Count; i++)
                {
                    authStatusEnm = Convert.ToInt32(avList.Rows[i]["authstatusenm"]);
                    parked = Convert.ToInt32(avList.Rows[i]["PARKED"]);

                    if ((authStatusEnm == 4) && (parked == 0))
                    {
                        if (snapshotIdToCompare1 == Guid.Empty)
                            snapshotIdToCompare1 = ConvertOracleRawToGuid((byte[])avList.Rows[i]["SNAPSHOTID"]);
                        else if (snapshotIdToCompare2 == Guid.Empty)
                            snapshotIdToCompare2 = ConvertOracleRawToGuid((byte[])avList.Rows[i]["SNAPSHOTID"]);
                        numOfVersion++;
                    }
                }
            }
        }

        /// <summary>
        /// Formats the first 16 bytes, in stored order, as uppercase hex in 8-4-4-4-12 groups and
        /// hands that string to DataConversions for the final Guid. Bytes 00 to 0F give
        /// 00010203-0405-0607-0809-0A0B0C0D0E0F, and fewer than 16 bytes throws
        /// IndexOutOfRangeException.
        /// </summary>
        private Guid ConvertOracleRawToGuid(byte[] guid)
        {
            string guidString = "";
            for (int i = 0; i < 4; i++)
            {
                byte b = (byte)guid[i];
                guidString = guidString + string.Format("{0:X2}", b);
            }

            guidString = guidString + "-";
            for (int i = 4; i < 6; i++)
            {
                byte b = (byte)guid[i];
                guidString = guidString + string.Format("{0:X2}", b);
            }

            guidString = guidString + "-";
            for (int i = 6; i < 8; i++)
            {
                byte b = (byte)guid[i];
                guidString = guidString + string.Format("{0:X2}", b);
            }

            guidString = guidString + "-";
            for (int i = 8; i < 10; i++)
            {
                byte b = (byte)guid[i];
                guidString = guidString + string.Format("{0:X2}", b);
            }

            guidString = guidString + "-";
            for (int i = 10; i < 16; i++)
            {
                byte b = (byte)guid[i];
                guidString = guidString + string.Format("{0:X2}", b);
            }
            return DataConversions.ConvertOracleRawToGuid(guidString);
        }

        public double getDateTimeOffset()
        {
            DataTable dt = new DataTable();
            string strSql = "SELECT CURRENTVALUE FROM GENERALCONFIGURATIONS WHERE CODE='TML' ";
            double tmlOffset = 0;

            using (AEPersistence persistence = new AEPersistence(m_SessionId))
            {
                // The connection is opened outside the try, so a failure here arrives as
                // AssessmentServiceException from OpenConnection and the finally below does not
                // run.
                OpenConnection(persistence);
                try
                {
                    // An invalid session returns 0 without running the query.
                    if (UserServices.IsSessionIdValid(m_SessionId, persistence))
                {
                    dt = persistence.ExecuteQuery(strSql, null, null);
                    if (dt.Rows.Count > 0)
                        {
                            // Only the first row is used. The parse uses invariant culture and
                            // allows a leading sign and a decimal point, so -2.5 gives -2.5, while
                            // thousands separators, exponents or surrounding spaces throw, and
                            // that exception is wrapped below.
                            tmlOffset = double.Parse(dt.Rows[0]["CURRENTVALUE"].ToString(), System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, (IFormatProvider)NumberFormatInfo.InvariantInfo);

                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new AssessmentServiceException(ex);
                }
                finally
                {
                    // Closes the connection after both success and failure, before the using block
                    // disposes the persistence object.
                    persistence.CloseConnection();
                }
            }
            return tmlOffset;
        }

    }
}
