/*
 * Imports a supplementary approval mail message. It validates the XML and header reference, maps
 * the message to a MailDocument and checks its network destinations, then stores it through the
 * MailInstruction factory importer. After reading the new composite key, it either assigns the
 * mail locally or queues a send request to the recipient, never both. Each stage runs only while
 * result is still Completed. A mail confirmation with the recorded error code and text is exported
 * at the end, unless the composite key lookup failed.
 */
using System;
using Garvidor.Common.Persistence;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.LorbeRex.Mappers;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// Inherits m_header, m_sessionId, m_sessionOwner, m_mapperType and the validation, mapping,
    /// local-assign and queueing helpers. Sealed, so DoImport and ImporterName are final here.
    /// </summary>
    public sealed class SupplementaryApprovalMailImporter : MailImporterBase<XmlToSupplementaryApprovalMailMapper>
    {
        protected override ImportResultEnum DoImport(OraclePersistence persistence, out Guid snapshotId, out string errors)
        {
            errors = "OK";
            snapshotId = Guid.Empty;
            ImportResultEnum result = ImportResultEnum.Completed;
            
            int errorCode = 0;
            // Both values are sent in the confirmation. claimReferenceNumber becomes "N/A" only
            // after a mapping failure, and slotId is upper-cased only when it is non-null.
            string claimReferenceNumber = null;
            string slotId = null;
            
            OID newAssessmentOID = null;
            MailDocument mailDoc = null;
            // Cleared only when the composite key lookup fails, the single path that exports no
            // confirmation.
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
                // A parse or validation failure skips every later stage but still exports a
                // confirmation with code 4353.
                errorCode = 4353;
                errors = String.Format("Exception parsing input XML data - {0}", exc);
                result = ImportResultEnum.Error;
            }

            System.Diagnostics.Debug.Assert(m_sessionOwner != null, "m_sessionOwner is null");

            if (result == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose(string.Format("Mapping xml string to MailDocument using {0} mapper type.", m_mapperType.ToString()));
                    mailDoc = MapXmlToMailDocument(persistence);
                    AxTrace.TraceVerbose("Validating network destinations.");
                    // Shares the mapping try block, so an invalid destination is reported as a
                    // mapping exception with code 4353.
                    ValidateNetworkDestinations(mailDoc);
                }
                catch (Exception exc)
                {
                    errorCode = 4353;
                    claimReferenceNumber = "N/A";
                    errors = String.Format("Exception mapping input XML to Entity - {0}", exc);
                    result = ImportResultEnum.Error;
                }
            }

            if (result == ImportResultEnum.Completed)
            {

                try
                {

                    object dummyPrevID = null;
                    object dummyCurrentID = null;

                    AxTrace.TraceVerbose("Getting impoter from factory.");
                    IDataImporter importer =
                        DataImporterFactory.GetDataImporterInstance(ImporterDataType.MailInstruction);
                    AxTrace.TraceVerbose(string.Format("Importer returned from factory is of type {0}, using it to import data.", importer.GetType().ToString()));
                    // The MailInstruction importer stores the document with source External. The
                    // previous-ID out value is unboxed to Guid; a null or non-Guid value throws
                    // into the catch.
                    importer.ImportData(null, persistence, mailDoc, DocumentSaverSources.External, "External Receive", Guid.Empty, Guid.Empty, out dummyPrevID, out dummyCurrentID);

                    snapshotId = (Guid)dummyPrevID;
                }
                catch (Exception exc)
                {
                    errorCode = 4353;
                    errors = String.Format("Exception importing XML - {0}", exc);
                    result = ImportResultEnum.Error;
                    AxTrace.TraceException(exc);
                }
            }

            if (result == ImportResultEnum.Completed)
            {
                try
                {
                    AxTrace.TraceVerbose(string.Format("Getting the assessments composite key for snapshot Id {0}.", snapshotId));
                    // Supplies newAssessmentOID.OBID for the assignment or the send request. A
                    // failure sets errorCode -1 and suppresses the confirmation.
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

            // check if it is a local assign scenario and put it to the inbox right away.
            if (result == ImportResultEnum.Completed)
            {
                // A non-empty result means a local assignee exists. The mail is then assigned and
                // logged and no send request is queued; otherwise it is queued for the recipient.
                Guid assignToOBID = IsValidLocalAssignCase(mailDoc, persistence);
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

                        // Reads the role Description for the event log. An empty search result
                        // makes relatedObject[0] throw, which becomes Error with code 4353.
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
                else
                {
                    try
                    {
                        AxTrace.TraceVerbose(string.Format("Doing the data repository send request, sessionId {0}, snapshotId {1}, newAssessmentOID.OBID {2}.", m_sessionId.ToString(), snapshotId, newAssessmentOID.OBID.ToString()));
                        // Queueing failures record code 4354 and are reported in the confirmation
                        // but not traced.
                        QueueSendRequest(mailDoc, snapshotId, newAssessmentOID.OBID, persistence);
                    }
                    catch (Exception exc)
                    {
                        errorCode = 4354;
                        errors = String.Format("Exception sending mail instruction to recipient - {0}", exc);
                        result = ImportResultEnum.Error;
                    }
                }
            }

            // Runs on every path except a failed composite key lookup, including early validation
            // failures.
            if (canExport)
            {
                try
                {
                    AxTrace.TraceVerbose("Using the XMLDataExporter to export the mail confirmation message.");
                    XMLDataExporter exporter = new XMLDataExporter();
                    exporter.ExportMailConfirmation(m_sessionId, claimReferenceNumber, slotId==null?null:slotId.ToUpper(), m_header==null?null:m_header.Reference, errorCode, errors, persistence);
                }
                catch (Exception exc)
                {
                    errors = String.Format("Exception exporting mail confirmation - {0}", exc);
                    // Sets Error without reaching the sender, because the confirmation itself
                    // failed.
                    result = ImportResultEnum.Error;
                }
            }
            
            AxTrace.TraceExit();

            return result;
        }
        
        protected override string ImporterName
        {
            // Fixed importer identifier string used by the base class.
            get { return "BOIINSTRMAIL"; }
        }
    }
}
