/*
 * Imports one SAXIF assessment message. It validates the XML and header reference, maps the
 * message to an AssessmentDocument, checks that the claim reference and calculation numbers are
 * present, and sets the originator from the terminal bound to the current session. If an
 * assessment already exists for that claim reference, calculation number and originator, the
 * message is merged onto it and saved, keeping the stored assessment number. Otherwise the
 * document goes through the factory importer, and the new assessment gets summary attributes, an
 * optional local assignment and a queued send request. Each stage runs only while result is still
 * Completed, so the first failure skips the later stages. A mail confirmation with the error code
 * and text is then exported, unless the composite key lookup failed.
 */
using System;

using Garvidor.Common;

using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.XmlUtilities;

using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.LorbeRex.Mappers;
using Garvidor.Enterprise.Business;


namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// Inherits m_header, m_sessionId, m_sessionOwner, m_mapperType and the mapping, validation,
    /// logging and queueing helpers used below. Its generic argument selects
    /// XmlToAssessmentSAXIFMapper as the mapper type.
    /// </summary>
    internal class AssessmentSAXIFImporter : AssessmentImporterBase<XmlToAssessmentSAXIFMapper>
    {
        /// <summary>
        /// Returns Completed or Error. snapshotId stays Guid.Empty unless a save or a factory
        /// import sets it. errors starts as "OK" and ends holding the message from the last stage
        /// that wrote to it.
        /// </summary>
        protected override ImportResultEnum DoImport(OraclePersistence persistence, out Guid snapshotId, out string errors)
        {
            errors = "OK";
            snapshotId = Guid.Empty;
            ImportResultEnum result = ImportResultEnum.Completed;
            
            // Sent with errors in the confirmation; it stays 0 unless one of the stages below
            // assigns it.
            int errorCode = 0;
            
            OID newAssessmentOID = null;
            AssessmentDocument aeDoc = null;
            // Cleared only when the composite key lookup for a new assessment fails, which is the
            // one path that exports no confirmation.
            bool canExport = true;

            AxTrace.TraceEnter();                  

            try
            {
                // Check the message is well-formed and valid
                AxTrace.TraceVerbose("Validating message xml content.");
                ValidateMessage();

                AxTrace.TraceVerbose("Validating BOIRefence string for invalid characters.");
                ValidateBOIReference(m_header.Reference);
            }
            catch (Exception exc)
            {
                // A parse or validation failure sets Error, so every later stage is skipped. aeDoc
                // stays null here, which is why the export guards it.
                errorCode = 4353;
                errors = String.Format("Exception parsing input XML data - {0}", exc);
                result = ImportResultEnum.Error;
            }

            // Debug.Assert only fires in debug builds; m_sessionOwner is dereferenced later when a
            // new assessment needs its initial details and in GetLocalAssignTo.
            System.Diagnostics.Debug.Assert(m_sessionOwner != null, "m_sessionOwner is null");
            
            string assessmentNumber = null;
            string terminalId = null;
            
            if (result == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose(string.Format("Mapping xml string to MailDocument using {0} mapper type.", m_mapperType.ToString()));
                    // This overload builds a new document from the XML; the two-argument overload
                    // used for an existing assessment maps onto a document it is given.
                    aeDoc = MapXmlToAssessmentDocument(persistence);
                }
                catch (Exception exc)
                {
                    errorCode = 4353;
                    assessmentNumber = "N/A";
                    errors = String.Format("Exception mapping input XML to Entity - {0}", exc);
                    result = ImportResultEnum.Error;
                }                
            }

            string aeARN = null;
            string aeOtherRef = null;

            if (result == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose("Validating the Claim Ref Number and Calculation Number provided by the customer.");
                    //Check if the claim Ref Number exists
                    Assessment assessment = (Assessment)aeDoc.Root;
                    // A null or empty value fails each check. The two checks are independent, so
                    // if both values are missing, errors keeps only the calculation number
                    // message, because it is written second.
                    bool isARNValid = !String.IsNullOrEmpty(assessment.Claim.ClaimReferenceNumber);
                    bool isOtherRefValid = !String.IsNullOrEmpty(assessment.Claim.OtherReference);

                    if (!isARNValid)
                    {
                        errorCode = 4353;
                        result = ImportResultEnum.Error;
                        // A null value is printed as "null" and an empty one as nothing, for
                        // example "Invalid Claim Reference Number () supplied.".
                        errors = String.Format("Invalid Claim Reference Number ({0}) supplied.", assessment.Claim.ClaimReferenceNumber == null ? "null" : assessment.Claim.ClaimReferenceNumber);
                    }
                    else
                    {
                        aeARN = assessment.Claim.ClaimReferenceNumber;
                    }

                    if (!isOtherRefValid)
                    {
                        errorCode = 4353;
                        result = ImportResultEnum.Error;
                        errors = String.Format("Invalid Calculation Number ({0}) supplied.", assessment.Claim.OtherReference == null ? "null" : assessment.Claim.OtherReference);
                    }
                    else
                    {
                        aeOtherRef = assessment.Claim.OtherReference;
                    }

                }
                catch (Exception exc)
                {
                    errors = String.Format("Exception validating ClaimReferenceNumber or Calculation Number - {0}", exc);
                    result = ImportResultEnum.Error;
                    AxTrace.TraceException(exc);
                }
            }

            if (result == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose("Retrieving terminalId as originator for current session.");
                    //Get the terminalId for the original sender
                    TerminalId terId = DocumentCommands.GetTerminalIdForSessionId(m_sessionId, persistence);
                    // The upper-cased master terminal id replaces whatever originator the XML
                    // carried. The same value is then the originator key for
                    // LoadAssessmentDocument.
                    terminalId = terId.MasterTerminalId.TerminalId.ToUpper();
                    ((Assessment)aeDoc.Root).Originator = terminalId; //Supply the original sender
                    AxTrace.TraceVerbose(string.Format("Originator: {0}.",((Assessment)aeDoc.Root).Originator));
                }
                catch (Exception exc)
                {
                     errors = String.Format("Exception attempting to get the originator - {0}", exc);
                     result = ImportResultEnum.Error;
                     AxTrace.TraceException(exc);
                }
            }

            AssessmentDocument importedAEDoc = null;

            if (result == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose("Loading AssessmentDocument for ClaimNumber, Calc Number and Originator.");
                    // Returns null when no assessment matches, which sends control to the
                    // new-assessment branch below.
                    importedAEDoc = LoadAssessmentDocument(aeARN, aeOtherRef, terminalId, persistence);
                }
                catch (Exception exc)
                {
                    errors = String.Format("Exception attempting to get the originator - {0}", exc);
                    result = ImportResultEnum.Error;
                    AxTrace.TraceException(exc);
                }
            }

            if (result == ImportResultEnum.Completed)
            {
                if (importedAEDoc != null)
                {
                    try
                    {

                        //if the document was found due to being reopened, then save off some of the imported values 
                        //to preserve them in the import.
                        assessmentNumber = ((Assessment)importedAEDoc.Root).AssessmentNumber;
                        // terminalId now comes from the stored document, so any LogMessageError
                        // call below reports the stored originator.
                        terminalId = ((Assessment)importedAEDoc.Root).Originator;

                        // Order matters here. aeDoc first takes the stored content, the XML is
                        // mapped on top of it, and the result is copied back into importedAEDoc.
                        // The saved entity therefore holds the stored data updated by the message,
                        // and the stored assessment number is then put back.
                        aeDoc.CopyFrom(importedAEDoc);
                        MapXmlToAssessmentDocument(persistence, aeDoc);
                        importedAEDoc.CopyFrom(aeDoc);

                        ((Assessment)importedAEDoc.Root).AssessmentNumber = assessmentNumber;

                        importedAEDoc.Save(persistence);

                        //Update the assessement summary infor with AssignedTo
                        if (((Assessment)importedAEDoc.Root).AssessmentTag != null && 
                            ((Assessment)importedAEDoc.Root).AssessmentTag.AssessorUser != null)
                        {
                            // When the saved assessment has an assessor user, its OBID is written
                            // to the AssignedTo summary association of the existing assessment.
                            DocumentCommands.UpdateAssessmentSummaryAssociated(((Assessment)importedAEDoc.Root).OBID,
                                                                     "AssignedTo",
                                                                     ((Assessment)importedAEDoc.Root).AssessmentTag.AssessorUser.OBID,
                                                                     persistence);
                        }

                        // Takes the latest snapshot after the save. It is returned to the caller
                        // and logged with the import event.
                        snapshotId = DocumentCommands.GetLatestSnapshotIdForOBID(((Assessment)importedAEDoc.Root).OBID,
                                                                                 persistence);

                        EventLogger.LogEvent(AeeEventTypeEnum.ImportedAssessment,
                                             snapshotId,
                                             m_sessionId,
                                             "Recieved Via",
                                             "Saxif Mapper");
                    }
                    catch (Exception exc)
                    {
                        errors = String.Format("Error attempting to Save Assessment - {0}", exc);
                        result = ImportResultEnum.Error;
                        // Reports the failure with the assessment number and originator read from
                        // the stored document before merging.
                        LogMessageError(assessmentNumber, terminalId, string.Format("Error Saving Assessment: {0}", exc.Message));
                        AxTrace.TraceException(exc);                        
                    }

                }
                else
                {
                    // get the terminal id for the session of the sender
                    if (result == ImportResultEnum.Completed)
                    {
                        Assessment aEDataServicesDataItem = (Assessment)aeDoc.Root;

                        // A new assessment with no assessment number takes the terminalPassword
                        // value from the session owner's initial details. An assessment number
                        // already set by the mapper is kept.
                        if (aEDataServicesDataItem.Originator == null || 
                            aEDataServicesDataItem.AssessmentNumber == null)
                        {
                            string terminalUsername = null;
                            string terminalPassword = null;

                            DocumentCommands.GetInitialAssessmentDetails(
                                m_sessionOwner.OID.OBID,
                                out terminalUsername,
                                out terminalPassword,
                                persistence);

                            if (aEDataServicesDataItem.AssessmentNumber == null)
                            {
                                aEDataServicesDataItem.AssessmentNumber = terminalPassword;
                            }

                        }

                        assessmentNumber = aEDataServicesDataItem.AssessmentNumber;
                        terminalId = aEDataServicesDataItem.Originator;
                    }

                    if (result == ImportResultEnum.Completed)
                    {
                        try
                        {
                            object dummyPrevID = null;
                            object dummyCurrentID = null;

                            AxTrace.TraceVerbose("Getting impoter from factory.");
                            IDataImporter importer =
                                DataImporterFactory.GetDataImporterInstance(ImporterDataType.SAXIFAssessment);
                            AxTrace.TraceVerbose(string.Format("Importer returned from factory is of type {0}, using it to import data.", importer.GetType().ToString()));
                            // The SAXIFAssessment importer stores the document with source
                            // ExternalReceive. The previous-ID out value is unboxed to Guid for
                            // snapshotId; a null or non-Guid value throws and is handled by the
                            // catch below.
                            importer.ImportData(null, persistence, aeDoc, DocumentSaverSources.ExternalReceive, "External Receive", Guid.Empty, Guid.Empty, out dummyPrevID, out dummyCurrentID);

                            snapshotId = (Guid)dummyPrevID;
                        }
                        catch (Exception exc)
                        {
                            errorCode = 4353;
                            errors = String.Format("Exception importing XML - {0}", exc);
                            result = ImportResultEnum.Error;

                            LogMessageError(assessmentNumber, terminalId, string.Format("Internal service error: {0}", exc.Message));
                            AxTrace.TraceException(exc);                            
                        }
                    }

                    if (result == ImportResultEnum.Completed)
                    {
                        try
                        {
                            AxTrace.TraceVerbose(string.Format("Getting the assessments composite key for snapshot Id {0}.", snapshotId));
                            // The composite key supplies newAssessmentOID.OBID for every later
                            // summary update and the send request. If the lookup fails, errorCode
                            // is -1 and no confirmation is exported.
                            newAssessmentOID = DocumentCommands.GetCompositeKeyForSnapshotId(snapshotId, persistence);
                        }
                        catch (Exception exc)
                        {
                            canExport = false;
                            errorCode = -1;
                            errors = String.Format("Exception retrieving new assessments OID - {0}", exc);
                            result = ImportResultEnum.Error;
                            AxTrace.TraceException(exc);
                        }
                    }

                    // Runs only when the header carries a non-empty reference. An empty reference
                    // leaves the BOIReference summary attribute untouched.
                    if (result == ImportResultEnum.Completed && !String.IsNullOrEmpty(m_header.Reference))
                    {
                        try
                        {
                            AxTrace.TraceVerbose(string.Format("Updating BOIReference assessment summary attribute to {0}.", m_header.Reference));
                            DocumentCommands.UpdateAssessmentSummaryAttribute(
                                newAssessmentOID.OBID,
                                "BOIReference",
                                m_header.Reference,
                                persistence);
                        }
                        catch (Exception exc)
                        {
                            // A failure here only overwrites errors. result stays Completed, so
                            // assignment and sending still run, and the confirmation carries this
                            // text with the current errorCode.
                            errors = String.Format("Exception calling UpdateAssessmentSummaryField - {0}", exc);
                        }
                    }

                    if (result == ImportResultEnum.Completed)
                    {
                        // Returns Guid.Empty unless the sender's company is the session owner
                        // company and CheckForMUShortcut yields an assignee.
                        Guid assignToOBID = GetLocalAssignTo(aeDoc, persistence);
                        if (assignToOBID != Guid.Empty)
                        {
                            try
                            {
                                AxTrace.TraceVerbose(string.Format("Updating ASSIGNEDTO_FK assessment summary attribute to {0}.", assignToOBID.ToString()));
                                DocumentCommands.UpdateAssessmentSummaryAssociated(
                                    newAssessmentOID.OBID,
                                    "AssignedTo",
                                    assignToOBID,
                                    persistence);

                                // Loads the business role with that OBID, bound as a byte array,
                                // to get its Description for the event log. An empty result makes
                                // relatedObject[0] throw, which the catch turns into Error with
                                // code 4353.
                                EntityList relatedObject = persistence.Search(
                                    "OBID = :OBID",
                                    null,
                                    typeof(AeeBusRole),
                                    null,
                                    new string[] { "OBID" },
                                    new object[] { assignToOBID.ToByteArray() },
                                    0);

                                EventLogger.LogEvent(AeeEventTypeEnum.AssignToAssessment,
                                                     snapshotId,
                                                     m_sessionId,
                                                     "Assigned To",
                                                     ((AeeBusRole)relatedObject[0]).Description);

                            }
                            catch (Exception exc)
                            {
                                errorCode = 4353;
                                errors = String.Format("Exception assigning assessment - {0}", exc);
                                result = ImportResultEnum.Error;
                                AxTrace.TraceException(exc);
                            }
                        }

                        if( result == ImportResultEnum.Completed )
                        {
                            try
                            {
                                // Runs after the local assignment. When both apply, the AssignedTo
                                // association is written twice, the second time with the assessor
                                // user. Failures here are only traced and leave result unchanged.
                                if (((Assessment)aeDoc.Root).AssessmentTag != null && 
                                    ((Assessment)aeDoc.Root).AssessmentTag.AssessorUser != null)
                                {
                                    AxTrace.TraceVerbose(string.Format("Updating ASSIGNEDTO_FK assessment summary attribute to {0}.", ((Assessment)aeDoc.Root).AssessmentTag.AssessorUser.OBID));
                                    DocumentCommands.UpdateAssessmentSummaryAssociated(
                                      newAssessmentOID.OBID,
                                      "AssignedTo",
                                      ((Assessment)aeDoc.Root).AssessmentTag.AssessorUser.OBID,
                                      persistence);
                                }
                            }
                            catch (Exception exc)
                            {
                                AxTrace.TraceException(exc);
                            }
                        
                        }

                        // This block has no fresh result check, so the send request is still
                        // queued after an assignment failure. A queueing failure records code
                        // 4354.
                        try
                        {
                            AxTrace.TraceVerbose(string.Format("Doing the data repository send request, sessionId {0}, snapshotId {1}, newAssessmentOID.OBID {2}.", m_sessionId.ToString(), snapshotId, newAssessmentOID.OBID.ToString()));
                            QueueSendRequest(aeDoc, snapshotId, newAssessmentOID.OBID, persistence);
                        }
                        catch (Exception exc)
                        {
                            errorCode = 4354;
                            errors = String.Format("Exception sending mail instruction to recipient - {0}", exc);
                            result = ImportResultEnum.Error;
                            AxTrace.TraceException(exc);
                        }
                    }
                }
            }

            // Export
            if (canExport)
            {
                // Runs on every path except a failed composite key lookup, including early
                // validation failures.
                try
                {
                    AxTrace.TraceVerbose("Using the XMLDataExporter to export the mail confirmation message.");
                    XMLDataExporter exporter = new XMLDataExporter();
                    // aeDoc is null when parsing or mapping failed, and m_header is guarded too,
                    // so those values go out as null. errorCode and errors report the recorded
                    // failure, or 0 and "OK".
                    exporter.ExportMailConfirmation(m_sessionId, aeDoc==null ? null : ((Assessment)aeDoc.Root).AssessmentNumber, aeDoc==null ? null : ((Assessment)aeDoc.Root).Originator, m_header==null ? null : m_header.Reference, errorCode, errors, persistence);
                }
                catch (Exception exc)
                {
                    // Export failures change result to Error but are not reported to the sender,
                    // since the confirmation itself is what failed.
                    errors = String.Format("Exception exporting mail confirmation - {0}", exc);
                    result = ImportResultEnum.Error;
                    AxTrace.TraceException(exc);
                }
            }

            AxTrace.TraceExit();
            
            return result;

        }

        /// <summary>
        /// Finds the company for the document originator, trying the lower-case terminal id first
        /// and the upper-case one if that returns Guid.Empty. It returns an assignee only when a
        /// company is found, the session owner is a Company role and that company is the session
        /// owner itself; in that case CheckForMUShortcut decides the result. For example, a
        /// Person-role session owner always yields Guid.Empty.
        /// </summary>
        private Guid GetLocalAssignTo(AssessmentDocument assessmentDocument, OraclePersistence persistence)
        {
            AxTrace.TraceEnter();
            if (assessmentDocument == null)
            {
                throw new ArgumentNullException("mailDoc");
            }

            if (persistence == null)
            {
                throw new ArgumentNullException("persistence");
            }

            string remoteTerminalId = null;
            // The originator must be non-null; ToLower on null throws NullReferenceException out
            // of this method.
            remoteTerminalId = ((Assessment)assessmentDocument.Root).Originator;

            Guid companyId = Guid.Empty;
            Guid assignToOBID = Guid.Empty;

            companyId = UserServices.GetCompanyIdForTerminalId(remoteTerminalId.ToLower());
            if (companyId == Guid.Empty)
            {
                // support for the case of a lowercase terminal ID
                companyId = UserServices.GetCompanyIdForTerminalId(remoteTerminalId.ToUpper());
            }

            if (companyId != Guid.Empty && m_sessionOwner.AeeBusRoleType == AeeBusRoleTypeEnum.Company)
            {
                AxTrace.TraceVerbose(string.Format("MUShortCut - companyId != null && m_sessionOwner.AeeBusRoleType == AeeBusRoleTypeEnum.Company.", ""));
                if (companyId == m_sessionOwner.OID.OBID)
                {
                    assignToOBID = CheckForMUShortcut(remoteTerminalId);
                }
            }
            else
            {
                // Also reached when the company matched but the session owner is not a Company
                // role; only a trace line is written and Guid.Empty is returned.
                AxTrace.TraceVerbose(string.Format("MUShortCut - companyId == null || m_sessionOwner.AeeBusRoleType == {0}.", m_sessionOwner.AeeBusRoleType.ToString()));
            }
            
            return assignToOBID;
        }

        /// <summary>
        /// Finds the assessment OBID for the claim reference, calculation number and originator,
        /// and returns null for Guid.Empty. Otherwise it resolves the latest snapshot and that
        /// snapshot's composite key, so the loaded document is always the most recent saved
        /// version.
        /// </summary>
        private AssessmentDocument LoadAssessmentDocument(string claimReferenceNumber, string otherReferenceNumber, string originator, OraclePersistence aePersistence)
        {
            AssessmentDocument aeDoc = null;
            Guid aeOBID = DocumentCommands.GetAssessmentOBIDForClaimRefNumber(claimReferenceNumber, otherReferenceNumber, originator, aePersistence);

            if (aeOBID != Guid.Empty)
            {
                //get the snapshot ID for the the OBID of the asessment we want to load
                Guid SnapshotID = DocumentCommands.GetLatestSnapshotIdForOBID(aeOBID, aePersistence);

                if (aeOBID != Guid.Empty)
                {
                    //get the OID for the composite key for the snapshot id
                    OID oid = DocumentCommands.GetCompositeKeyForSnapshotId(SnapshotID, aePersistence);

                    aeDoc = new AssessmentDocument();
                    aeDoc.Load(aePersistence, oid);
                }
            }
            return aeDoc;
        }

        protected override string ImporterName
        {
            // Fixed importer identifier string used by the base class.
            get { return "BOIINSTRMAILEXT"; }
        }



    }
}
