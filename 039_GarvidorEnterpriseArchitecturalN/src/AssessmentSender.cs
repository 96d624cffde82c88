/*
 * Copies an assessment document into the database of the company behind a recipient terminal. A
 * session for the terminal is taken from the caller or else created through SendService. A deep
 * copy of the document is then saved as an import under that session, and an
 * AE_IMPORT_ASSESSMENT_END event log naming the sender is written. The call returns the new
 * snapshot id, or Guid.Empty when no recipient session can be obtained.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Architectural;

namespace Garvidor.Enterprise.Architectural.Networking
{
	/// <summary>
	/// Summary description for AssessmentSender.
	/// </summary>
	public class AssessmentSender 
	{		
		public static  Guid CopyDataToRecipient (EntityDocument documentToSend, string recipientTerminalID)
		{
			Guid recipientSession = Guid.Empty;
			// Starting from Guid.Empty makes the other overload create the recipient session. The
			// session it creates is not returned to this caller.
			return  CopyDataToRecipient(documentToSend,recipientTerminalID, ref recipientSession);
		}	
		
		public static  Guid CopyDataToRecipient (EntityDocument documentToSend, string recipientTerminalID, ref Guid Recipient_Session)
		{
			Guid retVal = Guid.Empty;
			try
			{
				// A caller that sends several items to one terminal can pass the session back in
				// through the ref parameter, so that it is looked up only once.
				if( Recipient_Session == Guid.Empty )
					Recipient_Session = SendService.GetSessionIdForTerminalId(recipientTerminalID);

				if (Recipient_Session != Guid.Empty)
				{
					using (AEPersistence persistence = new AEPersistence(Recipient_Session))
					{
						retVal = SaveAssessment(documentToSend, recipientTerminalID, persistence);
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure, including one that is already a SendServiceException, reaches the
				// caller wrapped in a new SendServiceException.
				throw new SendServiceException(ex);
			} 
			return retVal;
		}

		private static Guid SaveAssessment(EntityDocument doc,string recipientTerminalID, AEPersistence persistence)
		{			
			Guid snapshotId;

			AssessmentDocument cloneDoc = new AssessmentDocument();			
			// The saver stores the CloneMinus copy, not the caller's document, so the sender's
			// entity graph is left as it was.
			cloneDoc.DeepCopyFrom(doc,DeepCopyFlags.CloneMinus);
	
			AssessmentDocumentSaver documentSaver = new AssessmentDocumentSaver(persistence);
			
			DocumentSaverParameters documentSaverParameters = new DocumentSaverParameters();
			
			documentSaverParameters.DocumentToSave = cloneDoc;
			documentSaverParameters.LockingSession = Guid.Empty;
			documentSaverParameters.PreviousSnapshotId = Guid.Empty;
			documentSaverParameters.SaverDescription = "Engineer";			
			documentSaverParameters.Source = DocumentSaverSources.Import;			
			documentSaverParameters.TerminalId = recipientTerminalID;
			
			documentSaver.Execute(documentSaverParameters, out snapshotId);	
			
			AeeEventLog eventLog = new AeeEventLog();
			eventLog.AeeEventType = AeeEventTypeEnum.AE_IMPORT_ASSESSMENT_END;
			eventLog.EventDateTime = persistence.DatabaseDateTime;
			eventLog.Associated["AeeSession"].AssociationKey = new OID(persistence.SessionID);
			eventLog.SnapshotId= snapshotId;
			
			AeeEventLogArguments arg = eventLog.AddAssociated("AeeEventLogArguments") as AeeEventLogArguments;
			arg.ArgumentName = "Sender";
			NetworkOrigin netOrigin = ((Assessment)doc.Root).NetworkOrigin;
			// The root must be an Assessment, or the cast throws. A missing NetworkOrigin is
			// logged as "Unknown".
			arg.ArgumentValue = (netOrigin==null)? "Unknown" : netOrigin.FromLocation;
			
			persistence.SaveEntityGroup(eventLog);

			return snapshotId;			
		}
	}
}
