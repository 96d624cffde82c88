/*
 * Imports one admin mail message as a new assessment through a fixed chain of stages. The stages
 * validate the message and its reference, fetch a new assessment number and originator, map the
 * XML into a MailDocument, and hand it to the mail instruction data importer. They then look up
 * the new assessment's key from the returned snapshot id, record the header reference and queue a
 * send request. Each stage runs only while the result is still Completed, so the first failure
 * skips the rest. Afterwards a confirmation carrying the error code and text is exported unless
 * the numbering stage failed.
 */
using System;
using System.Linq;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.DataServices;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using System.Diagnostics;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MessageQueue;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
	public sealed class AdminMailImporter : MailImporterBase<Mappers.XmlToAdminMailMapper>
	{
		/// <summary>
		/// Returns Completed or Error. snapshotId stays Guid.Empty unless the import stage
		/// succeeded, and errors keeps "OK" only if no catch block ran.
		/// </summary>
		protected override ImportResultEnum DoImport(OraclePersistence persistence, out Guid snapshotId, out string errors)
		{
			errors = "OK";
			snapshotId = Guid.Empty;

			ImportResultEnum result = ImportResultEnum.Completed;
			int	errorCode = 0;
			string newAssessmentNumber = null;
			string newOriginator = null;
			OID newAssessmentOID = null;
			MailDocument newAssessmentMailDocument = null;

			// Decides whether the confirmation is exported at the end. Only a failure to fetch the
			// assessment number clears it, so every other outcome still sends a confirmation,
			// including a validation failure where number and originator are still null.
			bool fault = true;
			AxTrace.TraceEnter();
			#region Deserialise the xml strings inside the file
			try
			{
				AxTrace.TraceVerbose("Validating message xml content.");
				ValidateMessage();

				AxTrace.TraceVerbose("Validating BOIRefence string for invalid characters.");
				ValidateBOIReference(m_header.Reference);
			}
			catch(Exception args)
			{
				// 4865 is reported for validation, mapping, import and key lookup failures, 4866
				// for send and export failures, and -1 for numbering failures.
				errorCode = 4865;
				errors = String.Format("Exception parsing input XML data - {0}", args);
				result = ImportResultEnum.Error;

				AxTrace.TraceException(args);
			}
			#endregion
			Debug.Assert(m_sessionOwner != null, "m_sessionOwner is null");
			#region Get assessment number and originator
			if(result == ImportResultEnum.Completed)
			{
				try
				{
					AxTrace.TraceVerbose("Retrieving next assessment number and originator from DB.");
					// Uses the session owner's OBID; the two out values are written onto the
					// mapped document's root and are also passed to the confirmation.
					DocumentCommands.GetInitialAssessmentDetails(m_sessionOwner.OID.OBID, out newOriginator, out newAssessmentNumber, persistence);
					AxTrace.TraceVerbose(string.Format("Assessment number: {0}, originator: {1}.", newAssessmentNumber, newOriginator));
				}
				catch(Exception args)
				{
					fault = false;
					errorCode = -1;
					errors = String.Format("Exception attempting to get next assessment number - {0}", args);
					result = ImportResultEnum.Error;

					AxTrace.TraceException(args);
				}
			}
			#endregion
			#region Map XML to Mail Object
			if(result == ImportResultEnum.Completed)
			{
				try
				{
					AxTrace.TraceVerbose(string.Format("Mapping xml string to MailDocument using {0} mapper type.", m_mapperType.ToString()));
					// Any exception from mapping, destination validation or the root assignments
					// below is caught and turns the result into Error. A root that is not an
					// Assessment gives null from the cast and then a NullReferenceException.
					newAssessmentMailDocument = this.MapXmlToMailDocument(persistence);

					AxTrace.TraceVerbose("Validating network destinations.");
					ValidateNetworkDestinations(newAssessmentMailDocument);

					//NOTE (22/07/2008): setting the assessment number/originator back on the XML's 
					//document. We take out some tags from that xml and don't use them all
					//(e.g. DBAssignedReference - it might be of some use however, not going to take it out then).
					AxTrace.TraceVerbose("Setting document root's assessment number and originator.");
					(newAssessmentMailDocument.Root as Assessment).AssessmentNumber = newAssessmentNumber;
					(newAssessmentMailDocument.Root as Assessment).Originator = newOriginator;
				}
				catch(Exception args)
				{
					errorCode = 4865;
					// The confirmation then reports "N/A" instead of the number already allocated
					// by the previous stage.
					newAssessmentNumber = "N/A";
					errors = String.Format("Exception mapping input XML to Entity - {0}", args);
					result = ImportResultEnum.Error;
					
					AxTrace.TraceException(args);
				}
			}
			#endregion
			#region Import the object via a new DataImporter and DocumentSaver
			if(result == ImportResultEnum.Completed)
			{
				try
				{
					object outVal = null;
					object outVal2 = null;

					AxTrace.TraceVerbose("Getting impoter from factory.");
					IDataImporter implementor = DataImporterFactory.GetDataImporterInstance(ImporterDataType.MailInstruction);
					AxTrace.TraceVerbose(string.Format("Importer returned from factory is of type {0}, using it to import data.", implementor.GetType().ToString()));
					// we don't really need to pass in a system OID, as the current importer should be a system importer
					// because we are using the export/import utility, this would be MailImporterBase which doesn't support OID for importing data anyway
					// System.Guid.Empty needed as nothing would ever be approved automatically
					implementor.ImportData(null, persistence, newAssessmentMailDocument, DocumentSaverSources.ReceiveImporter, "External Receive", Guid.Empty, Guid.Empty, out outVal, out outVal2);
					// outVal carries the new snapshot id; unboxing it to Guid throws if it is null
					// or not a Guid, and the catch turns that into an import error.
					snapshotId = (Guid)outVal;
				}
				catch(Exception args)
				{
					errorCode = 4865;
					errors = String.Format("Exception importing XML - {0}", args);
					result = ImportResultEnum.Error;

					AxTrace.TraceException(args);
				}
			}
			#endregion
			#region Find the new assessments OID using the snapshotId we got back from the importer
			if(result == ImportResultEnum.Completed)
			{
				try
				{
					AxTrace.TraceVerbose(string.Format("Getting the assessments composite key for snapshot Id {0}.", snapshotId));
					// The OBID of this key is what the reference update and the send request below
					// operate on.
					newAssessmentOID = DocumentCommands.GetCompositeKeyForSnapshotId(snapshotId, persistence);
				}
				catch(Exception args)
				{
					errorCode = 4865;
					errors = String.Format("Exception retrieving new assessments OID - {0}", args);
					result = ImportResultEnum.Error;

					AxTrace.TraceException(args);
				}
			}
			#endregion

			#region Update the BOIReference ready for exporting back out
			if(result == ImportResultEnum.Completed && !string.IsNullOrEmpty(m_header.Reference))
			{
				try
				{
					AxTrace.TraceVerbose(string.Format("Updating BOIReference assessment snapshot attribute to {0}.", m_header.Reference));
					DocumentCommands.UpdateAssessmentSummaryAttribute(newAssessmentOID.OBID, "BOIReference", m_header.Reference, persistence);
				}
				catch(Exception args)
				{
					// A failure here only replaces the error text. result and errorCode stay
					// unchanged, so the send still runs and the confirmation goes out with code 0
					// but this message.
					errors = String.Format("Exception calling UpdateAssessmentSummaryField - {0}", args);
					AxTrace.TraceException(args);
				}
			}

			#endregion
			#region send request to data repository
			if(result == ImportResultEnum.Completed)
			{
				try
				{
					AxTrace.TraceVerbose(string.Format("Doing the data repository send request, sessionId {0}, snapshotId {1}, newAssessmentOID.OBID {2}.", m_sessionId.ToString(), snapshotId, newAssessmentOID.OBID.ToString()));
					// Queues the mapped document with its snapshot id and the new assessment's
					// OBID; a failure is reported in the confirmation with code 4866.
					this.QueueSendRequest(newAssessmentMailDocument, snapshotId, newAssessmentOID.OBID, persistence);
				}
				catch(Exception args)
				{
					errorCode = 4866;
					errors = String.Format("Exception sending mail instruction to recipient - {0}", args);
					result = ImportResultEnum.Error;

					AxTrace.TraceException(args);
				}
			}
			#endregion
			#region export a confirmation mail message
			// Runs even after an earlier stage failed, passing the accumulated errorCode and
			// errors; the originator is upper-cased and null values are passed on as null.
			if (fault)
			{
				try
				{
					AxTrace.TraceVerbose("Using the XMLDataExporter to export the mail confirmation message.");
					Enterprise.BackOffice.XMLDataExporter exportXml = new Enterprise.BackOffice.XMLDataExporter();

					//confirm the mail message was received and imported
					exportXml.ExportMailConfirmation(m_sessionId, newAssessmentNumber,
						newOriginator == null ? null : newOriginator.ToUpper(),
						m_header == null ? null : m_header.Reference, errorCode, errors, persistence);
				}
				catch(Exception args)
				{
					// Set after the confirmation was attempted, so this code and text reach only
					// the caller, through the return value and the errors out parameter.
					errorCode = 4866;
					errors = String.Format("Exception exporting mail confirmation - {0}", args);
					result = ImportResultEnum.Error;
					
					AxTrace.TraceException(args);
				}
			}
			#endregion

			AxTrace.TraceExit();

			return result;	
		}

		protected override string ImporterName
		{
			get { return ("BOIADMINMAIL"); }
		}
	}
}
