/*
 * Server-side operations that validate a session, load assessment snapshots by snapshot id and
 * produce version-comparison results. The results are a list of available versions, the two latest
 * snapshot ids, the added parts with their creator, and full, summary, additional-parts and XML
 * comparison reports. Most public methods build an AEPersistence from the session id, check it
 * with UserServices.IsSessionIdValid and return InvalidSessionId without further work when it
 * fails, closing the connection in finally. Reports load two snapshots through LoadSnapshot, fetch
 * an HTML template and CSS by report code through GetReportTemplates, and hand both to
 * VersionCompareCommon. HTML and table results are serialised and compressed into byte arrays.
 */
using System;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using static Garvidor.Common.Compression;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Business.VersionCompareCommon;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Status returned by the public methods; each starts at InvalidSessionId and switches to Ok
    /// only after its work has completed.
    /// </summary>
    public enum ServerCompareResult
    {
        Ok,
        InvalidSessionId,
        InvalidSnapshotId
    }

    public class VersionCompareServer 
    {
        /// <summary>
        /// Resolves the snapshot id to the document's composite OID, then loads the whole
        /// VersionCompare_Assessment document. Any failure, including an unknown snapshot id,
        /// surfaces as VersionCompareServerException wrapping the cause.
        /// </summary>
        private EntityDocument LoadSnapshot(Guid SnapshotId, OraclePersistence Persistence)
        {
            EntityDocument VersionToCompare = null;
            try
            {
                OID VersionToCompare_OID = DocumentCommands.GetCompositeKeyForSnapshotId(SnapshotId, Persistence);

                VersionToCompare = new VersionCompare_Assessment();                
                VersionToCompare.Load(Persistence, VersionToCompare_OID);
            }
            catch (Exception ex)
            {
                throw new VersionCompareServerException(ex);
            }

            return VersionToCompare;
        }

        /// <summary>
        /// Same lookup as the full overload, but LoadObjects fills only the section named by
        /// vsSectionToLoad; the Sections out value is not used. Failures are wrapped in
        /// VersionCompareCommonException rather than VersionCompareServerException.
        /// </summary>
        private EntityDocument LoadSnapshot(Guid SnapshotId, OraclePersistence Persistence, string vsSectionToLoad)
        {
            EntityDocument VersionToCompare = null;
            try
            {
                OID VersionToCompare_OID = DocumentCommands.GetCompositeKeyForSnapshotId(SnapshotId, Persistence);

                VersionToCompare = new VersionCompare_Assessment();
                DataSection Sections = null;
                VersionToCompare.LoadObjects(Persistence, VersionToCompare_OID, vsSectionToLoad, out Sections);

            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return VersionToCompare;
        }


        /// <summary>
        /// Returns the added-parts table for a snapshot with an extra Creator column taken from the
        /// assessment's events; dtDataParts stays null when the session is invalid.
        /// </summary>
        public ServerCompareResult GetWhoAddedParts(Guid SessionId, Guid SnapshotId, out DataTable dtDataParts)
        {
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;

            AEPersistence Persistence = new AEPersistence(SessionId);
            Persistence.OpenConnection();
            dtDataParts = null;
            try
            {
                if (UserServices.IsSessionIdValid(Persistence.SessionID, Persistence))
                {
                    DataTable dtEvents = DocumentCommands.GetAssessmentEvents(SnapshotId, Persistence);
                    dtDataParts = DocumentCommands.GetAddedParts(SnapshotId, Persistence);
                    // Type.GetType("System.String") resolves to the same type as typeof(string),
                    // so Creator is a plain string column.
                    DataColumn dtWho = new DataColumn("Creator", Type.GetType("System.String"));
                    dtDataParts.Columns.Add(dtWho);
                    // For each part, every event whose EventDateTime is earlier than the part's
                    // minDVC overwrites Creator, so the last qualifying event in dtEvents row
                    // order wins. Example: events A at 10:00 then B at 11:00; a part with minDVC
                    // 10:30 gets A, one with 12:00 gets B. If no event is earlier, Creator stays
                    // DBNull.
                    foreach (DataRow row in dtDataParts.Rows)
                    {
                        // The direct casts require minDVC and EventDateTime to hold values; a
                        // DBNull raises InvalidCastException, which the catch wraps.
                        DateTime dtMinDVC = (DateTime)row["minDVC"];
                        foreach (DataRow row2 in dtEvents.Rows)
                        {
                            DateTime dtEvDateTime = (DateTime)row2["EventDateTime"];
                            if (dtEvDateTime < dtMinDVC)
                                row["Creator"] = row2["Who"].ToString();
                        }                    
                    }
                    Result = ServerCompareResult.Ok;
                }
            }
            catch (Exception ex)
            {
                // Rolls back any transaction left open on this persistence before the wrapped
                // exception is thrown, so finally only has to close the connection.
                if (Persistence.IsInTransaction())
                    Persistence.Abort();

                throw new VersionCompareServerException(ex);
            }
            finally
            {
                Persistence.CloseConnection();
            }
            return Result;
        }

        /// <summary>
        /// Loads the ReportDefinition entities whose ReportCode matches through a bound :ReportCode
        /// parameter, then lets VersionCompareCommon pick the template text and CSS out of that
        /// list.
        /// </summary>
        private void GetReportTemplates(string ReportCode, out string Template, out string CSS, OraclePersistence Persistence)
        {
            Template = null;
            CSS = null;
            try
            {
                EntityList Reports = Persistence.LoadEntity("ReportCode = :ReportCode", null, typeof(ReportDefinition), new string[] { "ReportCode" }, new object[] { ReportCode });

                VersionCompareCommon.VersionCompareCommon CommonObject = new VersionCompareCommon.VersionCompareCommon();
                CommonObject.ExtractReportTemplates(Reports, ReportCode, out Template, out CSS);
            }
            catch (Exception ex)
            {
                throw new VersionCompareServerException(ex);
            }
        }

        /// <summary>
        /// For the assessment that owns the given snapshot, lists its document-type-1 snapshots
        /// newest first, with workstation version, authorisation status, calculation type, grand
        /// total including VAT and creation time formatted as DD/MM/YYYY HH24:MI. Each h_ table row
        /// is the one valid at the snapshot's creation time: row.dvc &lt;= egv.dvc and row.dvs &gt;
        /// egv.dvc. active is 1 when egv.dvs falls in year 9999, else 0. Only snapshots with
        /// critical changes, parked snapshots or those whose dvs is after the current time are
        /// kept.
        /// </summary>
        private const string sAVAIL_VER_SQL =
@"SELECT ass.workstationversion,  egv.DVC as ""egv.dvc"",  auth_enum.description AS authstatus, 
  TO_CHAR (egv.dvc, 'DD/MM/YYYY HH24:MI') AS createddate, 
  calc.grandtotalincludingvat, 
  egv.vid AS snapshotid, 
  egv.parked, 
  DECODE (TO_CHAR (egv.dvs, 'YYYY'), '9999', 1, 0) AS active,
  calc.calculationtype_fk AS calctype,
  auth.AUTHORISATIONSTATUS_FK AS authstatusenm
  FROM h_assessment ass,
  assessmentsnapshot egv,
  h_authorisation auth,
  authorisationstatusenum auth_enum,
  h_damageestimate de,
  h_calculation calc
  WHERE egv.documentid = (SELECT documentid
  FROM t_assessmentsnapshot
  WHERE vid = HEXTORAW(:SnapshotId))
  AND ass.obid = egv.documentid
  AND egv.documenttype_fk = 1
  AND ass.obid = egv.documentid
  AND ass.branchid = egv.branchid
  AND ass.dvc <= egv.dvc
  AND ass.dvs > egv.dvc
  AND auth.assessment_fk = ass.obid
  AND auth.branchid = egv.branchid
  AND auth.dvc <= egv.dvc
  AND auth.dvs > egv.dvc
  AND auth.authorisationstatus_fk = auth_enum.ID
  AND de.assessment_fk = ass.obid
  AND de.branchid = egv.branchid
  AND de.dvc <= egv.dvc
  AND de.dvs > egv.dvc
  AND calc.damageestimate_fk = de.obid
  AND calc.branchid = egv.branchid
  AND calc.dvc <= egv.dvc
  AND calc.dvs > egv.dvc 
  AND (egv.criticalchanges !=0 OR egv.parked !=0 OR egv.dvs > CURRENT_TIMESTAMP)
  ORDER BY egv.dvc DESC";

        /// <summary>
        /// Opens a connection for the session and delegates to the persistence overload, converting
        /// any failure into VersionCompareServerException.
        /// </summary>
        public ServerCompareResult GetAvailableVersions(Guid SessionId, Guid SnapshotId, out byte [] AvailableVersions)
        {
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            AvailableVersions = null;
            AEPersistence Persistence = new AEPersistence(SessionId);
            Persistence.OpenConnection();
            try
            {
                Result = GetAvailableVersions(Persistence, SnapshotId, out AvailableVersions);
            }
            catch (Exception ex)
            {
                if (Persistence.IsInTransaction())
                    Persistence.Abort();

                throw new VersionCompareServerException(ex);
            }
            finally
            {
                Persistence.CloseConnection();
            }
            return Result;
        }

        /// <summary>
        /// Runs sAVAIL_VER_SQL for the snapshot and returns the resulting DataTable serialised and
        /// compressed; AvailableVersions stays null when the session is invalid.
        /// </summary>
        public ServerCompareResult GetAvailableVersions(AEPersistence Persistence, Guid SnapshotId, out byte[] AvailableVersions)
        {
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            AvailableVersions = null;
            Persistence.OpenConnection();
            try
            {
                if (UserServices.IsSessionIdValid(Persistence.SessionID, Persistence))
                {
                    // The snapshot id is bound as Guid.ToByteArray(), whose first three groups are
                    // byte-reversed relative to the Guid's string form, so stored ids must use
                    // that same byte layout to match.
                    DataTable dtVersions = Persistence.ExecuteQuery(sAVAIL_VER_SQL, 
                                                                    new string[] { "SnapshotId" }, 
                                                                    new object[] { SnapshotId.ToByteArray() });
                    AvailableVersions = Compression.SerialiseAndCompressObject(dtVersions);
                    Result = ServerCompareResult.Ok;
                }
            }
            catch (Exception ex)
            {
                if (Persistence.IsInTransaction()) Persistence.Abort();
                // Only the text of the original exception survives; its type is replaced by a
                // plain Exception.
                throw new Exception(ex.ToString());
            }
            finally
            {
                Persistence.CloseConnection();
            }
            
            return Result;
        }

        /// <summary>
        /// Lists snapshot ids for the assessment document (type 1) joined to its summary, and to
        /// the damage estimate and calculation rows valid at each snapshot's creation time. Only
        /// branches from the summary's BRANCHID minus one upward are kept, highest branch first.
        /// Example: summary BRANCHID 5 keeps snapshots on branches 4 and 5 and above, with branch 5
        /// listed first.
        /// </summary>
        private const string sLAST_VER_SQL = 
@"SELECT ASN.VID AS SNAPSHOTID
                                   FROM ASSESSMENTSNAPSHOT ASN
                                   INNER JOIN SNAPSHOTASSESSMENTSUMMARY SASM ON SASM.DOCUMENTID = ASN.DOCUMENTID AND SASM.DOCUMENTTYPE_FK = ASN.DOCUMENTTYPE_FK
                                   INNER JOIN DAMAGEESTIMATE DE ON DE.ASSESSMENT_FK = ASN.DOCUMENTID AND DE.BRANCHID = ASN.BRANCHID AND DE.DVC <= ASN.DVC AND DE.DVS > ASN.DVC
                                   INNER JOIN CALCULATION C ON C.DAMAGEESTIMATE_FK = DE.OBID AND C.BRANCHID = ASN.BRANCHID AND C.DVC <= ASN.DVC AND C.DVS > ASN.DVC
                                   WHERE 1 = 1
                                   AND ASN.DOCUMENTID = HEXTORAW(:AssessmentId)
                                   AND ASN.DOCUMENTTYPE_FK = 1
                                   AND ASN.BRANCHID >= (SASM.BRANCHID - 1) 
                                   ORDER BY ASN.BRANCHID DESC";

        /// <summary>
        /// Returns the two most recent snapshot ids of an assessment for a default comparison; both
        /// outs stay Guid.Empty unless Ok is returned.
        /// </summary>
        public ServerCompareResult GetLatestVersions(Guid SessionId, Guid AssessmentId, out Guid SnapShotId1, out Guid SnapShotId2)
        {
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            SnapShotId1 = Guid.Empty;
            SnapShotId2 = Guid.Empty;
            AEPersistence Persistence = new AEPersistence(SessionId);
            Persistence.OpenConnection();
            try
            {
                if (!UserServices.IsSessionIdValid(Persistence.SessionID, Persistence))
                    return Result;

                DataTable dtVersions = Persistence.ExecuteQuery(
                            sLAST_VER_SQL,
                            new string[] { "AssessmentId" },
                            new object[] { AssessmentId.ToByteArray() }
                            );

                if (dtVersions != null)
                {
                    // Only exactly two rows produce Ok. With one row, or three or more, the ids
                    // stay Guid.Empty and Result keeps InvalidSessionId.
                    if (dtVersions.Rows.Count > 1)
                    {
                        if (dtVersions.Rows.Count <= 2)
                        {
                            // Rows are in descending BRANCHID order, so SnapShotId1 is the higher
                            // branch and SnapShotId2 the one below it.
                            byte[] SnapShotId1Bytes = (byte[])dtVersions.Rows[0]["SNAPSHOTID"];
                            byte[] SnapShotId2Bytes = (byte[])dtVersions.Rows[1]["SNAPSHOTID"];
                            // new Guid(byte[]) needs exactly 16 bytes and reverses ToByteArray, so
                            // the RAW column must hold ids in that layout.
                            SnapShotId1 = new Guid(SnapShotId1Bytes);
                            SnapShotId2 = new Guid(SnapShotId2Bytes);
                            Result = ServerCompareResult.Ok;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Persistence.IsInTransaction()) Persistence.Abort();
                throw new Exception(ex.ToString());
            }
            finally
            {
                Persistence.CloseConnection();
            }
            
            return Result;
        }

        /// <summary>
        /// Builds the full comparison report from the HTML template and CSS stored under
        /// VCOMPAREFULL, using the block codes supplied by the caller, and returns the HTML
        /// compressed.
        /// </summary>
        public ServerCompareResult GetComparison_FullReport(Guid SnapshotId1, Guid SnapshotId2, Guid SessionId, int UseOptimisedCalculation, EntityList<ValidBlockCode> validBlockCodes, out byte[] ReportData)
        {
            ReportData = null;
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            AEPersistence Persistence = new AEPersistence(SessionId);

            try
            {

                if (UserServices.IsSessionIdValid(SessionId, Persistence))
                {
                    // The builder takes the two documents by position, so SnapshotId1 must be the
                    // version being compared and SnapshotId2 the later version; swapping them
                    // reverses the comparison.
                    EntityDocument VersionToCompare = LoadSnapshot(SnapshotId1, Persistence);
                    EntityDocument VersionAfterClosingtheRepair = LoadSnapshot(SnapshotId2, Persistence);

                    string ReportTemplate = null;
                    string CssContent = null;
                    GetReportTemplates("VCOMPAREFULL", out ReportTemplate, out CssContent, Persistence);
                    VersionCompareCommon.VersionCompareCommon CommonObject = new VersionCompareCommon.VersionCompareCommon();
                    String htmlbody = CommonObject.BuildVersionCompareFullReport(
                        VersionToCompare, VersionAfterClosingtheRepair,
                        UseOptimisedCalculation, ReportTemplate, CssContent, validBlockCodes);

                    ReportData = Compression.SerialiseAndCompressObject(htmlbody);

                    Result = ServerCompareResult.Ok;
                }
            }
            catch (Exception ex)
            {
                throw new VersionCompareServerException(ex);
            }
            finally
            {
                Persistence.CloseConnection();
            }

            return Result;
        }

        /// <summary>
        /// Builds an XML comparison with UseOptimisedCalculation fixed at 0 and block codes read
        /// from the database rather than supplied by the caller; osXMLReport stays empty when the
        /// session is invalid.
        /// </summary>
        public ServerCompareResult GetComparison_XmlReport(Guid SnapshotId1, Guid SnapshotId2, Guid SessionId, string vsSectionToLoad, out string osXMLReport)
        {
            int UseOptimisedCalculation=0;
            EntityList<ValidBlockCode> validBlockCodes = null;
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            osXMLReport = string.Empty;
            AEPersistence Persistence = new AEPersistence(SessionId);

            try
            {
                if (!UserServices.IsSessionIdValid(SessionId, Persistence))
                    return Result;
                EntityDocument VersionToCompare = null;
                EntityDocument VersionAfterClosingtheRepair = null;
                // A non-empty section name loads only that section of each snapshot; null or empty
                // loads the whole documents.
                if (!string.IsNullOrEmpty(vsSectionToLoad))
                {
                    VersionToCompare = LoadSnapshot(SnapshotId1, Persistence, vsSectionToLoad);
                    VersionAfterClosingtheRepair = LoadSnapshot(SnapshotId2, Persistence, vsSectionToLoad);
                }
                else
                {
                    VersionToCompare = LoadSnapshot(SnapshotId1, Persistence);
                    VersionAfterClosingtheRepair = LoadSnapshot(SnapshotId2, Persistence);
                }

                // Empty filter and ordering strings fetch every ValidBlockCode; the result is cast
                // to the typed list the builder expects.
                validBlockCodes = (EntityList<ValidBlockCode>)Persistence.Search(string.Empty, string.Empty, typeof(ValidBlockCode), null, null, 0);
                VersionCompareCommon.VersionCompareCommon CommonObject = new VersionCompareCommon.VersionCompareCommon();
                osXMLReport = CommonObject.BuildVersionCompareXmlReport(
                    VersionToCompare, VersionAfterClosingtheRepair,
                    UseOptimisedCalculation, validBlockCodes);
                Result = ServerCompareResult.Ok;
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }
            finally 
            {
                Persistence.CloseConnection();            
            }

            return Result;
        }

        /// <summary>
        /// Passing string.Empty as the section name selects full loading of both snapshots.
        /// </summary>
        public ServerCompareResult GetComparison_XmlReport(Guid SnapshotId1, Guid SnapshotId2, Guid SessionId, out string osXMLReport)
        {
            return GetComparison_XmlReport(SnapshotId1, SnapshotId2,  SessionId, string.Empty, out osXMLReport);
        }

        /// <summary>
        /// Loads a whole snapshot without any session check and returns its root as an Assessment,
        /// or null when the root is another type. Load failures surface as
        /// VersionCompareServerException.
        /// </summary>
        public Assessment LoadSnapShot(Guid SnapshotId, OraclePersistence Persistence)
        {
            return LoadSnapshot(SnapshotId, Persistence).Root as Assessment;
        }
    

        /// <summary>
        /// Builds the summary comparison from the VCOMPARESUMMARY template with
        /// BuildVersionCompareInformationReport, which takes no block codes, and returns the HTML
        /// compressed.
        /// </summary>
        public ServerCompareResult GetComparison_SummaryReport(Guid SnapshotId1, Guid SnapshotId2, Guid SessionId, int UseOptimisedCalculation, out byte[] ReportData)
        {
            ReportData = null;
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            AEPersistence Persistence = new AEPersistence(SessionId);

            try
            {

                if (UserServices.IsSessionIdValid(SessionId, Persistence))
                {
                    EntityDocument VersionToCompare = LoadSnapshot(SnapshotId1, Persistence);
                    EntityDocument VersionAfterClosingtheRepair = LoadSnapshot(SnapshotId2, Persistence);

                    VersionCompareCommon.VersionCompareCommon CommonObject = new VersionCompareCommon.VersionCompareCommon();
                    string ReportTemplate = null;
                    string CssContent = null;
                    GetReportTemplates("VCOMPARESUMMARY", out ReportTemplate, out CssContent, Persistence);
                    String htmlbody = CommonObject.BuildVersionCompareInformationReport(
                        VersionToCompare, VersionAfterClosingtheRepair,
                        UseOptimisedCalculation, ReportTemplate, CssContent);

                    ReportData = Compression.SerialiseAndCompressObject(htmlbody);

                    Result = ServerCompareResult.Ok;
                }
            }
            catch (Exception ex)
            {
                throw new VersionCompareServerException(ex);
            }
            finally
            {
                Persistence.CloseConnection();
            }

            return Result;
        }

        /// <summary>
        /// Uses the same builder and arguments as the full report; only the template and CSS under
        /// ADDITIONALPARTS differ, so the output changes only through that template.
        /// </summary>
        public ServerCompareResult GetComparison_AdditionalReport(Guid SnapshotId1, Guid SnapshotId2, Guid SessionId, int UseOptimisedCalculation, EntityList<ValidBlockCode> validBlockCodes, out byte[] ReportData)
        {
            ReportData = null;
            ServerCompareResult Result = ServerCompareResult.InvalidSessionId;
            AEPersistence Persistence = new AEPersistence(SessionId);

            try
            {

                if (UserServices.IsSessionIdValid(SessionId, Persistence))
                {
                    EntityDocument VersionToCompare = LoadSnapshot(SnapshotId1, Persistence);
                    EntityDocument VersionAfterClosingtheRepair = LoadSnapshot(SnapshotId2, Persistence);

                    VersionCompareCommon.VersionCompareCommon CommonObject = new VersionCompareCommon.VersionCompareCommon();
                    string ReportTemplate = null;
                    string CssContent = null;
                    GetReportTemplates("ADDITIONALPARTS", out ReportTemplate, out CssContent, Persistence);
                    String htmlbody = CommonObject.BuildVersionCompareFullReport(
                        VersionToCompare, VersionAfterClosingtheRepair,
                        UseOptimisedCalculation, ReportTemplate, CssContent, validBlockCodes);

                    ReportData = Compression.SerialiseAndCompressObject(htmlbody);

                    Result = ServerCompareResult.Ok;
                }
            }
            catch (Exception ex)
            {
                throw new VersionCompareServerException(ex);
            }
            finally
            {
                Persistence.CloseConnection();
            }

            return Result;
        }
    }
}
