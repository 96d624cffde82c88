/*
 * Imports an interim advice mail message as a fixed sequence of stages. It validates the message
 * and its reference, maps the body XML to a MailDocument, checks its destinations, finds the
 * stored assessment's OBID, stores the document as a snapshot, and queues it for sending. Each
 * stage runs only while result is still Completed, so the first failure sets sendStatus and errors
 * and skips the stages after it. A mail confirmation with the final sendStatus and errors is then
 * exported back in every case except when the OBID lookup threw.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.LorbeRex.Mappers;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.DataServices;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
   /// <summary>
   /// Binds the shared mail import flow to the interim advice mapper; only the importer name and
   /// the order of stages are defined here.
   /// </summary>
   public sealed class InterimAdviceMailImporter : MailImporterBase<XmlToInterimAdviceMailMapper>
   {
      protected override string ImporterName
      {
         // Used as the importer name on each hub send request that QueueSendRequest queues.
         get { return "BOIINTADVMAIL"; }
      }

      protected override ImportResultEnum DoImport(OraclePersistence persistence, out Guid snapshotId, out string errors)
      {
         // errors and sendStatus start as "OK" and 0; when every stage succeeds these are the
         // values the confirmation reports.
         errors = "OK";
         snapshotId = Guid.Empty;
         ImportResultEnum result = ImportResultEnum.Completed;
         int sendStatus = 0;
         Guid newAssOBID = Guid.Empty;
         MailDocument mailDoc = null;
         // Cleared only when the OBID lookup throws, the one failure that sends no confirmation.
         bool getMailConfirmation = true;

         AxTrace.TraceEnter();

         try
         {
            // Both checks share one catch, so a failure in either gives status 4609 and skips
            // mapping.
            AxTrace.TraceVerbose("Validating message xml content.");
            ValidateMessage();
            AxTrace.TraceVerbose("Validating BOIRefence string for invalid characters.");
            ValidateBOIReference(m_header.Reference);
         }
         catch (Exception ex)
         {
            sendStatus = 4609;
            errors = string.Format("Exception parsing input XML data - {0}", ex);
            result = ImportResultEnum.Error;
            AxTrace.TraceException(ex);
         }

         if (result == ImportResultEnum.Completed)
         {
            try
            {
               AxTrace.TraceVerbose(string.Format("Mapping xml string to MailDocument using {0} mapper type.", m_mapperType.ToString()));
               // mailDoc is assigned before destination validation, so if that validation throws,
               // the confirmation still carries the mapped assessment number and originator.
               mailDoc = MapXmlToMailDocument(persistence);
               AxTrace.TraceVerbose("Validating network destinations.");
               ValidateNetworkDestinations(mailDoc);
            }
            catch (Exception ex)
            {
               sendStatus = 4609;
               errors = string.Format("Exception mapping input XML to Entity - {0}", ex);
               result = ImportResultEnum.Error;
               AxTrace.TraceException(ex);
            }
         }

         if (result == ImportResultEnum.Completed)
         {
            try
            {
               AxTrace.TraceVerbose("Getting the OBID to attach this assessment to.");
               newAssOBID = DocumentCommands.GetOBIDForAssessment((mailDoc.Root as Assessment).AssessmentNumber, (mailDoc.Root as Assessment).Originator, persistence);
               // An empty OBID means no stored assessment matches the number and originator.
               // Unlike an exception here, this still leads to a confirmation, with status 4608.
               if (newAssOBID == Guid.Empty)
               {
                  // Just use the assessment number and originator values
                  sendStatus = 4608;
                  errors = string.Format("Unable to locate an Assessment with Number: {0} and Originator: {1}.", (mailDoc.Root as Assessment).AssessmentNumber, (mailDoc.Root as Assessment).Originator);
                  result = ImportResultEnum.Error;
               }
            }
            catch (Exception ex)
            {
               getMailConfirmation = false;
               sendStatus = -1;
               errors = string.Format("Exception retrieving assessment obid - {0}", ex);
               result = ImportResultEnum.Error;
               AxTrace.TraceException(ex);
            }
         }

         if (result == ImportResultEnum.Completed)
         {
            object storedDataKey = null;
            object storedData = null;
            try
            {
               AxTrace.TraceVerbose("Getting impoter from factory.");
               // create the importer
               IDataImporter ei = DataImporterFactory.GetDataImporterInstance(ImporterDataType.MailDocument);
               AxTrace.TraceVerbose(string.Format("Importer returned from factory is of type {0}, using it to import data.", ei.GetType().ToString()));
               // store in the db
               ei.ImportData(null, persistence, mailDoc, DocumentSaverSources.Importer, "External Receive", Guid.Empty, Guid.Empty, out storedDataKey, out storedData);
               // keep the snapshot id so that the corresponding snapshot is sent out below
               snapshotId = (Guid)storedDataKey;
            }
            catch (Exception ex)
            {
               sendStatus = 4609;
               errors = string.Format("Exception importing XML - {0}", ex);
               result = ImportResultEnum.Error;
               AxTrace.TraceException(ex);
            }
         }

         if (result == ImportResultEnum.Completed)
         {
            try
            {
               AxTrace.TraceVerbose(string.Format("Doing the data repository send request, sessionId {0}, snapshotId {1}, newAssessmentOID.OBID {2}.",
                  m_sessionId.ToString(), snapshotId, newAssOBID.ToString()));
               // Must come after the import because it queues the snapshot id produced there; the
               // destination case was already normalised during mapping.
               QueueSendRequest(mailDoc, snapshotId, newAssOBID, persistence);
            }
            catch (Exception ex)
            {
               sendStatus = 4610;
               errors = string.Format("Exception sending mail instruction to recipient - {0}", ex);
               result = ImportResultEnum.Error;
               AxTrace.TraceException(ex);
            }
         }

         if (getMailConfirmation)
         {
            try
            {
               AxTrace.TraceVerbose("Using the XMLDataExporter to export the mail confirmation message.");
               // send a confirmation of the processing back to the originator 
               XMLDataExporter mailConfirmExp = new XMLDataExporter();
               // mailDoc or m_header can be null when an earlier stage failed, so null is passed
               // for those values instead of dereferencing them.
               mailConfirmExp.ExportMailConfirmation(m_sessionId,
                  mailDoc == null ? null : (mailDoc.Root as Assessment).AssessmentNumber,
                  mailDoc == null ? null : (mailDoc.Root as Assessment).Originator,
                  m_header == null ? null : m_header.Reference,
                  sendStatus, errors, persistence);
            }
            catch (Exception ex)
            {
               // A failure here still marks the whole import as Error, even if every earlier stage
               // succeeded.
               sendStatus = 4610;
               errors = string.Format("Exception exporting mail confirmation - {0}", ex);
               result = ImportResultEnum.Error;
               AxTrace.TraceException(ex);
            }
         }
         AxTrace.TraceExit();
         return result;
      }
   }
}
