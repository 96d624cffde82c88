/*
 * Saves an assessment document as a new version inside a database transaction, choosing per owning
 * company between an importer-based save and a workflow saver. The three public Upload methods
 * read the company's "NewSave" feature flag, call the BeforeUploadAssessment hook and hand off to
 * one of the Do methods. Each Do method validates the locking session and may attach a generated
 * report to the first calculation. It then saves and runs an after-upload hook on the same
 * persistence before the transaction ends. DoUploadAssessment and DoNewUploadAssessment commit and
 * close their own connection. The manual-commit and in-part Do methods leave their open
 * transaction in the Persistance property for the caller to finish.
 */
using System;
using System.Linq;
using System.Resources;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Architectural;

using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Common.WebReports;
using ClientReportsData = Garvidor.Enterprise.Common.WebReports.ClientReportsData;
using ProcessAssessmentForReport = Garvidor.Enterprise.Common.WebReports.Utils.ProcessAssessmentForReport;
using Garvidor.Enterprise.Business.ServerReports;
namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Save
{
    /// <summary>
    /// Base save workflow whose behaviour subclasses adjust through the two flag properties and the
    /// virtual Before/After hooks, which run inside the save transaction.
    /// </summary>
    public class SaveNewVersionBase
    {
        /// <summary>
        /// Set only by the manual-commit and in-part save paths, which store their connection here
        /// without committing it, so the caller can commit, abort or close it afterwards.
        /// </summary>
        private AEPersistence _persistance;
        public AEPersistence Persistance
        {
            get { return _persistance; }
            set { _persistance = value; }
        }

        /// <summary>
        /// Copied onto the data importer before each import; only the importer-based paths read it,
        /// and the workflow-saver paths ignore it.
        /// </summary>
        private bool _applyAuditChek;

        public bool ApplyAuditChek
        {
            get { return _applyAuditChek; }
            set { _applyAuditChek = value; }
        }
        /// <summary>
        /// Passed to both the data importer and the workflow saver. In
        /// DoUploadAssessmentManualCommit it also decides whether a report is generated at all.
        /// </summary>
        private bool _changeWfStatus;

        public bool ChangeWfStatus
        {
            get { return _changeWfStatus; }
            set { _changeWfStatus = value; }
        }

        /// <summary>
        /// Upload assessment saving a new version in the document versioning table and in the archivenvp.
        /// </summary>
        /// <param name="docToSave">The assessment to be saved</param>
        /// <param name="uploadType">The upload type that is related to the actual save action.</param>
        /// <param name="options"></param>
        /// <param name="lockingSessionId">Session guid that owns the lock</param>
        /// <param name="downloadedSnapshotId">The base version snapshot of the assessment that is to be saved.</param>
        /// <param name="newSnapshotId">Destination if a new version is created (param is returned by ref)</param>
        /// <param name="lockInformation">lock details when SFT has been locked (param is returned by ref)</param>
        /// <returns>Commit or Rollback operation depending on the case.
        /// SRRConflicts.NEW_ASS_DIR, SRRConflicts.NEW_ASS_EXC
        /// In the case of consolidate there are more cases
        /// SRRConflicts.NEW_ASS_EDT
        /// </returns>
        public virtual ReturnCode UploadAssessment(AssessmentDocument docToSave
                            , AssessmentUploadType uploadType,
                            AssessmentUploadOption options,
                            Guid lockingSessionId,
                            Guid downloadedSnapshotId,
                            out Guid newSnapshotId,
                            out string savedDocumentXml,
                            out LockDetails lockInformation)
        {            
            // The out values are defaulted here and then overwritten by whichever Do method runs.
            newSnapshotId = Guid.Empty;
            lockInformation = null;
            savedDocumentXml = null;
            ReturnCode returnCode;

            try
            {
                // The feature flag is keyed on the id of the assessment's owner. In this method it
                // is read before the hook runs; the two manual-commit entry points call the hook
                // first.
                bool useNewSave = UseNewSave(((Assessment)docToSave.Root).Owner.OBID);
                this.BeforeUploadAssessment();

                // With the flag on, the upload type and options are not passed on, because the
                // workflow-saver path takes neither.
                if (useNewSave)
                {
                    returnCode = this.DoNewUploadAssessment(docToSave,          //docToSave
                                                          lockingSessionId,     //lockingSessionId
                                                         downloadedSnapshotId, //downloadedSnapshotId
                                                         out newSnapshotId,    //newSnapshotId
                                                         out savedDocumentXml, //savedDocumentXml
                                                         out lockInformation); //lockInformation

                }
                else
                {
                    returnCode = this.DoUploadAssessment(docToSave,          //docToSave
                                                          uploadType,		//uploadType
                                                          options,			//options
                                                          lockingSessionId, //lockingSessionId
                                                         downloadedSnapshotId, //downloadedSnapshotId
                                                         out newSnapshotId, //newSnapshotId
                                                         out savedDocumentXml, //savedDocumentXml
                                                         out lockInformation); //lockInformation

                }
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception holding only the original message; the
                // original exception type and inner exception are not passed on.
                throw new Exception(e.Message);
            }

            return returnCode;
        }


        /// <summary>
        /// Same dispatch as UploadAssessment, but the flag-off path leaves its transaction open in
        /// Persistance for the caller to commit and close. The flag-on path still goes through
        /// DoNewUploadAssessment, which commits on its own, so the caller cannot assume an open
        /// transaction in every case.
        /// </summary>
        public virtual ReturnCode UploadAssessmentManualCommit(AssessmentDocument docToSave
                    , AssessmentUploadType uploadType,
                    AssessmentUploadOption options,
                    Guid lockingSessionId,
                    Guid downloadedSnapshotId,
                    out Guid newSnapshotId,
                    out string savedDocumentXml,
                    out LockDetails lockInformation)
        {
           
            newSnapshotId = Guid.Empty;
            lockInformation = null;
            savedDocumentXml = null;
            ReturnCode returnCode;

            try
            {
                BeforeUploadAssessment();
                bool useNewSave = UseNewSave(((Assessment)docToSave.Root).Owner.OBID);
                if (useNewSave)
                {
                    returnCode = this.DoNewUploadAssessment(docToSave,          //docToSave
                                                          lockingSessionId,     //lockingSessionId
                                                         downloadedSnapshotId, //downloadedSnapshotId
                                                         out newSnapshotId,    //newSnapshotId
                                                         out savedDocumentXml, //savedDocumentXml
                                                         out lockInformation); //lockInformation

                }
                else
                {
                    returnCode = this.DoUploadAssessmentManualCommit(docToSave,          //docToSave
                                                          uploadType,		//uploadType
                                                          options,			//options
                                                          lockingSessionId, //lockingSessionId
                                                         downloadedSnapshotId, //downloadedSnapshotId
                                                         out newSnapshotId, //newSnapshotId
                                                         out savedDocumentXml, //savedDocumentXml
                                                         out lockInformation); //lockInformation
                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return returnCode;
        }

        /// <summary>
        /// Like UploadAssessmentManualCommit, except that the flag-on path uses
        /// DoNewUploadAssessmentInpart. That method may swap in a data-service session for the work
        /// provider's shop and also leaves its transaction open in Persistance.
        /// </summary>
        public virtual ReturnCode UploadAssessmentManualCommitInpart(AssessmentDocument docToSave
                   , AssessmentUploadType uploadType,
                   AssessmentUploadOption options,
                   Guid lockingSessionId,
                   Guid downloadedSnapshotId,
                   out Guid newSnapshotId,
                   out string savedDocumentXml,
                   out LockDetails lockInformation)
        {
   
            newSnapshotId = Guid.Empty;
            lockInformation = null;
            savedDocumentXml = null;
            ReturnCode returnCode;

            try
            {
                BeforeUploadAssessment();
                bool useNewSave = UseNewSave(((Assessment)docToSave.Root).Owner.OBID);
                if (useNewSave)
                {
                    returnCode = this.DoNewUploadAssessmentInpart(docToSave,          //docToSave
                                                          lockingSessionId,     //lockingSessionId
                                                         downloadedSnapshotId, //downloadedSnapshotId
                                                         out newSnapshotId,    //newSnapshotId
                                                         out savedDocumentXml, //savedDocumentXml
                                                         out lockInformation); //lockInformation

                }
                else
                {
                    returnCode = this.DoUploadAssessmentManualCommit(docToSave,          //docToSave
                                                          uploadType,		//uploadType
                                                          options,			//options
                                                          lockingSessionId, //lockingSessionId
                                                         downloadedSnapshotId, //downloadedSnapshotId
                                                         out newSnapshotId, //newSnapshotId
                                                         out savedDocumentXml, //savedDocumentXml
                                                         out lockInformation); //lockInformation
                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return returnCode;
        }

        /// <summary>
        /// Upload a assessment creating a new version in the document versioning table, and in the archivenvp
        /// </summary>
        /// <param name="docToSave">The assessment to be saved</param>
        /// <param name="uploadType">The upload type that is related to the actual save action.</param>
        /// <param name="options">Depending on the flags options may produce changes on the flow behavior, e.g. sending notifications</param>
        /// <param name="lockingSessionId">Session guid that owns the lock</param>
        /// <param name="downloadedSnapshotId">The base version snapshot of the assessment that is to be saved.</param>
        /// <param name="newSnapshotId">Destination if a new version is created (param is returned by ref)</param>
        /// <param name="lockInformation">lock details when SFT has been locked (param is returned by ref)</param>
        /// <returns>Commit or Rollback dependig on the case.
        /// SRRConflicts.NEW_ASS_DIR, SRRConflicts.NEW_ASS_EXC
        /// In the case of consolidate there are more cases
        /// SRRConflicts.NEW_ASS_EDT
        /// </returns>
        protected virtual ReturnCode DoUploadAssessment(AssessmentDocument docToSave
                                , AssessmentUploadType uploadType,
                                AssessmentUploadOption options,
                                Guid lockingSessionId,
                                Guid downloadedSnapshotId,
                                out Guid newSnapshotId,
                                out string savedDocumentXml,
                                out LockDetails lockInformation)
        {
            // Starts at Success and is lowered only by an invalid session or a lost lock.
            ReturnCode returnCode = ReturnCode.Success;
            lockInformation = null;
   
            // The using block disposes this persistence even though the finally below already
            // closes the connection, so nothing from this save escapes the method.
            using (AEPersistence persist = new AEPersistence(lockingSessionId))
            {
                try
                {
                    persist.OpenConnection();
                }
                catch (Exception ex)
                {
                    // Opening happens before any transaction exists, so a failure here has nothing
                    // to roll back and is reported with the cause kept as the inner exception.
                    throw new Exception("Failed to Open Connection", ex);
                }

                try
                {
                    // ------ BEGIN TRANSACTION ------
                  
                    persist.Enlist();
                   
                    AeeBusRole busRole;
                    // If the session is invalid, nothing is imported, but the hook still runs and
                    // the empty transaction is committed. The hook receives an empty snapshot id
                    // and SessionNotFound in that case.
                    if (!UserServices.IsSessionIdValid(lockingSessionId,out busRole, persist))
                    {
                        returnCode = ReturnCode.SessionNotFound;
                        newSnapshotId = Guid.Empty;
                        savedDocumentXml = null;
                    }
                    else
                    {
                        // The report is generated only for events whose type code is "AUT" or
                        // "ATS" and only if there is at least one calculation. Storing it on the
                        // first calculation before the import lets it be saved together with the
                        // document. A missing Events object skips the report.
                        if (((Assessment)docToSave.Root).Events != null &&
                           (((Assessment)docToSave.Root).Events.EventType.Code == "AUT" ||
                           ((Assessment)docToSave.Root).Events.EventType.Code == "ATS"))
                        {

                            if (((Assessment)docToSave.Root).DamageEstimate.Calculation.Count > 0)
                            {
                                GenerateReportBase generateReportBase = new GenerateReportBase();
                                byte[] reportContents = generateReportBase.GenerateReportOnBytes("MOBILEFULL", false, docToSave, persist);
                                ((Assessment)docToSave.Root).DamageEstimate.Calculation[0].CompleteReport = reportContents;

                            }
                        }

                        // The two flags are copied onto the importer before the import because the
                        // importer reads them during ImportData.
                        IDataImporter dataImporter = DataImporterFactory.GetDataImporterInstance(ImporterDataType.CommonSave);
                        dataImporter.ApplyAuditCheck = ApplyAuditChek;
                        dataImporter.ChangeWfStatus = ChangeWfStatus;
                        object snapshotId = null, changedInformation = null;
                        // The upload type is translated by MapUploadType, and the description of
                        // the session's business role is passed along with the session and the
                        // base snapshot id.
                        DocumentSaverResult returnVal = dataImporter.ImportData(null,
                                                          persist,
                                                          docToSave,
                                                          AssessmentStorageHelper.MapUploadType(uploadType),
                                                          busRole.Description,
                                                          lockingSessionId,
                                                          downloadedSnapshotId,
                                                          out snapshotId,
                                                          out changedInformation);

    

                        // Unboxing requires the importer to return a Guid here. A null would
                        // throw, and the catch below would then roll the whole save back.
                        newSnapshotId = (Guid)snapshotId;
                        // Any change information that is not a string becomes null.
                        savedDocumentXml = changedInformation as string;

                        // Only a lost lock changes the return code. Every other importer result
                        // leaves Success, and the transaction is still committed.
                        if (returnVal == DocumentSaverResult.LockLost)
                        {
                            returnCode = ReturnCode.LockNotFound;
                        }
              
                    }
                    
                  
                  // The hook runs before Commit on the same persistence, so anything it writes
                  // commits or rolls back together with the saved version.
                  AfterUploadAssessment(returnCode
                                        , newSnapshotId
                                        , ((Assessment)docToSave.Root).OBID
                                        , persist);
                    persist.Commit();
                    // ------ END TRANSACTION ------
                }
                catch (Exception e)
                {
                    // The abort is attempted only while a transaction is still active, so a
                    // failure after Commit does not try to abort again. The exception is then
                    // rethrown with its message only.
                    if(persist.IsInTransaction())
                        persist.Abort();
                    // ------ ROLLBACK TRANSACTION ------
                    throw new Exception(e.Message);
                }
                finally
                {
                    // The connection is closed on both the success and the failure path.
                    persist.CloseConnection();
                }
            }

            return returnCode;
        }

        protected virtual ReturnCode DoUploadAssessmentManualCommit(AssessmentDocument docToSave
                               , AssessmentUploadType uploadType,
                               AssessmentUploadOption options,
                               Guid lockingSessionId,
                               Guid downloadedSnapshotId,
                               out Guid newSnapshotId,
                               out string savedDocumentXml,
                               out LockDetails lockInformation)
        {
            // Unlike DoUploadAssessment, this method never commits and closes the connection only
            // on failure; a successful call returns with the transaction still open in
            // Persistance.
            ReturnCode returnCode = ReturnCode.Success;
            lockInformation = null;
  
            // ------ BEGIN TRANSACTION ------
            Persistance = new AEPersistence(lockingSessionId);
            // Each call replaces whatever persistence Persistance held before, so a caller must
            // finish the previous one before starting another save.
            try
            {
                Persistance.OpenConnection();
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to Open Connection", ex);
            }

            try
            {
                Persistance.Enlist();
                AeeBusRole busRole;
                // On an invalid session the hook still runs, and the transaction is left open like
                // on success.
                if (!UserServices.IsSessionIdValid(lockingSessionId,out busRole, Persistance))
                {
                    returnCode = ReturnCode.SessionNotFound;
                    newSnapshotId = Guid.Empty;
                    savedDocumentXml = null;
                }
                else
                {
                    // Report generation here depends on ChangeWfStatus, not on the event type. For
                    // example, with ChangeWfStatus true and one calculation a report is built
                    // whatever the event is; with ChangeWfStatus false no report is built.
                    if (ChangeWfStatus && ((Assessment)docToSave.Root).DamageEstimate.Calculation.Count > 0)
                    {
                        // The setting must equal "true" exactly, since Equals is case-sensitive. A
                        // value of "True" or an empty setting falls through to the
                        // GenerateReportBase path.
                        string availableReports = Garvidor.Common.Configuration.ConfigManager.Get<string>("AvailableReports.MOBILEFULLBR");
                        byte[] reportContents = null;
                        // Any failure while building either kind of report is swallowed, so a
                        // report problem never stops the save.
                        try
                        {
                            if (!string.IsNullOrEmpty(availableReports) && availableReports.Equals("true"))
                            {
                                AssessmentDocument document = new AssessmentDocument();
                                // The report is built from a deep copy, so the preprocessing by
                                // ProcessAssessmentForReport does not change the document that is
                                // about to be saved.
                                document.DeepCopyFrom(docToSave);
                                ProcessAssessmentForReport processAssessmentForReport = new ProcessAssessmentForReport();
                                document = (AssessmentDocument)processAssessmentForReport.GetAssessmentForReport(document);
                                // The job item carries the locking session and the base snapshot
                                // id into the report data.
                                JobItem jobItem = new JobItem();
                                jobItem.OriginalSessionId = lockingSessionId;
                                jobItem.SnapshotId = downloadedSnapshotId;
                                ClientReportsData data = new ClientReportsData(jobItem, document);
                                EntityList reportDefinitionList = null;
                              
                                    // The report definition is looked up through a separate
                                    // editorial persistence that is disposed straight after the
                                    // lookup and is not part of the save transaction.
                                    using (EditorialPersistence editorialPersistence = new EditorialPersistence())
                                    {
                                        ReportHelper helper = new ReportHelper();
                                        reportDefinitionList = helper.GetReportList(editorialPersistence, "MOBILEFULLBR");
                                    }
                              
                                // Only the first definition returned for "MOBILEFULLBR" is used.
                                // Its report type, code and rendering engine configure the builder
                                // below.
                                data.Definition = reportDefinitionList[0] as ReportDefinition;
                                ReportsBuilder generator = new ReportsBuilder(lockingSessionId);
                                generator.DataDocuments.Add(data);

                                generator.ReportType = data.Definition.ReportType;
                                generator.ReportCode = data.Definition.ReportCode;
                                generator.RenderingEngine = data.Definition.RenderingEngine;
                                // The builder is set up without images and with empty login and
                                // time-zone values; InitializeEngines must be called after these
                                // settings and before the PDF is generated.
                                generator.IncludeImages = false;
                                generator.UserLogin = string.Empty;
                                generator.UserTimeZoneId = string.Empty;

                                generator.InitializeEngines();

                                reportContents = generator.GeneratePdfReport(true).ToArray();
                            }
                            else
                            {
                                // The fallback report is built inside the save transaction, using
                                // the same persistence.
                                GenerateReportBase generateReportBase = new GenerateReportBase();
                                reportContents = generateReportBase.GenerateReportOnBytes("MOBILEFULL", false, docToSave, Persistance);
                                generateReportBase = null;
                            }
                        }
                        catch
                        {
                            // A failed report is stored as null, which clears CompleteReport on
                            // the first calculation rather than leaving any earlier value there.
                            reportContents = null;
                        }
                        ((Assessment)docToSave.Root).DamageEstimate.Calculation[0].CompleteReport = reportContents;


                    }
                    // From here on the import works as in DoUploadAssessment, but on Persistance,
                    // whose transaction stays open afterwards.
                    IDataImporter dataImporter = DataImporterFactory.GetDataImporterInstance(ImporterDataType.CommonSave);
                    dataImporter.ApplyAuditCheck = ApplyAuditChek;
                    dataImporter.ChangeWfStatus = ChangeWfStatus;
                    object snapshotId = null, changedInformation = null;
                    DocumentSaverResult returnVal = dataImporter.ImportData(null,
                                                      Persistance,
                                                      docToSave,
                                                      AssessmentStorageHelper.MapUploadType(uploadType),
                                                      busRole.Description,
                                                      lockingSessionId,
                                                      downloadedSnapshotId,
                                                      out snapshotId,
                                                      out changedInformation);
                    // The importer must return a Guid snapshot id, or the unboxing throws and the
                    // save is rolled back.
                    newSnapshotId = (Guid)snapshotId;
                    savedDocumentXml = changedInformation as string;

                    // Only a lost lock is mapped to a failure code.
                    if (returnVal == DocumentSaverResult.LockLost)
                    {
                        returnCode = ReturnCode.LockNotFound;
                    }
      
                }

                // The hook writes into the still-uncommitted transaction, so its changes take
                // effect only when the caller commits Persistance.
                AfterUploadAssessment(returnCode
                                    , newSnapshotId
                                    , ((Assessment)docToSave.Root).OBID
                                    , Persistance);
            }
            catch (Exception e)
            {
                // On failure the transaction is aborted if it is still active and the connection
                // is closed here. Persistance keeps referring to the closed persistence.
                if (Persistance.IsInTransaction())
                    Persistance.Abort();
                // ------ ROLLBACK TRANSACTION ------
                Persistance.CloseConnection();
                throw new Exception(e.Message);


            }

            // On success the connection is still open and uncommitted.
            return returnCode;
        }

        /// <summary>
        /// Looks up the snapshot whose VID matches the new snapshot id, passed as its byte form. It
        /// calls UpdateParkedAssessment only when the first match is flagged as parked, and does
        /// nothing if no snapshot matches.
        /// </summary>
        private void UpdateParked(Guid newSnapshotId, AEPersistence aePersist)
        {
            // Update FlagParked
            EntityList<AssessmentSnapshot> snapshotList =
            (EntityList<AssessmentSnapshot>)aePersist.Search(
                        "VID=:obid"
                        , ""
                        , typeof(AssessmentSnapshot)
                        , new string[] { "obid" }
                        , new object[] { newSnapshotId.ToByteArray() }
                        , 0);

            if (snapshotList.Count > 0)
            {
                if (snapshotList[0].Parked)
                {
                    DocumentCommands.UpdateParkedAssessment(newSnapshotId
                                                            , 0
                                                            , aePersist);
                }
            }
            // -----------------------
        }

        #region Virtuals
        /// <summary>
        /// Implementation through overriden methods
        /// </summary>
        public virtual void BeforeUploadAssessment()
        {
            // nothing here. Virtual Method
        }
        /// <summary>
        /// No-op hook called by the importer-based paths after the save and before the transaction
        /// ends. It receives the return code, so overrides can act only on Success.
        /// </summary>
        public virtual void AfterUploadAssessment(ReturnCode srrRetVal, Guid newSnapshotId, Guid assessmentid, AEPersistence aePersist)
        {
            // nothing here. Virtual Method
        }

        /// <summary>
        /// Counterpart of AfterUploadAssessment for the workflow-saver paths. It runs on the same
        /// persistence before commit, or before the method returns when the caller commits.
        /// </summary>
        public virtual void NewAfterUploadAssessment(ReturnCode srrRetVal, Guid newSnapshotId, Guid assessmentid, AEPersistence aePersist)
        {
            
        }


        #endregion Virtuals

        #region [ NewSave ]

        /// <summary>
        /// Returns true only when the company has a "NewSave" feature whose custom data parses as a
        /// boolean true. For example, "true" or "True" gives true, while "1", "yes", an empty value
        /// or a missing feature give false.
        /// </summary>
        private bool UseNewSave(Guid idCompany)
        {
            bool validated = false;
            var featureResolve = new Garvidor.Enterprise.Features.FeaturesByCompanyResolver();
            string customData = string.Empty;

            var featuresByCompany = featureResolve.GetFeatureByCompany(idCompany, "NewSave", true);

            if ((featuresByCompany != null) && (!string.IsNullOrEmpty(featuresByCompany.CustomData)))
            {
                try
                {
                    // Convert.ToBoolean throws on text that is not a boolean literal; the empty
                    // catch turns that into false instead of failing the save.
                    validated = Convert.ToBoolean(featuresByCompany.CustomData);
                }
                catch { }
            }

            return validated;
        }

        /// <summary>
        /// Upload assessment saving a new version in the document versioning table and in the archivenvp.
        /// </summary>
        /// <param name="docToSave">The assessment to be saved</param>
        /// <param name="lockingSessionId">Session guid that owns the lock</param>
        /// <param name="downloadedSnapshotId">The base version snapshot of the assessment that is to be saved.</param>
        /// <param name="newSnapshotId">Destination if a new version is created (param is returned by ref)</param>
        /// <param name="lockInformation">lock details when SFT has been locked (param is returned by ref)</param>
        /// <returns>Commit or Rollback dependig on the case.
        /// SRRConflicts.NEW_ASS_DIR, SRRConflicts.NEW_ASS_EXC
        /// In the case of consolidate there are more cases
        /// SRRConflicts.NEW_ASS_EDT
        /// </returns>
        protected virtual ReturnCode DoNewUploadAssessment(AssessmentDocument docToSave,
                                                    Guid lockingSessionId,
                                                    Guid downloadedSnapshotId,
                                                    out Guid newSnapshotId,
                                                    out string savedDocumentXml,
                                                    out LockDetails lockInformation)
        {
            // In this path savedDocumentXml stays empty on success and becomes null only when the
            // session is invalid.
            ReturnCode returnCode = ReturnCode.Success;
            lockInformation = null;
            savedDocumentXml = string.Empty;

            // Commits and closes its own connection, which is why UploadAssessmentManualCommit
            // also finishes the transaction when the flag is on.
            using (AEPersistence persist = new AEPersistence(lockingSessionId))
            {
                try
                {
                    persist.OpenConnection();
                }
                catch (Exception ex)
                {
                    throw new Exception("Failed to Open Connection", ex);
                }

                try
                {
                    // ------ BEGIN TRANSACTION ------

                    persist.Enlist();

                    AeeBusRole busRole;

                    // On an invalid session no save is attempted, but the hook still runs and the
                    // empty transaction is committed.
                    if (!UserServices.IsSessionIdValid(lockingSessionId, out busRole, persist))
                    {
                        returnCode = ReturnCode.SessionNotFound;
                        newSnapshotId = Guid.Empty;
                        savedDocumentXml = null;
                    }
                    else
                    {
                        // Same report rule as the importer path: only "AUT" or "ATS" events with
                        // at least one calculation get a report on their first calculation.
                        if ((((Assessment)docToSave.Root).Events != null))
                        {
                            if (((Assessment)docToSave.Root).Events.EventType.Code == "AUT" ||
                            ((Assessment)docToSave.Root).Events.EventType.Code == "ATS")
                            {
                                if (((Assessment)docToSave.Root).DamageEstimate.Calculation.Count > 0)
                                {
                                    GenerateReportBase generateReportBase = new GenerateReportBase();
                                    byte[] reportContents = generateReportBase.GenerateReportOnBytes("MOBILEFULL", false, docToSave, persist);
                                    ((Assessment)docToSave.Root).DamageEstimate.Calculation[0].CompleteReport = reportContents;
                                }
                            }
                        }
                        
                        // The workflow saver receives the session, the open persistence, the
                        // document, the ChangeWfStatus flag and the business role. The
                        // ApplyAuditChek flag and the base snapshot id are not passed to it.
                        var wfn = new WorkFlowSaver.WfSaverBase(lockingSessionId, persist, docToSave, ChangeWfStatus, busRole);
                        var returnVal = wfn.ExecuteSave();
                        // The snapshot id is read whatever the save result is.
                        newSnapshotId = wfn.NewSnapshotId;
                        // Any result other than Ok becomes SaveFailed. The transaction is still
                        // committed, and subclass hooks that act only on Success skip their work.
                        if (returnVal != WorkFlowSaver.DocumentSaverResult.Ok)
                            returnCode = ReturnCode.SaveFailed;
                    }

                    NewAfterUploadAssessment(returnCode
                                        , newSnapshotId
                                        , ((Assessment)docToSave.Root).OBID
                                        , persist);
                    // The hook's writes and the saved version commit together here.
                    persist.Commit();
                    // ------ END TRANSACTION ------
                }
                catch (Exception e)
                {
                    // Same rollback as the importer path: abort while a transaction is active,
                    // then rethrow the message.
                    if (persist.IsInTransaction())
                        persist.Abort();
                    // ------ ROLLBACK TRANSACTION ------
                    throw new Exception(e.Message);
                }
                finally
                {
                    persist.CloseConnection();
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Like DoNewUploadAssessment, but it may save under a data-service session for the work
        /// provider's shop. It returns the packaged document XML and leaves the transaction open in
        /// Persistance.
        /// </summary>
        protected virtual ReturnCode DoNewUploadAssessmentInpart(AssessmentDocument docToSave,
                                                    Guid lockingSessionId,
                                                    Guid downloadedSnapshotId,
                                                    out Guid newSnapshotId,
                                                    out string savedDocumentXml,
                                                    out LockDetails lockInformation)
        {
            ReturnCode returnCode = ReturnCode.Success;
            lockInformation = null;
            savedDocumentXml = string.Empty;
            // A short-lived persistence without a session is used only to find the work provider's
            // shop; it is disposed before the save connection is opened.
            using (AEPersistence persist = new AEPersistence())
            {
                ReturnCode localReturnCode = ReturnCode.Success;
                Guid localSnapshotId = Guid.Empty;
                Guid busShopId = Guid.Empty;
                string busShopCode = string.Empty;
                Garvidor.Enterprise.Entities.LogonData logonData = null;

                // Check if the Workprovider has a WFD and retreive the respective BusShopId
                Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.DetermineIfWPHasWFD(((Assessment)docToSave.Root).WorkProvider.Code, persist, out busShopId, out localSnapshotId, out busShopCode);
                // When a shop is found, a data-service session is created for it and replaces
                // lockingSessionId, so the validation, save and hook below all run under that
                // session. Otherwise the caller's session is kept.
                if (busShopId != Guid.Empty)
                    localReturnCode = UserServices.CreateDataServiceSession(busShopId, out lockingSessionId, out logonData);
            }
            // ------ BEGIN TRANSACTION ------
            Persistance = new AEPersistence(lockingSessionId);

            // Persistance is replaced on every call, like in DoUploadAssessmentManualCommit.
            try
            {
                Persistance.OpenConnection();
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to Open Connection", ex);
            }

            try
            {

                Persistance.Enlist();

                AeeBusRole busRole;

                // The session checked here may be the newly created data-service session rather
                // than the caller's.
                if (!UserServices.IsSessionIdValid(lockingSessionId, out busRole, Persistance))
                {
                    returnCode = ReturnCode.SessionNotFound;
                    newSnapshotId = Guid.Empty;
                    savedDocumentXml = null;
                }
                else
                {

                    // The report is attached only for "AUT" or "ATS" events with at least one
                    // calculation, as in the other paths.
                    if (((Assessment)docToSave.Root).Events != null &&
                       (((Assessment)docToSave.Root).Events.EventType.Code == "AUT" ||
                       ((Assessment)docToSave.Root).Events.EventType.Code == "ATS"))
                    {
                        if (((Assessment)docToSave.Root).DamageEstimate.Calculation.Count > 0)
                        {
                            GenerateReportBase generateReportBase = new GenerateReportBase();
                            byte[] reportContents = generateReportBase.GenerateReportOnBytes("MOBILEFULL", false, docToSave, Persistance);
                            ((Assessment)docToSave.Root).DamageEstimate.Calculation[0].CompleteReport = reportContents;
                        }
                    }
                    var wfn = new WorkFlowSaver.WfSaverBase(lockingSessionId, Persistance, docToSave, ChangeWfStatus, busRole);
                    var returnVal = wfn.ExecuteSave();

                    // The XML is packaged from the document after ExecuteSave returns, whether or
                    // not the save succeeded.
                    savedDocumentXml = Garvidor.Enterprise.DataServices.DataImporterHelpers.PackageDocument(docToSave);


                    newSnapshotId = wfn.NewSnapshotId;
                    // Any result other than Ok becomes SaveFailed, and the open transaction is
                    // left for the caller to commit or abort.
                    if (returnVal != WorkFlowSaver.DocumentSaverResult.Ok)
                        returnCode = ReturnCode.SaveFailed;
                   
                }

                // No commit follows, so the hook's writes and the saved version become durable
                // only when the caller commits Persistance.
                NewAfterUploadAssessment(returnCode
                                    , newSnapshotId
                                    , ((Assessment)docToSave.Root).OBID
                                    , Persistance);
                // ------ END TRANSACTION ------

            }
            catch (Exception e)
            {
                // On failure the transaction is aborted if it is still active and the connection
                // is closed. Persistance stays assigned to the closed persistence.
                if (Persistance.IsInTransaction())
                    Persistance.Abort();
                // ------ ROLLBACK TRANSACTION ------
                Persistance.CloseConnection();
                throw new Exception(e.Message);
            }

            // On success the connection is still open and uncommitted.
            return returnCode;
        }

        #endregion [ NewSave ]
    }
}
