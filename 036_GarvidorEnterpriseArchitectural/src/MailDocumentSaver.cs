using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Common.Configuration;


namespace Garvidor.Enterprise.Architectural
{
	public class MailDocumentSaver : DocumentSaver
	{

		/// <param name="SessionId">The session that is executing the DocumentSaver</param>
		public MailDocumentSaver(Guid SessionId)
			: base(SessionId)
		{
		}

		/// <param name="Persistence">The persistence used for saving</param>
		public MailDocumentSaver(AEPersistence Persistence)
			: base(Persistence)
		{
		}

		#region Document Saver overrides

		protected override DocumentLockStatus LockDocument()
		{
			return DocumentLockStatus.Unknown;
		}

		protected override bool UnlockDocument()
		{
			// Nothing to do really, since it is just a mail item.
			return false;
		}

		protected override Guid SaveDocument(DocumentLockStatus LockStatus)
		{
			Guid DocID = Guid.Empty;

			try
			{
				Assessment AssessmentEntity = m_PendingDocument.Root as Assessment;
				
				if (m_Source == DocumentSaverSources.HubReceive)
					AssessmentEntity.MailHeader.Status = MailStatusEnum.Unread;
				// Make sure we have the appropriate assessment number
				if (AssessmentEntity.AssessmentNumber == null || AssessmentEntity.AssessmentNumber == String.Empty)
					throw new Exception("No Assessment number Found");
				// Make sure we have the appropriate originator
				if (AssessmentEntity.Originator == null || AssessmentEntity.Originator == String.Empty)
					throw new Exception("No Originator Found");
                Guid ExistingAssessmentOID = Guid.Empty;
                ExistingAssessmentOID = DocumentCommands.GetOBIDForAssessment(AssessmentEntity.AssessmentNumber, AssessmentEntity.Originator, m_Persistence);
				if (ExistingAssessmentOID == Guid.Empty)
				{
					//Create blank assessment with this number and originator and save it before attaching the mail item
					ExistingAssessmentOID = SaveBlankAssessment();
					// After the blank assessment has been saved adopt it as our new document to be saved
					m_PendingDocument.Root.OID = new OID(ExistingAssessmentOID, 0);

					// Reload the document as it has been saved as a result of the SaveBlankAssessment method
					m_PendingDocument.Root.OnAfterLoad(true);
					m_VersioningMode = DocumentSaverMode.UsePoorMansVersioning;
				}

				// Get the next branch ID to save this new Mail Document with:
				int nextBranchID = DocumentCommands.GetNextBranchId(DocumentOBID, m_Persistence);
				if (m_Source == DocumentSaverSources.HubReceive)
				{
					MailHeader MailHeader  = AssessmentEntity.MailHeader;
					MailHeader.Status = MailStatusEnum.Unread;
					AssessmentEntity.UnRead = true;
				}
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

		/// <summary>
		/// Saves a blank assessment with an assessment fileid & originator and returns the OBID of the new shell assessment
		/// </summary>
		private Guid SaveBlankAssessment()
		{
			
			Guid NewShellOID = Guid.Empty;

			try
			{
				// Get current date/time
				DateTime currentTime = DocumentCommands.GetServerDate(m_Persistence);

				ShellAssessment_MailDocument BlankShellDoc = new ShellAssessment_MailDocument();
				BlankShellDoc.DeepCopyFrom(
						m_PendingDocument,
						DeepCopyFlags.DigitalImages |
						DeepCopyFlags.NonDigitalImages |
						DeepCopyFlags.EstimateSummaries
						);
				((Assessment)BlankShellDoc.Root).UnRead = true;
                if (((DocumentEntity)m_PendingDocument.Root).Attributes["State"].Value != null) ((Assessment)BlankShellDoc.Root).State = AssessmentStateEnum.Open;
                                
                if(m_TerminalId!=null)
                {
                    ((Assessment)BlankShellDoc.Root).WorkstationVersion = m_TerminalId + "/1";
                    ((Assessment)BlankShellDoc.Root).CreatorSiteId = (m_TerminalId.ToUpper());
                }

                //Set currency definition
                try
                {
                    using (AEPersistence AEPhbPersistence = new AEPersistence(m_SessionId))
                    {
                        AeeBusRole CurrentUser = null;
                        if (Garvidor.Enterprise.Business.UserServices.IsSessionIdValid(this.m_SessionId, out CurrentUser, AEPhbPersistence))
                        {
                            AeeCompanyOptions CompanyOptions = Garvidor.Enterprise.Business.UserServices.GetCompanyOptions(CurrentUser, AEPhbPersistence);
                            CurrencyDefinition UserEnteredCurrencyDefinition = CompanyOptions == null ? null : CompanyOptions.DefaultCurrency;

                            if (UserEnteredCurrencyDefinition != null && ((Assessment)BlankShellDoc.Root).CurrencyDefinition == null)
                            {
                                BlankShellDoc.Root.AddAssociated("CurrencyDefinition", UserEnteredCurrencyDefinition);
                            }
                        }

                    }
                }
                catch (Exception ex2) 
                {
                    Garvidor.Common.AxTrace.TraceException("Exception caught trying to assign currencydefintion to shell assessment: " + ex2.ToString());
                }


				DocumentSaver ds = new AssessmentDocumentSaver(m_Persistence);

				DocumentSaverParameters saveParameters = new DocumentSaverParameters();
				saveParameters.DocumentToSave = BlankShellDoc;
				saveParameters.Source = m_Source;
				saveParameters.TerminalId = m_TerminalId;
				saveParameters.LockingSession = m_LockingSessionId;
				saveParameters.SaverDescription = m_SaverDescription;
				saveParameters.PreviousSnapshotId = Guid.Empty;

				Guid Chainid = Guid.Empty;

				ds.Execute(saveParameters, out Chainid);

				NewShellOID = BlankShellDoc.Root.OID.OBID;
                
			}
			catch (Exception ex)
			{
				throw new DocumentSaverException(ex);
			}


			return NewShellOID;
		}


		/// <summary>
		/// Determines the assessment state for the 'pendingdocument' and sets it appropriately.
		/// </summary>
		/// <returns>Returns the new assessmentstate</returns>
		protected override AssessmentStateEnum SetAssessmentState()
		{
			// Define current AE assessment
			Assessment AssessmentEntity = m_PendingDocument.Root as Assessment;

			switch (m_Source)
			{

				case DocumentSaverSources.HubReceive:                    
					if (!ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive", false) ||
						(ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive", false) && AssessmentEntity.State != AssessmentStateEnum.Open))
					{
						AssessmentEntity.State = AssessmentStateEnum.OpenClaimed;
					}
					break;
				default:
					if (!ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive", false) ||
						(ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive", false) && AssessmentEntity.State != AssessmentStateEnum.Open))
					{
						AssessmentEntity.State = AssessmentStateEnum.Interim;
					}
					break;

			}
            
			return AssessmentEntity.State;
		}

		#endregion

	}
}
