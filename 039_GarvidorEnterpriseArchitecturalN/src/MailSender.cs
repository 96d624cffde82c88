/*
 * Copies a mail document to the company behind a recipient terminal and logs an EMAIL_COPIED
 * event. The flow matches the assessment copy: the session comes from the caller or SendService, a
 * CloneMinus deep copy is saved as an import, and the snapshot id is returned (Guid.Empty when no
 * session is obtained). SaveDashboardMailStats is a separate entry point. It opens its own
 * recipient session and records a DashboardMail row for outgoing mails and adjuster replies.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;


namespace Garvidor.Enterprise.Architectural.Networking
{
	/// <summary>
	/// Summary description for MailSender.
	/// </summary>
	public class MailSender  
	{	
		public static  Guid CopyDataToRecipient (EntityDocument documentToSend, string recipientTerminalID)
		{
			Guid recipientSession = Guid.Empty;
			// The session created inside is not handed back, because the local variable is
			// discarded.
			return  CopyDataToRecipient(documentToSend,recipientTerminalID, ref recipientSession);
		}
		
		public static  Guid CopyDataToRecipient (EntityDocument documentToSend, string recipientTerminalID, ref Guid Recipient_Session)
		{
			Guid retVal = Guid.Empty;
			try
			{
				if( Recipient_Session == Guid.Empty )
					Recipient_Session = SendService.GetSessionIdForTerminalId(recipientTerminalID);

				if (Recipient_Session != Guid.Empty)
				{
					using (AEPersistence persistence = new AEPersistence(Recipient_Session))
					{
						retVal = SaveMail(documentToSend, recipientTerminalID, Recipient_Session, persistence);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is wrapped in a new SendServiceException.
				throw new SendServiceException(ex);
			}
			return retVal;
		}

		private static Guid SaveMail(EntityDocument doc, 
										  string recipientTerminalID, 
										  Guid recipientSession,
										  AEPersistence persistence)
		{			
			Guid snapshotId;

			MailDocument cloneDoc = new MailDocument();			
			// The copy is saved instead of the sender's document, so the original is left as it
			// was.
			cloneDoc.DeepCopyFrom(doc,DeepCopyFlags.CloneMinus);
			
			MailDocumentSaver documentSaver = new MailDocumentSaver(persistence);
			
			DocumentSaverParameters documentSaverParameters = new DocumentSaverParameters();
			
			documentSaverParameters.DocumentToSave = cloneDoc;
			documentSaverParameters.LockingSession = Guid.Empty;
			documentSaverParameters.PreviousSnapshotId = Guid.Empty;
			documentSaverParameters.SaverDescription = "Engineer";			
			documentSaverParameters.Source = DocumentSaverSources.Import;			
			documentSaverParameters.TerminalId = recipientTerminalID;

			documentSaver.Execute(documentSaverParameters, out snapshotId);	

			AeeEventLog eventLog = new AeeEventLog();
			eventLog.AeeEventType = AeeEventTypeEnum.EMAIL_COPIED;
			eventLog.EventDateTime = persistence.DatabaseDateTime;
			eventLog.Associated["AeeSession"].AssociationKey = new OID(persistence.SessionID);
			eventLog.SnapshotId = snapshotId;

			AeeEventLogArguments arg = eventLog.AddAssociated("AeeEventLogArguments") as AeeEventLogArguments;
			arg.ArgumentName = "Sender";
			// The mail document's root must be an Assessment. Without a NetworkOrigin, the sender
			// argument is "Unknown".
			NetworkOrigin netOrigin = ((Assessment)doc.Root).NetworkOrigin;
			arg.ArgumentValue = (netOrigin==null)? "Unknown" : netOrigin.FromLocation;

			persistence.SaveEntityGroup(eventLog);

			return snapshotId;			
		}

		// Sets up row in dashboard_mail table
		public static void SaveDashboardMailStats(
			EntityDocument parent, 
			MailDocument mailDoc,
			String recipientTerminalID,
			Guid snapshotId)
		{
			// A new session is created for each call, even if the caller already has one for this
			// terminal.
			Guid sessionId = SendService.GetSessionIdForTerminalId(recipientTerminalID);

			using (AEPersistence persistence = new AEPersistence(sessionId))
			{
				Assessment mailParent = (mailDoc.Root as Assessment);
				Assessment eventParent = (parent.Root as Assessment);
				// If either root is not an Assessment, nothing is written.
				if ((mailParent != null) && (eventParent != null))
				{
					// Only OutMail and AdjusterReply messages produce a dashboard row. All other
					// types are skipped.
					switch (mailParent.MailHeader.MessageType)
					{
						case MailMessageTypeEnum.OutMail:
						case MailMessageTypeEnum.AdjusterReply:
							DashboardMail newMail = new DashboardMail();
							// The row links to the parent document's assessment, while the date
							// and total come from the mail's own assessment.
							newMail.AssessmentId = eventParent.OID.OBID;
							newMail.MailDate = mailParent.MailHeader.Created;
							// The company id is resolved from the recipient session, so the row
							// belongs to the recipient's company.
							newMail.CompanyId = DocumentCommands.GetCompanyIDFromSessionID(sessionId, persistence);
							// Only the first calculation of the mail's damage estimate is used for
							// the total.
							newMail.GrandTotalExcludingVat = mailParent.DamageEstimate.Calculation[0].GrandTotalExcludingVAT;
							newMail.SnapshotId = snapshotId;
							persistence.SaveEntity(newMail);
							break;
						default:
							break;
					}
				}
			}

		}

	}
}
