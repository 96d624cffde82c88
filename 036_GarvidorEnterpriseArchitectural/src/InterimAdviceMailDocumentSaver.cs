using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;


namespace Garvidor.Enterprise.Architectural
{
    public class InterimAdviceMailDocumentSaver : MailDocumentSaver
    {
		public InterimAdviceMailDocumentSaver(Guid sessionId)
			: base(sessionId)
		{
		}

		public InterimAdviceMailDocumentSaver(AEPersistence persistence)
			: base(persistence)
		{
		}

		#region Document Saver overrides

		// Save for interim advice means 'attach the interim advice to an existing assessment'.
		// It does not create a new assessment or new assessment branch.
		protected override Guid SaveDocument(DocumentLockStatus LockStatus)
		{
			Guid DocID = Guid.Empty;
			try
			{
				Assessment AssessmentEntity = m_PendingDocument.Root as Assessment;

				// Make sure we have the appropriate assessment number
				if (AssessmentEntity.AssessmentNumber == null || AssessmentEntity.AssessmentNumber == String.Empty)
				{
					throw new DocumentSaverException("No Assessment number Found");
				}
				// Make sure we have the appropriate originator
				if (AssessmentEntity.Originator == null || AssessmentEntity.Originator == String.Empty)
				{
					throw new DocumentSaverException("No Originator Found");
				}

				// Find out the OID of the existing assessment, based on its ref/orig numbers:
				Guid ExistingAssessmentOID = Guid.Empty;
				ExistingAssessmentOID = DocumentCommands.GetOBIDForAssessment(AssessmentEntity.AssessmentNumber, AssessmentEntity.Originator, m_Persistence);
				if (ExistingAssessmentOID == Guid.Empty)
				{
					throw new DocumentSaverException(String.Format("Assessment with number {0} and originator {1} does not exist. Interim advice mails need to be attached to already existing assessments.", AssessmentEntity.AssessmentNumber, AssessmentEntity.Originator));
				}

				// Get the next branch ID to save this new Mail Document with:
				int nextBranchID = DocumentCommands.GetNextBranchId(DocumentOBID, m_Persistence);

				m_PendingDocument.BranchID = nextBranchID;
				m_PendingDocument.Save(m_Persistence);
				// Take snapshot for possible version
				DocID = TakeSnapshot(false, false, DocumentTypeEnum.MailDocument);
			}
			catch (Exception ex)
			{
				throw new DocumentSaverException(ex);
			}
			return DocID;
		}
		#endregion
    }
}
