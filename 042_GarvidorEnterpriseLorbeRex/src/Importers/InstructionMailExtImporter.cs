/*
 * Imports one inbound instruction mail message and then answers it with a confirmation. The XML
 * and the header reference are validated, the XML is mapped to a mail document whose root is an
 * Assessment, and the originator is replaced with the session's terminal id. The assessment number
 * is checked, and the document is handed to a factory-supplied data importer that yields a
 * snapshot id. That snapshot's composite key is then used to store the reference and an optional
 * assignment, and to queue a send request. DoImport runs these stages in order, each guarded by
 * importResult still being Completed, so the first failure skips every later stage but keeps its
 * error text and code for the confirmation.
 */
using System;
using System.Diagnostics;
using System.Xml.Schema;
using Garvidor.Architectural.ServiceShell.Core;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.LorbeRex.Mappers;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.DataServices.DataImporters;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// Fixes the mapper type argument of the base class to the instruction mail mapper; the class
    /// itself adds only the staged import and its importer name.
    /// </summary>
    public sealed class InstructionMailExtImporter : MailImporterBase<XmlToInstructionMailMapper>
    {
        /// <summary>
        /// Returns Completed or Error. snapshotId stays Guid.Empty unless the data import stage
        /// succeeds, and errors starts as "OK" and is overwritten by each stage that records a
        /// problem.
        /// </summary>
        protected override ImportResultEnum DoImport(OraclePersistence persistence, out Guid snapshotId, out string errors)
        {
            errors = "OK";
            snapshotId = Guid.Empty;
            ImportResultEnum importResult = ImportResultEnum.Completed;
            // Stays 0 on success and is otherwise set to 4353 by most failing stages, 4354 by the
            // send stage and -1 by the composite key stage; the last value set goes out in the
            // confirmation.
            int assessmentCode = 0;
            OID newAssessmentOID = null;
            MailDocument mailDoc = null;
            // Cleared only when the composite key lookup fails, which makes that the one failure
            // after which no confirmation is exported.
            bool doConfirmation = true;
            AxTrace.TraceEnter();
            try
            {
                AxTrace.TraceVerbose("Validating message xml content.");
                // Message validation and the reference check share one try, so an exception from
                // either marks Error and skips every later stage, leaving mailDoc null.
                ValidateMessage();

                AxTrace.TraceVerbose("Validating BOIRefence string for invalid characters.");
                ValidateBOIReference(m_header.Reference);
            }
            catch (Exception ex)
            {
                assessmentCode = 4353;
                errors = string.Format("Exception parsing input XML data - {0}", ex);
                importResult = ImportResultEnum.Error;
            }
            // Checked only in debug builds; the session owner is dereferenced below when the
            // mapped assessment has no originator.
            Debug.Assert(m_sessionOwner != null, "m_sessionOwner is null");

            // Kept outside the try so the error logging below can use them; if mapping throws
            // before they are read, the logs receive nulls.
            string assNum = null, originator = null;
            if (importResult == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose(string.Format("Mapping xml string to MailDocument using {0} mapper type.", m_mapperType.ToString()));

                    mailDoc = MapXmlToMailDocument(persistence);

                    // In case Originator does not exist, device Code of initial assessment will be assigned as Originator.
                    if ((((Assessment)mailDoc.Root).Originator == null))
                    {
                        string deviceCode = null, subDevice = null;
                        // The fallback device code is looked up by the session owner's OBID, and
                        // subDevice is received but not applied.
                        DocumentCommands.GetInitialAssessmentDetails(m_sessionOwner.OID.OBID, out deviceCode, out subDevice, persistence);
                        ((Assessment)mailDoc.Root).Originator = deviceCode;
                    }

                    // Read after the fallback, so the logged originator is the device code
                    // whenever the message supplied none.
                    assNum = ((Assessment)mailDoc.Root).AssessmentNumber;
                    originator = ((Assessment)mailDoc.Root).Originator;

                    LogMessageCreated(assNum, originator);

                    AxTrace.TraceVerbose(string.Format("Validating network destinations."));

                    ValidateNetworkDestinations(mailDoc);
                }
                catch (Exception ex)
                {
                    assessmentCode = 4353;
                    errors = string.Format("Exception mapping input XML to Entity - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    LogMessageError(assNum, originator, string.Format("Could not validate message: {0}", ex.Message));
                }
            }

            // Get the terminal id, aka the originator
            if (importResult == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose("Retrieving terminalId as originator for current session.");
                    // Whatever originator was mapped or filled in above is replaced here by the
                    // session's master terminal id. The assNum and originator locals keep the
                    // earlier value for logging.
                    TerminalId terminalId = DocumentCommands.GetTerminalIdForSessionId(m_sessionId, persistence);

                    // Fix to ensure the device is uppercase
                    (mailDoc.Root as Assessment).Originator = terminalId.MasterTerminalId.TerminalId.ToUpper();
                    AxTrace.TraceVerbose(string.Format("Originator: {0}.", (mailDoc.Root as Assessment).Originator));
                }
                catch (Exception ex)
                {
                    assessmentCode = 4353;
                    errors = string.Format("Exception attempting to get the originator - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    LogMessageError(assNum, originator, string.Format("Could not get the originator: {0}", ex.Message));
                    AxTrace.TraceException(ex);
                }
            }

            // Check that an Assessment Number has been supplied (which is mandatory)
            if (importResult == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose("Validating the assessment number and originator provided by the customer.");
                    // Null and empty both fail. For example, an AssessmentNumber of "" produces
                    // "Invalid Assessment Number () supplied.", while null produces "(null)". This
                    // path sets the error without calling LogMessageError.
                    bool assNumberValid = !String.IsNullOrEmpty((mailDoc.Root as Assessment).AssessmentNumber);
                    if (!assNumberValid)
                    {
                        assessmentCode = 4353;
                        importResult = ImportResultEnum.Error;
                        errors = string.Format("Invalid Assessment Number ({0}) supplied.", ((mailDoc.Root as Assessment).AssessmentNumber == null ? "null" : (mailDoc.Root as Assessment).AssessmentNumber));
                    }
                }
                catch (Exception ex)
                {
                    assessmentCode = 4353;
                    errors = String.Format("Exception validating assessment number and originator - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    LogMessageError(assNum, originator, string.Format("Could not validate assessment number: {0}", ex.Message));
                    AxTrace.TraceException(ex);
                }
            }
            if (importResult == ImportResultEnum.Completed)
            {
                try
                {
                    object assnapId = null;
                    object rtsmap = null;

                    AxTrace.TraceVerbose("Getting impoter from factory.");
                    // The importer is chosen by casting the InstructionMail value of the LorbeRex
                    // enum to the shared ImporterDataType.
                    IDataImporter dataImporter = DataImporterFactory.GetDataImporterInstance((ImporterDataType)Garvidor.Enterprise.LorbeRex.DataImporters.ImporterDataTypeEnum.InstructionMail);

                    AxTrace.TraceVerbose(string.Format("Importer returned from factory is of type {0}, using it to import data.", dataImporter.GetType().ToString()));
                    // The out value is unboxed to Guid on the next line, so a null or non-Guid
                    // snapshot id throws and is reported as an import exception.
                    dataImporter.ImportData(null, persistence, mailDoc, DocumentSaverSources.DataImportService, "External Receive", Guid.Empty, Guid.Empty, out assnapId, out rtsmap);

                    snapshotId = (Guid)assnapId;
                }
                catch (Exception ex)
                {
                    assessmentCode = 4353;
                    errors = String.Format("Exception importing XML - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    LogMessageError(assNum, originator, string.Format("Internal service error: {0}", ex.Message));
                    AxTrace.TraceException(ex);
                }
            }

            if (importResult == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose(string.Format("Getting the assessments composite key for snapshot Id {0}.", snapshotId));
                    // newAssessmentOID is required by the reference update, the assignment and the
                    // send request, all of which read its OBID.
                    newAssessmentOID = DocumentCommands.GetCompositeKeyForSnapshotId(snapshotId, persistence);
                }
                catch (Exception ex)
                {
                    doConfirmation = false;
                    assessmentCode = -1;
                    errors = String.Format("Exception retrieving new assessments OID - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    AxTrace.TraceException(ex);
                }
            }

            // This runs only when the header carries a non-empty reference. A failure here
            // replaces the errors text but leaves importResult and assessmentCode untouched, so
            // later stages still run. A successful import can therefore confirm with code 0 and
            // this exception text.
            if (importResult == ImportResultEnum.Completed && !string.IsNullOrEmpty(m_header.Reference))
            {
                try
                {
                    AxTrace.TraceVerbose(string.Format("Updating BOIReference assessment summary attribute to {0}.", m_header.Reference));
                    DocumentCommands.UpdateAssessmentSummaryAttribute(newAssessmentOID.OBID, "BOIReference", m_header.Reference, persistence);
                }
                catch (Exception ex)
                {
                    errors = String.Format("Exception calling UpdateAssessmentSummaryField - {0}", ex);
                }
            }

            if (importResult == ImportResultEnum.Completed)
            {
                // Guid.Empty means the case is not assigned locally. This call sits outside any
                // try, so an exception from it leaves DoImport without a confirmation.
                Guid assignedTo = IsValidLocalAssignCase(mailDoc, persistence);

                if (assignedTo != Guid.Empty)
                {
                    try
                    {
                        AxTrace.TraceVerbose(string.Format("Updating ASSIGNEDTO_FK assessment summary attribute to {0}.", assignedTo.ToString()));
                        DocumentCommands.UpdateAssessmentSummaryAssociated(newAssessmentOID.OBID, "AssignedTo", assignedTo, persistence);
                        //log region event
                        EntityList el = persistence.Search("OBID = :OBID", null, typeof(AeeBusRole), null, new string[] { "OBID" }, new object[] { assignedTo.ToByteArray() }, 0);
                        EventLogger.LogEvent(AeeEventTypeEnum.RepairerAssignment, snapshotId, m_sessionId, "Assigned To", ((AeeBusRole)el[0]).Description);
                    }
                    catch (Exception ex)
                    {
                        assessmentCode = 4353;
                        errors = String.Format("Exception assigning assessment - {0}", ex);
                        importResult = ImportResultEnum.Error;
                        AxTrace.TraceException(ex);
                    }
                }


                // This condition governs only the try block that follows, so the send request is
                // skipped when the assignment stage has just failed.
                if (importResult == ImportResultEnum.Completed)
                try
                {
                    AxTrace.TraceVerbose(string.Format("Doing the data repository send request, sessionId {0}, snapshotId {1}, newAssessmentOID.OBID {2}.", m_sessionId.ToString(), snapshotId, newAssessmentOID.OBID.ToString()));
                    QueueSendRequest(mailDoc, snapshotId, newAssessmentOID.OBID, persistence);
                }
                catch (Exception ex)
                {
                    assessmentCode = 4354;
                    errors = String.Format("Exception sending mail instruction to recipient - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    AxTrace.TraceException(ex);
                }
            }
            // The confirmation is sent after any failure except a composite key failure. It
            // carries whatever code and error text the stages left behind.
            if (doConfirmation)
            {
                try
                {
                    AxTrace.TraceVerbose("Using the XMLDataExporter to export the mail confirmation message.");
                    XMLDataExporter xmlConfirmExporter = new XMLDataExporter();
                    // mailDoc is null when validation or mapping failed, and in that case null
                    // number and originator values are passed instead of dereferencing the
                    // document.
                    xmlConfirmExporter.ExportMailConfirmation(m_sessionId, 
                                                              mailDoc == null ? null : (mailDoc.Root as Assessment).AssessmentNumber, 
                                                              mailDoc == null ? null : (mailDoc.Root as Assessment).Originator, 
                                                              m_header == null ? null : m_header.Reference,
                                                              assessmentCode, 
                                                              errors, 
                                                              persistence);
                }
                catch (Exception ex)
                {
                    // A failed confirmation turns the result into Error even when every import
                    // stage succeeded.
                    errors = string.Format("Exception exporting mail confirmation - {0}", ex);
                    importResult = ImportResultEnum.Error;
                    AxTrace.TraceException(ex);
                }
            }
            AxTrace.TraceExit();
            return importResult;
        }

        protected override string ImporterName
        {
            get
            {
                // The fixed identifier this importer reports to its base class.
                return "BOIINSTRMAILEXT";
            }
        }
    }
}
