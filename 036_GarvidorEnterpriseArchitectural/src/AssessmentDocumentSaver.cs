/*
 * Decides how an assessment document is written on save. It locks the document, sets the
 * assessment's state, authorisation status and user and site tags, then saves a snapshot on the
 * current branch, creates a new branch, or updates the branch in place. SaveDocument picks the
 * path from the lock status and the save source (m_Source); ordinary saves also use a 6x6 matrix
 * keyed by stored and pending authorisation status. Every save path then runs the same chain:
 * company feedback rules, audit pushes, export rule checks, push rules and version-compare
 * notifications. m_CurrentDocument and m_CriticalDetailsChanged carry the stored version and the
 * critical-change result from SaveDocument into the later rule and copyback checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;

using Oracle.DataAccess.Client;

using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Persistence;

using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;

using Garvidor.ValdeTia.Entities;
using Garvidor.Architectural.DREPGEntities;

using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Architectural.GalvoVanPushNet;
using Garvidor.Enterprise.Architectural.Util;
using Garvidor.Enterprise.Business.SyreLia;
using Garvidor.SoltarexAPI.CaseInfoNET;

namespace Garvidor.Enterprise.Architectural
{
	/// <summary>
	/// This class extends the DocumentSaver with AxSys specific code and functionality
	/// </summary>
	public class AssessmentDocumentSaver : DocumentSaver
	{
		/// <summary>
		/// Stored version of the assessment. It stays null until SaveDocument's matrix path or
		/// NotifyVersionCompareRules loads it. Most readers check it for null; GetVersionAction
		/// runs only after SaveDocument has loaded it.
		/// </summary>
		private EntityDocument m_CurrentDocument = null;
		/// <summary>
		/// Set in SaveDocument by a workflow status change or by the critical-detail rule check.
		/// IsCopyBackEnabled reads it later, during PerformPostSaveActions, so a save that never
		/// sets it leaves copyback off.
		/// </summary>
		private bool m_CriticalDetailsChanged = false;

		/// <summary>
		/// Version action for hub receives, indexed [stored status value - 1, pending status value
		/// - 1] by GetVersionAction. Example: stored value 2 with pending value 1 gives row 1,
		/// column 0, which is Branch. The diagonal below the first cell holds SnapshotNew or
		/// BranchNew, which GetVersionAction turns into Normal when the two workstation versions
		/// match.
		/// </summary>
		private VersionAction[,] m_RecieveAuthActionMatrix = new VersionAction[,] { {VersionAction.Normal, 		VersionAction.Snapshot, 	VersionAction.Snapshot, 	VersionAction.Snapshot,  		VersionAction.Snapshot,  	VersionAction.Snapshot},
																					 {VersionAction.Branch,   	VersionAction.SnapshotNew,	VersionAction.Snapshot, 	VersionAction.Snapshot,  		VersionAction.Snapshot,   	VersionAction.Snapshot},
																					 {VersionAction.Branch,   	VersionAction.Branch,    	VersionAction.SnapshotNew,	VersionAction.Snapshot,  		VersionAction.Branch,    	VersionAction.Snapshot},
																					 {VersionAction.Branch,  	VersionAction.Branch,    	VersionAction.Snapshot,     VersionAction.SnapshotNew,		VersionAction.Branch,     	VersionAction.SnapshotNew},
																					 {VersionAction.Branch,   	VersionAction.Branch,    	VersionAction.Snapshot,    	VersionAction.Snapshot,   		VersionAction.BranchNew,  	VersionAction.Snapshot},
																					 {VersionAction.Branch,   	VersionAction.Branch,    	VersionAction.Snapshot,    	VersionAction.SnapshotNew,		VersionAction.Branch,     	VersionAction.SnapshotNew},
																					};
		/// <summary>
		/// Version action for every source other than HubReceive, with the same indexing. An Except
		/// entry makes SaveDocument throw an illegal-transition exception, e.g. stored value 2 with
		/// pending value 1 (row 1, column 0). The two Special entries, pending value 5 with stored
		/// value 1 or 2, are rewritten by DealWithSpecialAuthAction, which runs only for online and
		/// offline uploads.
		/// </summary>
		private VersionAction[,] m_UploadAuthActionMatrix = new VersionAction[,] { {VersionAction.Normal,  		VersionAction.Snapshot,    	VersionAction.Snapshot,   	VersionAction.Snapshot,   		VersionAction.Special,    	VersionAction.Snapshot},
																				   {VersionAction.Except,  		VersionAction.SnapshotNew, 	VersionAction.Snapshot,   	VersionAction.Snapshot,   		VersionAction.Special,   	VersionAction.Snapshot},
																				   {VersionAction.Except,   	VersionAction.Snapshot,    	VersionAction.Normal,     	VersionAction.Snapshot,   		VersionAction.Snapshot,   	VersionAction.Snapshot},
																				   {VersionAction.Except,   	VersionAction.Except,    	VersionAction.Snapshot,   	VersionAction.Normal,    		VersionAction.Snapshot,    	VersionAction.Normal},
																				   {VersionAction.Except,   	VersionAction.Except,    	VersionAction.Snapshot,   	VersionAction.Snapshot,   		VersionAction.SnapshotNew,  VersionAction.Snapshot},
																				   {VersionAction.Except,  		VersionAction.Normal,    	VersionAction.Snapshot,    	VersionAction.Normal,    		VersionAction.Snapshot,    	VersionAction.Normal},
																				};
		public AssessmentDocumentSaver(Guid SessionId) : base(SessionId)
		{
		}

		public AssessmentDocumentSaver(AEPersistence PersistToUse) : base(PersistToUse)
		{
		}

		/// <summary>
		/// Offline and historical uploads take the lock under m_LockingSessionId; every other
		/// source locks under m_SessionId. Any failure from AcquireLock is wrapped in
		/// DocumentSaverException.
		/// </summary>
		protected override DocumentLockStatus LockDocument()
		{
			// This initial value is always either overwritten by AcquireLock's result or abandoned
			// when the catch rethrows, so it is never returned as is.
			DocumentLockStatus LockResult = DocumentLockStatus.AlreadyLocked;

			try
			{
				if (m_Source == DocumentSaverSources.OfflineUpload || m_Source == DocumentSaverSources.HistoricalUpload)
					LockResult = DocumentCommands.AcquireLock(DocumentOBID, m_LockingSessionId, false, (OraclePersistence)m_Persistence);
				else
					LockResult = DocumentCommands.AcquireLock(DocumentOBID, m_SessionId, false, (OraclePersistence)m_Persistence);
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}

			return LockResult;
		}

		/// <summary>
		/// Offline and historical uploads release with the same locking session they locked with.
		/// Other sources release with the persistence's SessionID, not m_SessionId. Returns true
		/// whenever ReleaseLock does not throw; failures are wrapped in DocumentSaverException.
		/// </summary>
		protected override bool UnlockDocument()
		{
			try
			{
				if (m_Source == DocumentSaverSources.OfflineUpload || m_Source == DocumentSaverSources.HistoricalUpload)
					DocumentCommands.ReleaseLock(DocumentOBID, m_LockingSessionId, (OraclePersistence)m_Persistence);
				else
					DocumentCommands.ReleaseLock(DocumentOBID, ((OraclePersistence)m_Persistence).SessionID, (OraclePersistence)m_Persistence);
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e); ;
			}

			return true;
		}

		/// <summary>
		/// Sets the pending assessment's State from m_Source and returns it. CurrentState is
		/// captured before any change.
		/// </summary>
		protected override AssessmentStateEnum SetAssessmentState()
		{
			Assessment PendingAssessment = m_PendingDocument.Root as Assessment;
			Assessment StoredAssessment = m_CurrentDocument != null ? m_CurrentDocument.Root as Assessment : null;
			AssessmentStateEnum CurrentState = PendingAssessment.State;
			bool CalcPerformed = PendingDocumentHasCalculation();
			// True only when a stored version is loaded and its WorkstationVersion differs from
			// the pending one; with no stored version it is false.
			bool versionDifferent = (StoredAssessment != null) ? (m_PendingDocument.Root as Assessment).WorkstationVersion != (m_CurrentDocument.Root as Assessment).WorkstationVersion : false;
			
			switch (m_Source)
			{
				// Sources that start, copy or instruct a document always save it as Parked,
				// whatever state it had.
				case DocumentSaverSources.None:
				case DocumentSaverSources.BackOfficeInstruction:
				case DocumentSaverSources.Create:
				case DocumentSaverSources.Copy:

					PendingAssessment.State = AssessmentStateEnum.Parked;
					break;

				// Net effect: Received, unless DonotModifyAssessmentStateOnHubReceive is true and
				// the pending state is Parked, in which case Parked is kept.
				case DocumentSaverSources.HubReceive:
					if(!ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive",false)
						|| ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive",false) && PendingAssessment.State != AssessmentStateEnum.Parked)
					{

						PendingAssessment.State = AssessmentStateEnum.Received;
					}
					break;

				// With ReceivedStateFinal on, an upload keeps a Final or Received state while the
				// workstation version is unchanged. Otherwise the state becomes Draft when a
				// calculation exists, else Parked. Example: equal versions, CurrentState Received,
				// no calculation: the state stays Received. With a changed version it becomes
				// Parked.
				case DocumentSaverSources.OnlineUpload:
				case DocumentSaverSources.OfflineUpload:
					if (ConfigManager.GetBoolean("ReceivedStateFinal", false))
					{
						if (versionDifferent || CurrentState != AssessmentStateEnum.Final && CurrentState != AssessmentStateEnum.Received)
							PendingAssessment.State = CalcPerformed ? AssessmentStateEnum.Draft : AssessmentStateEnum.Parked;
					}
					else
					{
						// With ReceivedStateFinal off, only Final is kept, and only when the
						// workstation version is unchanged.
						if (versionDifferent || CurrentState != AssessmentStateEnum.Final)
							PendingAssessment.State = CalcPerformed ? AssessmentStateEnum.Draft : AssessmentStateEnum.Parked;
					}
					break;

				// Migration and unlisted sources ignore the previous state and the version: Draft
				// with a calculation, else Parked.
				case DocumentSaverSources.Migration:
				default:
					PendingAssessment.State = CalcPerformed ? AssessmentStateEnum.Draft : AssessmentStateEnum.Parked;
					break;
			}

			return PendingAssessment.State;
		}

		/// <summary>
		/// Runs after the base pre-save actions. It sets the unread flag, re-links the work
		/// provider by its code, and makes sure an authorisation with a status exists. For create,
		/// copy and import it flags a duplicate assessment through m_SaverResult instead of
		/// throwing.
		/// </summary>
		protected override void PerformPreSaveActions()
		{
			AxTrace.TraceEnter();

			base.PerformPreSaveActions();

			switch (m_Source)
			{
				// Locally produced saves are marked read.
				case DocumentSaverSources.OnlineUpload:
				case DocumentSaverSources.OfflineUpload:
				case DocumentSaverSources.Create:
				case DocumentSaverSources.Copy:
				case DocumentSaverSources.Import:
				case DocumentSaverSources.CopyToExistingAssessment:
					(m_PendingDocument.Root as Assessment).UnRead = false;
					break;

				// Hub receives are marked unread and get the same Received rule as
				// SetAssessmentState.
				case DocumentSaverSources.HubReceive:
					(m_PendingDocument.Root as Assessment).UnRead = true;
					if(!ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive",false)
						|| ConfigManager.GetBoolean("DonotModifyAssessmentStateOnHubReceive",false) && (m_PendingDocument.Root as Assessment).State != AssessmentStateEnum.Parked)
					{

						(m_PendingDocument.Root as Assessment).State = AssessmentStateEnum.Received;
					}
					break;
			}

			// Stays 0 when the assessment has no work provider or the provider has no code; the
			// duplicate check below then receives it as the string "0".
			int WorkProviderCode = 0;

			Assessment pendingAssessment = m_PendingDocument.Root as Assessment;

			if (pendingAssessment != null && pendingAssessment.WorkProvider != null)
			{
				if (pendingAssessment.WorkProvider.Attributes[WorkProvider.Attribute.Code].Value != null)
				{
					WorkProviderCode = pendingAssessment.WorkProvider.Code;

					// The code carried in the document is looked up in the database. When a
					// provider with that code exists under a different OBID, the association is
					// replaced with the stored provider; when none exists, the document's provider
					// is kept.
					WorkProvider currentWorkProvider = DocumentCommands.GetWorkProviderFromCode(WorkProviderCode, (OraclePersistence)m_Persistence);

					// only replace the work provider if it exists
					if (currentWorkProvider != null && pendingAssessment.WorkProvider.OID.OBID != currentWorkProvider.OID.OBID)
					{
						pendingAssessment.Associated[Assessment.Association.WorkProvider].AsList.Replace(currentWorkProvider);
					}
				}
				else
				{
					// XML don't have the work provider tag

					pendingAssessment.Associated[Assessment.Association.WorkProvider].AsList.Delete(pendingAssessment.WorkProvider);

					// The provider without a code has just been removed from the association. The
					// trace uses empty strings in place of a null number or originator, and logs
					// the OBID both as a Guid and in Oracle raw form.
					String assessmentNumber = "";
					String originator = "";

					if(pendingAssessment.AssessmentNumber != null)
						assessmentNumber = pendingAssessment.AssessmentNumber;

					if(pendingAssessment.Originator != null)
						originator = pendingAssessment.Originator;

					AxTrace.TraceMessage(
												"Job without work provider code. Assessment number / originator / OBID windows / OBID oracle): {0} / {1} / {2} / {3}\r\n----------------------------------------\r\n",
												new object[]
												{																
													assessmentNumber,
													originator,
													pendingAssessment.OBID.ToString(),
													DataConversions.ConvertGuidToOracleRaw(pendingAssessment.OBID)
												}
											);	
				}
			}


			// An assessment without an authorisation gets a new associated one, so the status
			// defaulting below and SaveDocument's authorisation checks always find one.
			Authorisation PendingAuthorisation = (m_PendingDocument.Root as Assessment).Authorisation;

			if(PendingAuthorisation == null)
				PendingAuthorisation = (m_PendingDocument.Root as Assessment).AddAssociated(Assessment.Association.Authorisation) as Authorisation;

			if(PendingAuthorisation.Attributes[Authorisation.Attribute.AuthorisationStatus].Value == null)
				PendingAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Open;	//default to Open until we hit a transition associated with Prepared

			// A calculated assessment whose status is still Open moves to Prepared; any other
			// status is left unchanged.
			if(AssessmentServiceCommon.AssessmentHasBeenCalculated(m_PendingDocument.Root as Assessment) && PendingAuthorisation.AuthorisationStatus == AuthorisationStatusEnum.Open)
				PendingAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Prepared;

			Assessment vPendingAssessment = m_PendingDocument.Root as Assessment;
			// Duplicate check for new documents. A match among live assessments (by number,
			// originator and work provider code) or in the archive sets AssessmentAlreadyExists;
			// the method still returns normally.
			if(m_Source == DocumentSaverSources.Create || m_Source == DocumentSaverSources.Copy || m_Source == DocumentSaverSources.Import)
			{	
				vPendingAssessment = m_PendingDocument.Root as Assessment;
				Guid checklist = DocumentCommands.GetOBIDForAssessment(vPendingAssessment.AssessmentNumber, vPendingAssessment.Originator, WorkProviderCode.ToString(), (OraclePersistence)m_Persistence);
				Guid archive = DocumentCommands.GetOBIDForArchivedAssessment(vPendingAssessment.AssessmentNumber, vPendingAssessment.Originator, (OraclePersistence)m_Persistence);

				if(checklist != Guid.Empty || archive != Guid.Empty)
				{
					//Assessment already in system as per checklist.
					m_SaverResult = DocumentSaverResult.AssessmentAlreadyExists;
				}
			}
			AxTrace.TraceExit();
		}

		/// <summary>
		/// Fills the pending assessment's tag record with the acting user and the terminal's site,
		/// based on the work provider's user type. Missing tags are copied from the stored version
		/// or created. User fields are written only when the acting role's type is User; site
		/// fields are written regardless.
		/// </summary>
		private void UpdateAssessmentTags()
		{
			UserCodeTypeEnum UserCodeType = UserCodeTypeEnum.Neither; 
			AssessmentTag CurrentTags = null;
			if (m_CurrentDocument != null)
			{
				Assessment StoredAssessment = (Assessment)m_CurrentDocument.Root;
				CurrentTags = StoredAssessment.AssessmentTag;
			}


			Assessment PendingAssessment = (Assessment)m_PendingDocument.Root;

			AssessmentTag PendingTags = PendingAssessment.AssessmentTag;

			//if we have one version without tags, it will be the pending in this case
			if (PendingTags == null)
			{
				// The stored tags are attached to the pending assessment and marked Saved rather
				// than New.
				if (CurrentTags != null)
				{
					PendingTags = CurrentTags;
					PendingAssessment.AddAssociated(Assessment.Association.AssessmentTag, PendingTags);
					PendingAssessment.AssessmentTag.PersistenceHelper.RestoreState(Entity.EntityState.Saved);
				}
				else
					PendingTags = (AssessmentTag)PendingAssessment.AddAssociated(Assessment.Association.AssessmentTag);
			}

			Assessment vStoredAssessment = null;
			if (m_CurrentDocument != null)
				vStoredAssessment = (Assessment)m_CurrentDocument.Root;


			//workprovider query with aeebusrole - real workprovider company
			EntityQuery sqlWorkProv = new EntityQuery(typeof(WorkProvider), "workprovider.obid in (select workprovider_fk from aeebusrole_workprovider where aeebusrole_fk=:companyKey)"
															 , new string[] {"companyKey"}
															 , new object[] {m_CompanyId});

            sqlWorkProv.AddAssociation(new QueryAssociation(typeof(Garvidor.Enterprise.Entities.WorkProvider),null,"WorkProviderOptions","WPO"));

			EntityList workProviderSearch = (EntityList)m_Persistence.ExecuteQuery(sqlWorkProv);

			// The query pulls each work provider of m_CompanyId together with its options.
			// UserCodeType comes from those options only when exactly one provider matches; zero
			// or several matches leave it Neither.
			if (workProviderSearch.Count == 1)
			{
				WorkProviderOptions workOptions = ((WorkProvider)workProviderSearch[0]).WorkProviderOptions;
				UserCodeType = workOptions.UserType;
			}

			//Site Query
			EntityList siteSearch = (EntityList)m_Persistence.Search("masterlist_siteid.obid in (select siteid_fk from masterlist_terminalid where terminalid=:tid)", null, typeof(Garvidor.Enterprise.Entities.MasterList_SiteId), new string[] { "tid" }, new object[] { m_TerminalId }, 1);
			// Debug.Assert runs only in debug builds. In release builds an empty site search fails
			// at siteSearch[0] with an index exception.
			Debug.Assert(siteSearch.Count == 1, "No site found for terminal id " + m_TerminalId);						
			MasterList_SiteId workingSite = (MasterList_SiteId)siteSearch[0];
            

					
			//Root user query
			AeeBusRole RootUser = (AeeBusRole)m_Persistence.Find(new OID(m_UserId), typeof(AeeBusRole), false);

			//Revolve (bug 1785) The user type for MMS is assessor but the rights are not suffient to do the job
			//so this patch is to cop the user type, if the creator user is aeebusrole perm=202
			//****************************************************************************
			if(UserCodeType == UserCodeTypeEnum.Assessor && isUserRemoteAssessor(RootUser, m_Persistence))
			{

				// An Assessor whose role holds the remote-assessor permission is handled as
				// WorkProvider, so the repairer fields below are filled instead of the assessor
				// ones.
				UserCodeType = UserCodeTypeEnum.WorkProvider;
			}
			//****************************************************************************



			switch(UserCodeType)
			{
				// The repairer site always follows the terminal's site. The repairer user and
				// estimating user name follow the acting user only when its role type is User.
				case UserCodeTypeEnum.WorkProvider:

					//if repairer has changed these values
					if (RootUser.AeeBusRoleType == AeeBusRoleTypeEnum.User)
					{
						if (PendingTags.Associated[AssessmentTag.Association.RepairerUser].AssociationKey.OBID != m_UserId)
							PendingTags.Associated[AssessmentTag.Association.RepairerUser].AssociationKey = new OID(m_UserId);
						if (PendingTags.EstimatingUserName != RootUser.Description)
							PendingTags.EstimatingUserName = RootUser.Description;
					}

					if (PendingTags.Associated[AssessmentTag.Association.RepairerSite].AssociationKey.OBID != workingSite.OBID)
						PendingTags.Associated[AssessmentTag.Association.RepairerSite].AssociationKey = new OID(workingSite.OBID);

					break;

				// Each group of fields is filled only when its association key is empty, so a
				// repairer or assessor already recorded on an earlier estimate is kept. Example:
				// on a re-estimate by a different user, RepairerUser keeps its existing OBID.
				case UserCodeTypeEnum.WorkProviderInsurer:

					//if current selections are not available on reestimate
					//  RepairerUser
					//  RepairerSite
					if (PendingTags.Associated[AssessmentTag.Association.RepairerUser].AssociationKey.OBID == Guid.Empty)
					{
						//if repairer has changed these values
						if (RootUser.AeeBusRoleType == AeeBusRoleTypeEnum.User)
						{
							if (PendingTags.Associated[AssessmentTag.Association.RepairerUser].AssociationKey.OBID != m_UserId)
								PendingTags.Associated[AssessmentTag.Association.RepairerUser].AssociationKey = new OID(m_UserId);
							if (PendingTags.EstimatingUserName != RootUser.Description)
								PendingTags.EstimatingUserName = RootUser.Description;
						}

						if (PendingTags.Associated[AssessmentTag.Association.RepairerSite].AssociationKey.OBID != workingSite.OBID)
							PendingTags.Associated[AssessmentTag.Association.RepairerSite].AssociationKey = new OID(workingSite.OBID);
					}

					//if current selections are not available on reestimate
					//  AssessorUserName
					//  InsurerSite
					if (PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey.OBID == Guid.Empty)
					{
						//if assessor changed the user or didn't select one
						if (RootUser.AeeBusRoleType == AeeBusRoleTypeEnum.User)
						{
							if (PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey.OBID != m_UserId)
								PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey = new OID(m_UserId);

							if (PendingTags.AssessorUserName != RootUser.Description)
								PendingTags.AssessorUserName = RootUser.Description;
						}

						if (PendingTags.Associated[AssessmentTag.Association.InsurerSite].AssociationKey.OBID != workingSite.OBID)
							PendingTags.Associated[AssessmentTag.Association.InsurerSite].AssociationKey = new OID(workingSite.OBID);
					}


					break;

				// The assessor user, assessor name and insurer site come from the acting user and
				// the terminal's site.
				case UserCodeTypeEnum.Assessor:

					//if assessor changed the user or didn't select one
					if (RootUser.AeeBusRoleType == AeeBusRoleTypeEnum.User)
					{
						if (PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey.OBID != m_UserId)
							PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey = new OID(m_UserId);
						if (PendingTags.AssessorUserName != RootUser.Description)
							PendingTags.AssessorUserName = RootUser.Description;
					}

					if (PendingTags.Associated[AssessmentTag.Association.InsurerSite].AssociationKey.OBID != workingSite.OBID)
						PendingTags.Associated[AssessmentTag.Association.InsurerSite].AssociationKey = new OID(workingSite.OBID);

					break;

				// Neither, which is also the result when the company has no single work provider,
				// is handled exactly like Assessor.
				case UserCodeTypeEnum.Neither:

					//if assessor changed the user or didn't select one
					if (RootUser.AeeBusRoleType == AeeBusRoleTypeEnum.User)
					{
						if (PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey.OBID != m_UserId)
							PendingTags.Associated[AssessmentTag.Association.AssessorUser].AssociationKey = new OID(m_UserId);
						if (PendingTags.AssessorUserName != RootUser.Description)
							PendingTags.AssessorUserName = RootUser.Description;
					}

					if (PendingTags.Associated[AssessmentTag.Association.InsurerSite].AssociationKey.OBID != workingSite.OBID)
						PendingTags.Associated[AssessmentTag.Association.InsurerSite].AssociationKey = new OID(workingSite.OBID);

					break;
			}


			//just for calculation processes(changing of auth status) we need to set this default seetings
			//because if we have documentsource adjuster and a saved estimatig we need to set Auth here
			if (vStoredAssessment != null && (UserCodeType == UserCodeTypeEnum.Assessor || UserCodeType == UserCodeTypeEnum.WorkProviderInsurer))
			{
				// The authorising user and site are recorded only when a stored version exists and
				// the pending status has just entered Pre_Pay or Reopen. A status that was already
				// Pre_Pay or Reopen in the stored version leaves them alone.
				if ((PendingAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Pre_Pay && 
						vStoredAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Pre_Pay) ||
					PendingAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Reopen &&
						vStoredAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Reopen)
				{
					if (RootUser.AeeBusRoleType == AeeBusRoleTypeEnum.User)
					{
						if (PendingTags.Associated[AssessmentTag.Association.AuthorisingUser].AssociationKey.OBID != m_UserId)
							PendingTags.Associated[AssessmentTag.Association.AuthorisingUser].AssociationKey = new OID(m_UserId);
						if (PendingTags.AuthorisingUserName != RootUser.Description)
							PendingTags.AuthorisingUserName = RootUser.Description;
					}
					if (PendingTags.Associated[AssessmentTag.Association.AuthorisingSite].AssociationKey.OBID != workingSite.OBID)
						PendingTags.Associated[AssessmentTag.Association.AuthorisingSite].AssociationKey = new OID(workingSite.OBID);
				}
			}
		}
		#region isUserRemoteAssessor
		/// <summary>
		/// Loads all permission rows of the role and returns true at the first aeRemoteAssessor
		/// entry; a null or empty result gives false.
		/// </summary>
		private Boolean isUserRemoteAssessor(AeeBusRole user, AEPersistence persist)
		{
			Boolean retval = false;

			EntityList perms = persist.Search("aeebusrole_fk = :obid", null, typeof(AeeBusRolePermission), new string[] { "obid" }, new object[] { user.OBID }, 0);

			if(perms != null && perms.Count > 0)
			{
				foreach(AeeBusRolePermission perm in perms)
				{
					if(perm.PermissionType == PermissionTypeEnum.aeRemoteAssessor)
					{
						retval = true;
						break;
					}
				}
			}
			return retval;
		}
		#endregion
		/// <summary>
		/// Writes the pending document as a new branch. It reserves the next branch id, copies the
		/// document, saves the copy, then takes a full snapshot whose parked flag is ParkNewVersion
		/// and returns its id. Any failure, including one in the follow-up rule steps, is wrapped
		/// in DocumentSaverException.
		/// </summary>
		private Guid SaveBranch(bool CriticalDetailsChanged, bool ParkNewVersion)
		{
			Guid NewSnapshotId = Guid.Empty;

			try
			{
				//get a new branch id from the database
				int BranchID = DocumentCommands.GetNextBranchId(DocumentOBID, (OraclePersistence)m_Persistence);

				//assign the branch id to the new document
				m_PendingDocument.BranchID = BranchID;
				// Runs before the copy and save, while the notes still carry the state they had in
				// the pending document.
				GalvoVanNotification();

				//create a copy of the new document
				EntityDocument NewDocument = new AssessmentDocument();
				// The copy includes sub-documents as well as entities; UpdateBranch copies
				// entities only.
				NewDocument.DeepCopyFrom(m_PendingDocument, DeepCopyFlags.Entities | DeepCopyFlags.Documents);

				//after creation the document state of NewDocument will be new
				//save this document to create a new document instance
				// (the copy keeps the state of its root, which is not versioned: a never-stored assessment's root is new, whatever state it came with)
				if(m_VersioningMode == DocumentSaverMode.SaveNewAssessment)
					NewDocument.Root.PersistenceHelper.RestoreState(Entity.EntityState.New, true);
				NewDocument.Save(m_Persistence);

				// The snapshot's critical flag is CriticalDetailsChanged as passed in.
				// SaveSnapshot instead also counts a calculation on a new assessment as critical.
				NewSnapshotId = TakeSnapshot(ParkNewVersion, CriticalDetailsChanged, DocumentTypeEnum.Full);

				Assessment newAssessmentSaved = (Assessment)m_PendingDocument.Root;
				WorkProvider currentWorkProvider = newAssessmentSaved.WorkProvider;
				// The business role of the work provider is resolved once and shared by the audit,
				// push and compare-rule steps.
				AeeBusRole currentRepairerOrInsurer = Garvidor.Enterprise.Architectural.Util.Utilities.GetAeeBusObidByWorkProvider(m_Persistence, currentWorkProvider);
				
				// The follow-up order is the same in all three save paths. First feedback rules,
				// then audit pushes when Audit.Enabled (default true), export evaluation when
				// GalvoVan.EnableSendQueue, push rules when GalvoVan.EnableSendGalvoVan, and
				// finally version compare rules.
				EvaluateRuleByCompany(newAssessmentSaved, RulesTypeEnum.NotifyFeedbackRule);

				if(ConfigManager.Get<bool>("Audit.Enabled", true))
				{
					this.SendAudit(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
				}

				if(ConfigManager.Get<bool>("GalvoVan.EnableSendQueue", false))
				{
					// Export rules also validate critical fields when a new assessment carries a
					// calculation. Example: CriticalDetailsChanged false, calculation present,
					// mode SaveNewAssessment gives true. The result is stored in m_ExportRequired.
					bool validateCriticalFields= CriticalDetailsChanged ||
						(PendingDocumentHasCalculation() && (m_VersioningMode == DocumentSaverMode.SaveNewAssessment));

					RulesEvaluator eval = new RulesEvaluator();
					m_ExportRequired = eval.EvaluateDocumentCompareRules(1, m_CompanyId, m_SessionId, m_CurrentDocument, m_PendingDocument, validateCriticalFields, m_Persistence);
				}

				if(ConfigManager.Get<bool>("GalvoVan.EnableSendGalvoVan", false))
				{
					this.SendGalvoVanPush(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
				}
				
				NotifyVersionCompareRules(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);

			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}

			return NewSnapshotId;
		}

		/// <summary>
		/// Saves the pending content over the current branch without reserving a branch id or
		/// taking a snapshot, so it always returns Guid.Empty. The follow-up rule chain is the same
		/// as in SaveBranch.
		/// </summary>
		private Guid UpdateBranch(bool CriticalDetailsChanged, bool ParkNewVersion)
		{
			Guid NewSnapshotId = Guid.Empty;

			try
			{
				//create a copy of the new document
				EntityDocument NewDocument = new AssessmentDocument();
				NewDocument.DeepCopyFrom(m_PendingDocument, DeepCopyFlags.Entities);
				NewDocument.Save(m_Persistence);

				Assessment newAssessmentSaved = (Assessment)m_PendingDocument.Root;
				WorkProvider currentWorkProvider = newAssessmentSaved.WorkProvider;
				AeeBusRole currentRepairerOrInsurer = Garvidor.Enterprise.Architectural.Util.Utilities.GetAeeBusObidByWorkProvider(m_Persistence, currentWorkProvider);
				
				EvaluateRuleByCompany(newAssessmentSaved, RulesTypeEnum.NotifyFeedbackRule);

				if(ConfigManager.Get<bool>("Audit.Enabled", true))
				{
					this.SendAudit(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
				}

				if(ConfigManager.Get<bool>("GalvoVan.EnableSendQueue", false))
				{
					bool validateCriticalFields= CriticalDetailsChanged ||
						(PendingDocumentHasCalculation() && (m_VersioningMode == DocumentSaverMode.SaveNewAssessment));
					
					RulesEvaluator eval = new RulesEvaluator();
					m_ExportRequired = eval.EvaluateDocumentCompareRules(1, m_CompanyId, m_SessionId, m_CurrentDocument, m_PendingDocument, validateCriticalFields, m_Persistence);
				}

				if(ConfigManager.Get<bool>("GalvoVan.EnableSendGalvoVan", false))
				{
					this.SendGalvoVanPush(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
				}

				NotifyVersionCompareRules(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}

			return NewSnapshotId;
		}

		/// <summary>
		/// Adds a snapshot to the existing branch: it saves the pending document and takes a full,
		/// unparked snapshot.
		/// </summary>
		private Guid SaveSnapshot(bool CriticalChanges)
		{
			Guid NewSnapshotId = Guid.Empty;

			try
			{
				if(m_CurrentDocument != null)
					m_PendingDocument.BranchID = m_CurrentDocument.BranchID = ((Assessment)m_CurrentDocument.Root).OID.BranchID;

				// The deletion of the stored root is saved before the pending document is written.
				if(m_CurrentDocument != null && m_VersioningMode == DocumentSaverMode.UsePoorMansVersioning)
				{
					//used to cleanup any non snapshot views of the document for outlook users
					((Assessment)m_CurrentDocument.Root).Delete();
					m_Persistence.SaveEntity(((Assessment)m_CurrentDocument.Root));
				}
				GalvoVanNotification();
				//all we need to do is save the document since there is already a branch in the database

				m_Persistence.Save(m_PendingDocument);

				// Unlike SaveBranch, this widened flag (critical changes, or a calculation on a
				// new assessment) is passed to the snapshot itself as well as to the export rules.
				bool validateCriticalFields= CriticalChanges ||
											(PendingDocumentHasCalculation() && (m_VersioningMode == DocumentSaverMode.SaveNewAssessment));
				NewSnapshotId = TakeSnapshot(false, validateCriticalFields, DocumentTypeEnum.Full);

				Assessment newAssessmentSaved = (Assessment)m_PendingDocument.Root;
				WorkProvider currentWorkProvider = newAssessmentSaved.WorkProvider;
				AeeBusRole currentRepairerOrInsurer = Garvidor.Enterprise.Architectural.Util.Utilities.GetAeeBusObidByWorkProvider(m_Persistence, currentWorkProvider);
				
				EvaluateRuleByCompany(newAssessmentSaved, RulesTypeEnum.NotifyFeedbackRule);

				if(ConfigManager.Get<bool>("Audit.Enabled", true))
				{
					this.SendAudit(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
				}

				if(ConfigManager.Get<bool>("GalvoVan.EnableSendQueue", false))
				{
					RulesEvaluator eval = new RulesEvaluator();
					m_ExportRequired = eval.EvaluateDocumentCompareRules(1, m_CompanyId, m_SessionId, m_CurrentDocument, m_PendingDocument, validateCriticalFields, m_Persistence);	
				}

				if(ConfigManager.Get<bool>("GalvoVan.EnableSendGalvoVan", false))
				{
					this.SendGalvoVanPush(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
				}

				NotifyVersionCompareRules(newAssessmentSaved, currentWorkProvider, currentRepairerOrInsurer);
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}

			return NewSnapshotId;
		}

		/// <summary>
		/// When GalvoVan.SendNotification is on, queues one push for each newly added private or
		/// to-insurer work provider note. Each push carries the note's OBID as RequestXML and the
		/// reprint-snapshot status.
		/// </summary>
		private void GalvoVanNotification()
		{
			if(ConfigManager.Get<bool>("GalvoVan.SendNotification", false))
			{
				Assessment assessment = (Assessment)this.m_PendingDocument.Root;
				WorkProvider wp = assessment.WorkProvider;
				AeeBusRole aebr= Garvidor.Enterprise.Architectural.Util.Utilities.GetAeeBusObidByWorkProvider(this.m_Persistence, wp);

				foreach (Text txt in assessment.Text)
				{
					if (txt.PersistState == Entity.EntityState.New && (txt.TextType == TextTypeEnum.WorkProviderNotePrivate || txt.TextType == TextTypeEnum.WorkProviderNoteToInsurer)) 
					{
						AGTPush aGTPush= new AGTPush()
						{
							WAN = assessment.WAN,
							AssessmentNumber= assessment.AssessmentNumber,
							ClaimReferenceNumber= assessment.Claim.ClaimReferenceNumber,
							Created= DateTime.Now,
							Modified= DateTime.Now,
							PushStatus= AGTPushStatusEnum.ReprintReportSnapshot,
							RequestXML= txt.OBID.ToString()
						};
	
						aGTPush.Associated["WorkProvider"].AssociationKey= assessment.WorkProvider.OID;
						aGTPush.Associated["AeeBusRole"].AssociationKey= aebr.OID;

						m_Persistence.SaveEntity(aGTPush);
						// Each push is saved and committed on the shared m_Persistence at once,
						// inside the loop, rather than with the document save.
						m_Persistence.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Runs the work provider's rule set groups of ruleType against the pending document, using
		/// a user-model table from the workflow package for the acting user's login. For
		/// NotifyFeedbackRule, a provider with no groups falls back to the default groups, and each
		/// group that evaluates true triggers RuleTypeForValdeTia.
		/// </summary>
		private void EvaluateRuleByCompany(Assessment assessment, RulesTypeEnum ruleType)
		{
			AeeBusRole RootUser = null;
			
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				RootUser = assessment.Events.AeeBusRole;

			// LoginName stays empty when the assessment has no event role; the workflow lookup
			// then runs with an empty login.
			String LoginName = string.Empty;
			
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				LoginName = RootUser.Login_Name;	
			
			Guid DevResponsibleId;
			DataTable dtbFilterUserModel;
			DataTable dtbFilterUserModel1;
			DataTable dtbFilterUserModel2;
			WorkProvider wpCompany = assessment.WorkProvider;
			AeeBusRole aeeBRCompany = Garvidor.Enterprise.Architectural.Util.Utilities.GetAeeBusObidByWorkProvider(m_Persistence, wpCompany);

			PackageWorkFlowNet.GetInfoForWFRules(((Assessment)m_PendingDocument.Root).WorkProvider.OBID, LoginName, string.Empty,
				(OraclePersistence)m_Persistence, out DevResponsibleId, out dtbFilterUserModel, out dtbFilterUserModel1, out dtbFilterUserModel2);

			RuleEngine ruleEngine = new RuleEngine(m_Persistence);

			List<RuleSetGroup> ruleSetGroups = ruleEngine.GetRuleSetGroupByWorkProvider(ruleType, wpCompany.OBID);
			if (ruleType == RulesTypeEnum.NotifyFeedbackRule && (ruleSetGroups == null || ruleSetGroups.Count <= 0))
			{
				ruleSetGroups = ruleEngine.GetDefaultRuleSetGroup(ruleType);
			}
			
			var aeeRuleEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(m_Persistence);
			// Results are positional: ruleExecutedResults[i] belongs to ruleSetGroups[i], so the
			// engine has to return at least one entry per group.
			List<bool> ruleExecutedResults = aeeRuleEngine.ApplyAeeRuleToGalvoVan((AssessmentDocument)m_PendingDocument, ruleSetGroups, dtbFilterUserModel1);
				
			for (int ruleSetGroupCount = 0; ruleSetGroupCount < ruleSetGroups.Count; ruleSetGroupCount++)
			{
				bool ruleResult = ruleExecutedResults[ruleSetGroupCount];
					
				if (ruleResult)
				{
					// Several true groups call RuleTypeForValdeTia several times. Each call first
					// searches for an existing service order for the assessment and skips creation
					// when one is found.
					if (ruleType == RulesTypeEnum.NotifyFeedbackRule)
					{
						this.RuleTypeForValdeTia(assessment, aeeBRCompany);
					}
				}
			}
		}

		/// <summary>
		/// Creates a service order for the assessment unless one already exists. The order gets one
		/// phase, one phase item per phase configured for the company, and one link per phase that
		/// has a configured link. It works on a separate persistence on the same session, released
		/// by the using block, and commits its own transaction. Errors are traced and rolled back
		/// but not rethrown, so the surrounding save continues.
		/// </summary>
		private void RuleTypeForValdeTia(Assessment assessment, AeeBusRole company)
		{
			//for changes on premium or workprovider status
			using (AEPersistence newPersist = new AEPersistence(((OraclePersistence)m_Persistence).SessionID))
			{
				OracleTransaction transaction = null;
				try
				{
					((OraclePersistence)newPersist).OpenConnection();

					// Existence check: any service order already linked to the assessment makes
					// the whole method a no-op.
					EntityList ListATRServiceOrder = ((OraclePersistence)newPersist).Search("ASSESSMENT_FK = :p_AssessmentId", "", typeof(ATRServiceOrder), new string[] { "p_AssessmentId" }, new object[] { ((Entity)assessment).OBID }, 0);

					if (ListATRServiceOrder == null || !(ListATRServiceOrder.Count > 0))
					{
						//get sequence number for the workprovider
						DataTable dsourceSeq = ((OraclePersistence)newPersist).ExecuteQuery("SELECT SEQ_PROD_MX_SERVICEORDER.NEXTVAL tmpVar FROM DUAL", null, null);
						if (dsourceSeq == null || dsourceSeq.Rows.Count < 0)
							throw new ApplicationException("SEQ_PROD_MX_SERVICEORDER not found");

						Int32 oSoSeq = Int32.Parse(dsourceSeq.Rows[0]["tmpVar"].ToString());


						//get company code for later user
						String companyCode = null;
						EntityQuery queryCompany = new EntityQuery(typeof(AeeCompanyOptions), "COMPANY_FK = :COMPANY_FK", new string[] { "COMPANY_FK" }, new object[] { ((Entity)company).OBID.ToByteArray() });
						EntityList ListCompany = ((OraclePersistence)newPersist).ExecuteQuery(queryCompany);

						if (ListCompany != null && ListCompany.Count > 0)
						{
							companyCode = ((AeeCompanyOptions)ListCompany[0]).CompanyCode;
						}

						if (String.IsNullOrEmpty(companyCode))
							throw new ApplicationException("companyCode not found");


						//make the service order number
						String soNum = string.Format("{0}{1}", companyCode, oSoSeq.ToString().PadLeft(12, '0'));
					
						
						newPersist.Enlist(EnlistMethodEnum.BeginTransaction);

						transaction = newPersist.CurrenOracleTransaction;

						//save the ServiceOrder with last sequence for the service order
						ATRServiceOrder oServiceOrder = new ATRServiceOrder();
					
						oServiceOrder.OrderServiceNumber = soNum;
						oServiceOrder.Assessment_FK = ((Entity)assessment).OBID;
						oServiceOrder.CreateDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);

						// A promised delivery date is set only when the claim has a repair
						// complete date that is not DateTime.MinValue.
						if (!assessment.Claim.IsNull.RepairCompleteDate)
							if (assessment.Claim.RepairCompleteDate != DateTime.MinValue)
								oServiceOrder.PromiseDeliveryDate = assessment.Claim.RepairCompleteDate;


						//get the configured phases based upon the company
						EntityList ListProcessPhase = ((OraclePersistence)newPersist).Search("AEEBUSROLE_FK = :p_CompanyId", null, typeof(ATRPhByCompany), new string[] { "ATRPhaseType" }, new string[] { "p_CompanyId" }, new object[] { ((Entity)company).OBID.ToByteArray() }, 0);

					
						//save the Order Phase
						ATRSOPhase oSOPhase = new ATRSOPhase();
						oSOPhase.CreateDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
						oSOPhase.Associated["ATRServiceOrder"].AssociationKey = oServiceOrder.OID;
						oSOPhase.OrderServiceNumber = soNum;
						oSOPhase.Closed = false;
						oSOPhase.EntryTicketSheetNumber = null;
						oSOPhase.OrderAdmissionSheetNumber = null;


						//save all the configured phases for the workprovider into the si order
						EntityList ListSOPhaseItem = new EntityList(0);
						// Each configured company phase becomes an open item with zero images
						// added, linked to the single order phase and to that company phase.
						foreach (ATRPhByCompany item in ListProcessPhase)
						{
							ATRSOPhaseItem oSOPhaseItem = new ATRSOPhaseItem();
							oSOPhaseItem.Closed = false;
							oSOPhaseItem.ImageAmount = item.ImageAmount;
							oSOPhaseItem.ImagesAdded = 0;
							oSOPhaseItem.LastUpdateDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
							oSOPhaseItem.Associated["ATRPhByCompany"].AssociationKey = item.OID;
							oSOPhaseItem.Associated["ATRSOPhase"].AssociationKey = oSOPhase.OID;
							ListSOPhaseItem.Add(oSOPhaseItem);
						}

					
						//get all links for the companies phases
						EntityList listSOPhComLinkTemp = new EntityList(0);
						foreach (ATRPhByCompany itemPhase in ListProcessPhase)
						{
							// Only the first link found for a phase is copied; a phase without a
							// link adds nothing.
							EntityList list = ((OraclePersistence)newPersist).Search("CURRENT_FK = :currentId", null, typeof(ATRPhByCompanyLink), new string[] { "currentId" }, new object[] { ((Entity)itemPhase).OBID.ToByteArray() }, 0);
							if (list != null && list.Count > 0)
							{
								ATRPhByCompanyLink PbcField = (ATRPhByCompanyLink)list[0];
								ATRSOPhComLink itemField = new ATRSOPhComLink();
								itemField.Associated["SOPhComLink"].AssociationKey = PbcField.OID;
								itemField.Associated["ATRSOPhase"].AssociationKey = oSOPhase.OID;
								listSOPhComLinkTemp.Add(itemField);
							}
						
						}

				
						((OraclePersistence)newPersist).SaveEntity(oServiceOrder);
						((OraclePersistence)newPersist).SaveEntity(oSOPhase);

						((OraclePersistence)newPersist).SaveList(ListSOPhaseItem);
						((OraclePersistence)newPersist).SaveList(listSOPhComLinkTemp);

						transaction.Commit();
					}		
				}
				catch (Exception exception)
				{
					// On failure the exception is traced, the transaction is rolled back if it was
					// started, and any open enlistment is aborted.
					AxTrace.TraceException(exception);

					if (transaction != null)
					{
						transaction.Rollback();
					}

					if (newPersist.IsInTransaction())
					{
						newPersist.Abort();
					}
				}
			}
		}

		/// <summary>
		/// Evaluates the work provider's SendAuditRule groups and saves one audit push for each
		/// group that evaluates true. Each push is linked to the company role, the rule set group
		/// and the work provider, and is saved on m_Persistence without a commit here.
		/// </summary>
		private void SendAudit(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
		{
			String LoginName = string.Empty;

			AeeBusRole RootUser = null;
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				RootUser = assessment.Events.AeeBusRole;
			
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				LoginName = RootUser.Login_Name;

			Guid DevResponsibleId;
			DataTable dtbFilterUserModel;
			DataTable dtbFilterUserModel1;
			DataTable dtbFilterUserModel2;
			// Of the three user-model tables returned, only dtbFilterUserModel1 is passed to the
			// rule engine.
			PackageWorkFlowNet.GetInfoForWFRules(((Assessment)m_PendingDocument.Root).WorkProvider.OBID, LoginName, string.Empty,
				(OraclePersistence)m_Persistence, out DevResponsibleId, out dtbFilterUserModel, out dtbFilterUserModel1, out dtbFilterUserModel2);

			RuleEngine ruleEngine = new RuleEngine(m_Persistence);

			List<RuleSetGroup> ruleSetGroups = ruleEngine.GetRuleSetGroupByWorkProvider(RulesTypeEnum.SendAuditRule, workProviderCompany.OBID);

			var aeeRuleEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(m_Persistence);
			List<bool> ruleExecutedResults = aeeRuleEngine.ApplyAeeRuleToGalvoVan((AssessmentDocument)m_PendingDocument, ruleSetGroups, dtbFilterUserModel1);
				
			for (int ruleSetGroupCount = 0; ruleSetGroupCount < ruleSetGroups.Count; ruleSetGroupCount++)
			{
				bool ruleResult = ruleExecutedResults[ruleSetGroupCount];
					
				if (ruleResult)
				{
					RuleSetGroup ruleSetGroup = ruleSetGroups[ruleSetGroupCount];
					OID aeeRuleGroupId = ruleSetGroups[ruleSetGroupCount].AeeRuleGroup.OID;

					ADTPush aDTPush= new ADTPush()
					{
						AssessmentNumber= assessment.AssessmentNumber,
						ClaimReferenceNumber= assessment.Claim.ClaimReferenceNumber,
						Created= DateTime.Now,
						Modified= DateTime.Now,
						PushStatus= ADTPushStatusEnum.Normal,
						WAN= assessment.WAN
					};

					aDTPush.Associated["AeeBusRole"].AssociationKey= aeeBusRoleCompany.OID;
					aDTPush.Associated["RuleSetGroup"].AssociationKey= ruleSetGroup.OID;
					aDTPush.Associated["WorkProvider"].AssociationKey= workProviderCompany.OID;

					m_Persistence.SaveEntity(aDTPush);	
				}
			}
		}

		/// <summary>
		/// Works like SendAudit but with SendGalvoVanAuditRule groups. Each true group gets a push
		/// whose RequestXML lists the engine's result items one per line, linked to the rule group
		/// rather than the rule set group.
		/// </summary>
		private void SendGalvoVan(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
		{
			String LoginName = string.Empty;

			AeeBusRole RootUser = null;
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				RootUser = assessment.Events.AeeBusRole;
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				LoginName = RootUser.Login_Name;

			Guid DevResponsibleId;
			DataTable dtbFilterUserModel;
			DataTable dtbFilterUserModel1;
			DataTable dtbFilterUserModel2;
			PackageWorkFlowNet.GetInfoForWFRules(((Assessment)m_PendingDocument.Root).WorkProvider.OBID, LoginName, string.Empty,
				(OraclePersistence)m_Persistence, out DevResponsibleId, out dtbFilterUserModel, out dtbFilterUserModel1, out dtbFilterUserModel2);

			RuleEngine ruleEngine = new RuleEngine(m_Persistence);

			List<RuleSetGroup> ruleSetGroups = ruleEngine.GetRuleSetGroupByWorkProvider(RulesTypeEnum.SendGalvoVanAuditRule, workProviderCompany.OBID);

			var aeeRuleEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(m_Persistence);
			List<bool> ruleExecutedResults = aeeRuleEngine.ApplyAeeRuleToGalvoVan((AssessmentDocument)m_PendingDocument, ruleSetGroups, dtbFilterUserModel1);
				
			for (int ruleSetGroupCount = 0; ruleSetGroupCount < ruleSetGroups.Count; ruleSetGroupCount++)
			{
				bool ruleResult = ruleExecutedResults[ruleSetGroupCount];
					
				if (ruleResult)
				{
					OID aeeRuleGroupId = ruleSetGroups[ruleSetGroupCount].AeeRuleGroup.OID;

					AGTPush aGTPush= new AGTPush()
					{
						WAN= assessment.WAN,
						AssessmentNumber= assessment.AssessmentNumber,
						ClaimReferenceNumber= assessment.Claim.ClaimReferenceNumber,
						Created= DateTime.Now,
						Modified= DateTime.Now,
						PushStatus = AGTPushStatusEnum.Normal
					};

					// GetResult is read once per true group, so each push gets the engine's whole
					// result list as it stands after evaluation.
					System.Text.StringBuilder requestXml = new System.Text.StringBuilder();
					foreach (object resultItem in aeeRuleEngine.GetResult())
					{
						requestXml.AppendLine(resultItem.ToString());
					}
					aGTPush.RequestXML = requestXml.ToString();

					aGTPush.Associated["WorkProvider"].AssociationKey= workProviderCompany.OID;
					aGTPush.Associated["AeeRuleGroup"].AssociationKey= aeeRuleGroupId;
					aGTPush.Associated["AeeBusRole"].AssociationKey= aeeBusRoleCompany.OID;

					m_Persistence.SaveEntity(aGTPush);
				}
			}
			aeeRuleEngine = null;
		}

		/// <summary>
		/// Looks up the acting user's user-model table once, then evaluates the audit push rules
		/// and then the send push rules, each adding pushes through the push package.
		/// </summary>
		private void SendGalvoVanPush(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
		{
			String LoginName = string.Empty;

			AeeBusRole RootUser = null;
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				RootUser = assessment.Events.AeeBusRole;
			if(assessment.Events != null && assessment.Events.AeeBusRole != null)
				LoginName = RootUser.Login_Name;

			Guid DevResponsibleId;
			DataTable dtbFilterUserModel;
			DataTable dtbFilterUserModel1;
			DataTable dtbFilterUserModel2;
			PackageWorkFlowNet.GetInfoForWFRules(((Assessment)m_PendingDocument.Root).WorkProvider.OBID, LoginName, string.Empty,
				(OraclePersistence)m_Persistence, out DevResponsibleId, out dtbFilterUserModel, out dtbFilterUserModel1, out dtbFilterUserModel2);

			EvaluateGalvoVanRules(assessment, workProviderCompany, RulesTypeEnum.SendGalvoVanAuditRule, dtbFilterUserModel1, aeeBusRoleCompany);
			EvaluateGalvoVanRules(assessment, workProviderCompany, RulesTypeEnum.SendGalvoVanRule, dtbFilterUserModel1, aeeBusRoleCompany);
		}

		/// <summary>
		/// Evaluates and exports the assessment according to the GalvoVan rules and compare rules
		/// </summary>
		/// <param name="vobAssessment">The asssessment to be exported</param>
		/// <param name="vobWorkProvider">The work provider associated with the assessment, normally this is the work provider who calculated the assessment</param>
		/// <param name="venRuleType">The rule type the evaluation should be performed on</param>
		/// <param name="vdtbUserModelTable">Information about the user who calculated the assessment</param>
		private void EvaluateGalvoVanRules(Assessment vobAssessment, WorkProvider vobWorkProvider, RulesTypeEnum venRuleType, DataTable vdtbUserModelTable, AeeBusRole vobAeeBRCompany)
		{
			// For each group that evaluates true, one push row with Normal status is added through
			// PackageGalvoVanPushNet, carrying the company role, the group's rule group and the
			// work provider OBIDs.
			RuleEngine ruleEngine = new RuleEngine(m_Persistence);
			List<RuleSetGroup> ruleSetGroups = ruleEngine.GetRuleSetGroupByWorkProvider(venRuleType, vobWorkProvider.OBID);
			var aeeRuleEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(m_Persistence);
			List<bool> ruleExecutedResults = aeeRuleEngine.ApplyAeeRuleToGalvoVan((AssessmentDocument)m_PendingDocument, ruleSetGroups, vdtbUserModelTable);

			for (int ruleSetGroupCount = 0; ruleSetGroupCount < ruleSetGroups.Count; ruleSetGroupCount++)
			{
				bool ruleResult = ruleExecutedResults[ruleSetGroupCount];

				if (ruleResult)
				{
					PackageGalvoVanPushNet.AddGalvoVanPush(	vobAssessment.AssessmentNumber,
															vobAssessment.Claim.ClaimReferenceNumber,
															DateTime.Now,
															DateTime.Now,
															(int)AGTPushStatusEnum.Normal,
															vobAssessment.WAN,
															vobAeeBRCompany.OID.OBID,
															ruleSetGroups[ruleSetGroupCount].AeeRuleGroup.OID.OBID,
															vobWorkProvider.OID.OBID,
															m_Persistence);
				}
			}
			aeeRuleEngine = null;
			ruleEngine = null;
		}

		/// <summary>
		/// This method evaluates compare rules and let us know that an external aplication must be nofied
		/// </summary>
		private void NotifyVersionCompareRules(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
		{
			// Any failure, including a failed load of the stored version, is traced and swallowed,
			// so this step never aborts the save.
			try
			{
				string strWhereCondition = "WORKPROVIDER_FK = :WORKPROVIDER_FK and RuleType_FK = :RuleType";
				// The work provider key is passed as an upper-case Oracle raw string. The three
				// associations fetch each rule set's groups, their rule groups and their rules in
				// the same query.
				EntityQuery RecordQuery = new EntityQuery(typeof(AeeRuleSet), strWhereCondition, new string[] { "WORKPROVIDER_FK", "RuleType" }, new object[] { DataConversions.ConvertGuidToOracleRaw(workProviderCompany.OBID).ToUpper(), (int)RulesTypeEnum.CompareRule });
				RecordQuery.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
				RecordQuery.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
				RecordQuery.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));
				EntityList eList = RecordQuery.Execute(m_Persistence);

				if (eList != null && eList.Count > 0)
				{
					// The stored version is loaded here when no earlier step has loaded it, for
					// example after a branch save that never reached SaveDocument's matrix path.
					// It then stays in m_CurrentDocument for later steps.
					if (m_CurrentDocument == null)
					{
						int assessmentVersion = 0;
						DateTime modified = DateTime.Now;
						DocumentCommands.GetCurrentAssessmentDetails(this.DocumentOBID, out assessmentVersion, out modified, (OraclePersistence)m_Persistence);

						OID currentOid = new OID(this.DocumentOBID, assessmentVersion);
						m_CurrentDocument = new CurrentAssessmentDocument();
						m_CurrentDocument.Load(m_Persistence, currentOid);
					}
					foreach (AeeRuleSet item in eList)
					{
						if (item != null && item.RuleSetGroup != null)
						{
							// Only the first group of each rule set is evaluated; a rule set with
							// no groups is only traced as a warning.
							if (item.RuleSetGroup.Count > 0)
							{
								RulesEvaluator eval = new RulesEvaluator();
								bool sendNotification = eval.EvaluateVersionCompareRules(m_SessionId, m_CurrentDocument, m_PendingDocument, (RuleSetGroup)item.RuleSetGroup[0], (OraclePersistence)m_Persistence);
								if (sendNotification)
								{
									OID aeeRuleGroupId = ((Entity)item.RuleSetGroup[0].AeeRuleGroup).OID;

									AGTPush aGTPush= new AGTPush()
									{
										WAN= assessment.WAN,
										AssessmentNumber= assessment.AssessmentNumber,
										ClaimReferenceNumber= assessment.Claim.ClaimReferenceNumber,
										Created= DateTime.Now,
										Modified= DateTime.Now,
										PushStatus= AGTPushStatusEnum.Normal
									};

									aGTPush.Associated["WorkProvider"].AssociationKey= workProviderCompany.OID;
									aGTPush.Associated["AeeRuleGroup"].AssociationKey= aeeRuleGroupId;
									aGTPush.Associated["AeeBusRole"].AssociationKey= aeeBusRoleCompany.OID;

									m_Persistence.SaveEntity(aGTPush);
								}
							}
							else
							{
								AxTrace.TraceMessage("Warning: no rule groups for rule set: " + item.OID.OBID.ToString());
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				AxTrace.TraceException(e);
			}
		}


		/// <summary>
		/// Logs an event against the new snapshot when the status changed to Authorisable, Pre_Pay,
		/// Authorised or Reopen. An unchanged status or any other new status logs nothing.
		/// </summary>
		private void CheckForAuthStateEvents(AuthorisationStatusEnum OldStatus, AuthorisationStatusEnum NewStatus, Guid SnapshotId)
		{
			try
			{
				if(OldStatus != NewStatus)
				{
					switch(NewStatus)
					{
						case AuthorisationStatusEnum.Authorisable:		//Ready//Authorisable
							EventLogger.LogEvent(AeeEventTypeEnum.AssessmentReady, SnapshotId, m_Persistence);
							break;

						case AuthorisationStatusEnum.Pre_Pay:				// Prepared//Pre_Pay
							EventLogger.LogEvent(AeeEventTypeEnum.AssessmentPrepared, SnapshotId, m_Persistence);
							break;

						case AuthorisationStatusEnum.Authorised:				//Final//authorized
							EventLogger.LogEvent(AeeEventTypeEnum.AssessmentFinal, SnapshotId, m_Persistence);
							break;

						case AuthorisationStatusEnum.Reopen:			//Reopen//Reopen
							EventLogger.LogEvent(AeeEventTypeEnum.ReopenApproval, SnapshotId, m_Persistence);
							break;
					}
				}
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}
		}

		/// <summary>
		/// Chooses and runs the save path from the lock status and source, then writes the user
		/// status to the summary, logs hub receives and runs the optional case export. Returns the
		/// new snapshot id, which is Guid.Empty when UpdateBranch ran. The branches are tested in
		/// order, so the inactive-branch offline case and Migration take precedence over the
		/// lock-status cases.
		/// </summary>
		protected override Guid SaveDocument(DocumentLockStatus LockStatus)
		{
			int AssessmentVersion = 0;
			DateTime LastModified = DateTime.Now;
			Guid NewSnapshotId = Guid.Empty;
			bool statusChange = false;


			// Online uploads must name the snapshot they were based on unless the document is
			// already locked. The check sits outside the try, so this exception is not wrapped a
			// second time.
			if(m_Source == DocumentSaverSources.OnlineUpload && m_PreviousSnapshotId == Guid.Empty && LockStatus != DocumentLockStatus.AlreadyLocked)
				throw new DocumentSaverException("Must Specify a previous snapshotid for Uploads");

			try
			{
				Guid oidAssignedTo = System.Guid.Empty;;

				// Skipped for AlreadyLocked saves. A workflow status change forces a new
				// workstation version and counts as a critical change. The summary's first-calc
				// value replaces CreatorSiteId only when it is a non-null string.
				if(LockStatus!= DocumentLockStatus.AlreadyLocked)
				{
					Entity assignedUser = DocumentCommands.GetAssessmentSummaryAssociated(this.DocumentOBID,Garvidor.Enterprise.Entities.AssessmentSummary.Association.AssignedTo,(OraclePersistence)m_Persistence);
					if(assignedUser != null)
						oidAssignedTo = assignedUser.OID.OBID;

					Assessment assessment = m_PendingDocument.Root as Assessment;
					if(_changeWfStatus)
					{
						if(assessment.WFDefinition != null)
						{
							UpdateWorkstationVersionNumber();
							statusChange = true;
							m_CriticalDetailsChanged = true;
						}
					}


					object FirstCalculationName = DocumentCommands.GetAssessmentSummaryAttribute(this.DocumentOBID,Assessment.Attribute.FirstCalc,(OraclePersistence)m_Persistence);
					if(FirstCalculationName != null && !Convert.IsDBNull(FirstCalculationName) && FirstCalculationName is string )
					{
						String vsFirstCalc = FirstCalculationName as String;
						if(assessment.CreatorSiteId != vsFirstCalc)
							assessment.CreatorSiteId = vsFirstCalc;
					}

				}

				// An offline upload whose branch is no longer active goes to a new, parked branch.
				if(m_Source == DocumentSaverSources.OfflineUpload 
					&& LockStatus != DocumentLockStatus.AlreadyLocked 
					&& !DocumentCommands.IsBranchCurrentlyActive(((Assessment)m_PendingDocument.Root).OID,(OraclePersistence)m_Persistence))
				{
					//deprecated!!
					//may be if a branch is locked by a parked snapshot the user "steals on the fly" current branch
					NewSnapshotId = SaveBranch(statusChange, true);
				}
				else if(m_Source == DocumentSaverSources.Migration)
				{
					// A migration with no live assessment of the same number and originator is
					// saved as a snapshot, otherwise as a parked branch; both are saved as
					// critical.
					Assessment checklist = m_PendingDocument.Root as Assessment;
					Guid current = DocumentCommands.GetOBIDForAssessment(checklist.AssessmentNumber, checklist.Originator, (OraclePersistence)m_Persistence);

					if(current == Guid.Empty)
						NewSnapshotId = SaveSnapshot(true);
					else
						NewSnapshotId = SaveBranch(true, true);
				}
				else if(LockStatus == DocumentLockStatus.NewAssessment || LockStatus == DocumentLockStatus.NewBranch)
				{
					// For uploads, the latest stored snapshot and its branch are compared with
					// what the client based its edit on. For other sources both stay empty, and
					// the three cases below are skipped because each one requires an upload
					// source.
					Guid lastSnapshotId = Guid.Empty;
					OID compositeKey = new OID();

					if(m_Source == DocumentSaverSources.OnlineUpload 
						|| m_Source == DocumentSaverSources.OfflineUpload)
					{
						// get current snapshot to have latest data
						lastSnapshotId = DocumentCommands.GetLatestSnapshotIdForOBID(((Assessment)m_PendingDocument.Root).OBID,(OraclePersistence)m_Persistence);
						compositeKey = DocumentCommands.GetCompositeKeyForSnapshotId(lastSnapshotId,(OraclePersistence)m_Persistence);
					}

					// Patch for AW-1646:
					// Don't create a new branch if the same offline user wants to
					// upload a version which is based on the latest parked version of this assessment
					if(m_Source == DocumentSaverSources.OfflineUpload 
						&& LockStatus == DocumentLockStatus.NewAssessment 
						&& (lastSnapshotId != m_PreviousSnapshotId || (compositeKey.BranchID  != ((Assessment)m_PendingDocument.Root).OID.BranchID)))
					{
						// Offline case: the latest stored snapshot is parked, and the upload
						// becomes a new unparked branch that is always marked critical.
						DocumentCommands.SetSnapshotParked(lastSnapshotId,(OraclePersistence)m_Persistence);
						NewSnapshotId = SaveBranch(true, false);
					}
					// patch for AW-1720
					else if ( (m_Source == DocumentSaverSources.OnlineUpload  || m_Source == DocumentSaverSources.OfflineUpload) 
								&& LockStatus == DocumentLockStatus.NewAssessment 
								&& lastSnapshotId != m_PreviousSnapshotId )
					{
						// Reached only by online uploads, since an offline upload with a different
						// latest snapshot took the case above. The snapshot the client started
						// from is parked and the upload goes to a parked branch.
						DocumentCommands.SetSnapshotParked(m_PreviousSnapshotId, (OraclePersistence)m_Persistence);
						NewSnapshotId = SaveBranch(statusChange, true);
					}
					// patch for AW-1720
					else if ( (m_Source == DocumentSaverSources.OnlineUpload  || m_Source == DocumentSaverSources.OfflineUpload) 
						&& LockStatus == DocumentLockStatus.NewAssessment 
						&& (compositeKey.BranchID  != ((Assessment)m_PendingDocument.Root).OID.BranchID))
					{
						// An online upload based on the latest snapshot but carrying a different
						// branch id is saved as a parked branch, and nothing is parked.
						NewSnapshotId = SaveBranch(statusChange, true);
					}
					else
					{
						// Ordinary path: the stored version is loaded so that the critical-change
						// rules, the tags and the authorisation matrix can compare it with the
						// pending one.
						DocumentCommands.GetCurrentAssessmentDetails(this.DocumentOBID, out AssessmentVersion, out LastModified, (OraclePersistence)m_Persistence);
						OID currentOid = new OID(this.DocumentOBID, AssessmentVersion); 
						m_CurrentDocument = new CurrentAssessmentDocument();
						m_CurrentDocument.Load((OraclePersistence)m_Persistence, currentOid);

						m_CriticalDetailsChanged = CheckForCriticalDetailsChange();
						// Uploads with critical changes take the database's workstation version,
						// which GetVersionAction then compares with the stored version when
						// resolving SnapshotNew and BranchNew.
						if((m_Source == DocumentSaverSources.OfflineUpload || m_Source == DocumentSaverSources.OnlineUpload) && m_CriticalDetailsChanged)
							UpdateWorkstationVersionNumber();

						//assessment tags before authorisation, coz Authorisation uses tags if undefined
						UpdateAssessmentTags();

						Authorisation storedAuthorisation = 
							(((((IDocument)m_CurrentDocument).Root).Associated[Assessment.Association.Authorisation].AsObject) as Authorisation);

						Authorisation pendingAuthorisation =
							(((((IDocument)m_PendingDocument).Root).Associated[Assessment.Association.Authorisation].AsObject) as Authorisation);


						// Both versions must carry an authorisation; unset status values are
						// defaulted to Open, so an unset status reaches the matrix lookup as Open.
						if(storedAuthorisation == null)
							throw new DocumentSaverException("No Authorisation in Stored Assessment");
						if(pendingAuthorisation == null)
							throw new DocumentSaverException("No Authorisation in Pending Assessment");


						//Default the status if isn't set before
						if(storedAuthorisation.Attributes[Authorisation.Attribute.AuthorisationStatus].Value == null)
							storedAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Open;	//default to Open until we hit a transition associated with Prepared

						if(pendingAuthorisation.Attributes[Authorisation.Attribute.AuthorisationStatus].Value == null)
							pendingAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Open;	//default to Open until we hit a transition associated with Prepared


						VersionAction Action;

						//Check for "Auto Branch" config setting, if this is set, then always 
						//save as a new Branch copy
						if(ConfigManager.Get<bool>("AlwaysSaveBranch", false))
						{
							Action = VersionAction.Branch;
						}
						else
						{
							//Summary of 13/12/2004 discussions with AW - modified AW-1228 import rules
							
							//See auth status transition matrix
							Action = GetVersionAction(pendingAuthorisation.AuthorisationStatus, storedAuthorisation.AuthorisationStatus);
						}

						//Deal with the version action
						switch(Action)
						{
							// Normal and Snapshot both add a snapshot to the current branch, and
							// Branch creates a parked branch. A Special entry left by a source
							// other than an upload reaches the default case and throws.
							case VersionAction.Normal:
							case VersionAction.Snapshot:
								NewSnapshotId = SaveSnapshot(m_CriticalDetailsChanged);
								break;
					
							case VersionAction.Branch:
								NewSnapshotId = SaveBranch(m_CriticalDetailsChanged, true);
								break;

							case VersionAction.Except:
								throw new Exception(String.Format("Illegal Authorisation Status Transition: {0} - {1}", pendingAuthorisation.AuthorisationStatus.ToString(), storedAuthorisation.AuthorisationStatus.ToString()));
							
							default:
								throw new Exception("Unknown Version Action Result: " + Action.ToString());
						}
				
						// Events are logged only after the save succeeds. The stored status is
						// compared with the pending status as it stands after
						// DealWithSpecialAuthAction may have changed it.
						CheckForAuthStateEvents(storedAuthorisation.AuthorisationStatus, pendingAuthorisation.AuthorisationStatus, NewSnapshotId);
					}
				}
				else if(LockStatus == DocumentLockStatus.AlreadyLocked)
				{
					// Authorisation defaulting and the matrix are skipped on this path, so no
					// authorisation events are logged and no branch is created.
					UpdateAssessmentTags();

					//LockStatus outcome is AlreadyLocked if we are a 2k Windows client Upload Invite.  
					//  Parked snapshots are allowed
					//  Branches must be disallowed
					//0007112: WFT-Candidates: Handling of Web-BO in combination with shared claims
					NewSnapshotId = SaveSnapshot(false);
				}
				else if(LockStatus == DocumentLockStatus.Locked || LockStatus == DocumentLockStatus.DocumentDoesNotExist)
				{
					// An existing lock or a missing document either updates the branch in place,
					// when UpdateDocument is set, or writes a new parked branch.
					if(UpdateDocument)
						NewSnapshotId = UpdateBranch(statusChange, false);
					else
						NewSnapshotId = SaveBranch(statusChange, true);
				}
				else
					throw new Exception("Unhandled Lock Status: " + LockStatus.ToString());

				// The user status is written to the summary only for create, migration, import and
				// copy, or for uploads saved as a new assessment or branch, and only when it is
				// non-empty.
				string userStatus = (m_PendingDocument.Root as Assessment).UserStatus;

				// write to Summary only on Create Assessment or AssessmentUpload
				if ( ( m_Source == DocumentSaverSources.Create 
					|| m_Source == DocumentSaverSources.Migration 
					|| m_Source == DocumentSaverSources.Import
					|| m_Source == DocumentSaverSources.Copy )

					|| ( ( LockStatus == DocumentLockStatus.NewAssessment 
					|| LockStatus == DocumentLockStatus.NewBranch ) 
					&& ( m_Source == DocumentSaverSources.OnlineUpload 
					|| m_Source == DocumentSaverSources.OfflineUpload ) ) )

					if (userStatus != null && userStatus !="")
						DocumentCommands.UpdateAssessmentSummaryAttribute( ((Entity)m_PendingDocument.Root).OID.OBID, AssessmentSummary.Attribute.UserStatus, userStatus , (OraclePersistence)m_Persistence);


				// Patch solves problem with HubReceive sender info via backoffice.
				// After doing Copy/Save without reloading an assessment of an assessment e.g.(Layout
				// or image changes) the event is fired with the current user from backofice instead of the hubreceive user.
				// Each time a user makes changes in the current env / assessment environment.
				String terminalScreenName = null;
				// The sender shown in the hub receive event is the network origin's location, or
				// null when the assessment has no network origin.
				if(((Assessment)m_PendingDocument.Root).NetworkOrigin != null)
				terminalScreenName = ((Assessment)m_PendingDocument.Root).NetworkOrigin.FromLocation;
				
				if(m_Source == DocumentSaverSources.HubReceive) 
				{
					EventLogger.LogEvent(AeeEventTypeEnum.AssessmentReceived, NewSnapshotId, m_SessionId, "Sender", terminalScreenName);
				}

				//*** Added for Case Info
				AssessmentAllocationStatus allocationResult = AssessmentAllocationStatus.AllocationDeactivated;
				// Allocation is attempted only when both case-info settings are on and the export
				// reported Success.
				if (ConfigManager.GetBoolean("CaseInfoDataAllocation.EnableCaseInfoExport",false))
				{
					// try to export the assessment 
					AssessmentXmlExportStatus exportStatus = CaseInfoNet.ExportAssessmentXml((Assessment)m_PendingDocument.Root, m_SessionId);

					// check whether the assessment has been exported and we should allocate the assessment
					if (ConfigManager.GetBoolean("CaseInfoDataAllocation.EnableCaseInfoAllocation", false) && exportStatus == AssessmentXmlExportStatus.Success)
					{
						// allocate the assessment
						allocationResult = CaseInfoNet.AllocateAssessment(((Assessment)m_PendingDocument.Root).OBID, ((Assessment)m_PendingDocument.Root).AssessmentNumber);
					}
				}

			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}

			return NewSnapshotId;
		}

        

		/// <summary>
		/// After the base actions, a copyback batch containing the new snapshot is created and
		/// logged when IsCopyBackEnabled agrees. The first-calc update runs when
		/// IsFirstCalcCheckEnabled is on. Both rely on state left by SaveDocument, such as
		/// m_CriticalDetailsChanged.
		/// </summary>
		protected override void PerformPostSaveActions(Guid NewSnapshotId)
		{
			base.PerformPostSaveActions(NewSnapshotId);

			// The batch is addressed by m_TerminalId, and the event records the assessment's
			// creator site as the recipient.
			if (this.IsCopyBackEnabled(NewSnapshotId))
			{
				Guid TransferBatchId = DataRepository.CreateGenericSendBatch((OraclePersistence) m_Persistence, 
					m_TerminalId, DrepGenericActionEnum.SendUpdateBack);

				DataRepository.AddToGenericSendBatch((OraclePersistence) m_Persistence, TransferBatchId, 
					Guid.Empty, NewSnapshotId, m_TerminalId, DrepGenericDataTypeEnum.DataType_Assessment, 
					"Copyback-Send");

				EventLogger.LogEvent(AeeEventTypeEnum.CopybackSent, NewSnapshotId, m_Persistence, "Copyback to recipient", ((Assessment)m_PendingDocument.Root).CreatorSiteId );
			}
			if( ConfigManager.GetBoolean("IsFirstCalcCheckEnabled",false) )
				DocumentCommands.HandleFirstCalcUpdate((OraclePersistence) m_Persistence, m_PendingDocument ,m_SessionId,true);
		}

		/// <summary>
		/// Maps the stored and pending authorisation statuses to a version action through the
		/// matrix for m_Source. It then applies the upload special case, resolves the New variants
		/// against the workstation versions, and for branches applies the company's
		/// DisableReceiveParking option. Needs m_CurrentDocument loaded; any failure is wrapped in
		/// DocumentSaverException.
		/// </summary>
		private VersionAction GetVersionAction(AuthorisationStatusEnum PendingAuthStatus, AuthorisationStatusEnum CurrentAuthStatus)
		{
			VersionAction Action = VersionAction.Normal;
	
			try
			{
				if(PendingAuthStatus == AuthorisationStatusEnum.AuthorisationStatusNull || 
				   CurrentAuthStatus == AuthorisationStatusEnum.AuthorisationStatusNull)
					throw new DocumentSaverException("Pending and current assessments must both have an Authorisation Status value");

				//Inverting these looks up is important so that the subtraction of 
				//1 from each value results in the values being zero-based appropriate for the matrix lookup
				int CurrentAuthStatusOrdinal = (int)CurrentAuthStatus - 1;
				int PendingAuthStatusOrdinal = (int)PendingAuthStatus - 1;
				
				try
				{
					// A status value outside 1 to 6 indexes outside the 6x6 matrix and throws; the
					// catch below turns that into Branch. For example, value 7 gives index 6.
					switch(m_Source)
					{
						case DocumentSaverSources.HubReceive:
							Action = m_RecieveAuthActionMatrix[CurrentAuthStatusOrdinal, PendingAuthStatusOrdinal];
							break;

						default:
							Action = m_UploadAuthActionMatrix[CurrentAuthStatusOrdinal, PendingAuthStatusOrdinal];
							break;
					}
				}
				catch(Exception)
				{
					//default to Branch (as sorted in the original implementation of this method) for any
					//unforseen but valid combinations of enumerations that may sneak in up here after this point.
					//allowable because an unknown transition is a Critical Change
					Action = VersionAction.Branch;
				}
				
				// Only uploads convert Special here; for other sources Special is returned
				// unchanged.
				if(m_Source == DocumentSaverSources.OnlineUpload || 
					m_Source == DocumentSaverSources.OfflineUpload)
					DealWithSpecialAuthAction(ref Action);

				//OK we've now determined what to do, however - new docs get 'New' status automatically
				//since the previous document doesn't exist
				
				//now perform the 'New' to 'True Version Act' conversion
				if(Action == VersionAction.SnapshotNew || Action == VersionAction.BranchNew)
				{
					// Example: a SnapshotNew entry with stored and pending workstation versions
					// "3" and "4" becomes Snapshot. With both at "3" it becomes Normal, which
					// SaveDocument also saves as a snapshot.
					if(((Assessment)m_CurrentDocument.Root).WorkstationVersion != ((Assessment)m_PendingDocument.Root).WorkstationVersion)
						if(Action == VersionAction.SnapshotNew)
							Action = VersionAction.Snapshot;
						else
							Action = VersionAction.Branch;
					else
						Action = VersionAction.Normal;
				}

				//at this point check for configuration settings that may affect our decision
				//check for the setting that controls whether branches are created and left active if 
				//they arrive at the receiving system with snapshots in the future (all history on assessment)
				if(Action == VersionAction.Branch || Action == VersionAction.BranchNew)
				{
					// DisableReceiveParking is read from the options of m_CompanyId; an unset
					// value or a missing options row keeps the branch.
					bool DisableParking = false;

					//Must be the bloody Oracle Query or it won't work in sql server for no good reason
					EntityQuery qDisable = new EntityQuery(typeof(AeeCompanyOptions), "COMPANY_FK = :OBID", new string[] {":OBID"}, new object[] {m_CompanyId});
					EntityList eDisableParking = m_Persistence.ExecuteQuery(qDisable);

					if(eDisableParking != null && eDisableParking.Count > 0)
					{
						if(!((AeeCompanyOptions)eDisableParking[0]).IsNull.DisableReceiveParking)
							DisableParking = ((AeeCompanyOptions)eDisableParking[0]).DisableReceiveParking;
					}

					//if so - turn a Branch into a Snapshot in this instance as appropriate to negate the need for parking :)
					if(DisableParking)
						if(Action == VersionAction.Branch)
							Action = VersionAction.Snapshot;
						else if(Action == VersionAction.BranchNew)
							Action = VersionAction.SnapshotNew;
				}
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}
			return Action;
		}


		/// <summary>
		/// Copies the database's workstation version number for this document onto the pending
		/// root, replacing what the client sent.
		/// </summary>
		private void UpdateWorkstationVersionNumber()
		{
			string WorkstationVersionNumber= DocumentCommands.GetWorkstationVersionNumber(this.DocumentOBID, (OraclePersistence)m_Persistence);
			((Assessment)m_PendingDocument.Root).WorkstationVersion= WorkstationVersionNumber;
		}

		/// <summary>
		/// A workflow status change counts as critical without evaluating any rules. Otherwise the
		/// rules evaluator compares the stored and pending documents, and any failure is wrapped in
		/// DocumentSaverException.
		/// </summary>
		private bool CheckForCriticalDetailsChange()
		{
			bool ChangesFound = false;

			try
			{
				if(_changeWfStatus)
				{
					ChangesFound= true;
				}
				else
				{
					RulesEvaluator RE = new RulesEvaluator();
					ChangesFound = RE.EvaluateCriticalDetailsChanged(m_CurrentDocument, m_PendingDocument);
				}
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}

			return ChangesFound;
		}

		/// <summary>
		/// Sets action to snapshot if a post import has been done, statement has been changed and a auth state change is attended
		/// </summary>
		/// <param name="Action"></param>
		private void DealWithSpecialAuthAction(ref VersionAction Action)
		{
			try
			{
				// Only a Special action is changed, and it always becomes Snapshot. The pending
				// status is then rewritten: Authorisable for the salvage categories listed below,
				// Pre_Pay for any other category or when the vehicle has no salvage category.
				if(Action == VersionAction.Special)
				{
					Vehicle vehicle = ((((((IDocument)m_PendingDocument).Root).Associated[Assessment.Association.Vehicle].AsObject) as Vehicle));

					// check for post import change 
					if(vehicle != null && vehicle.Salvage != null && vehicle.Salvage.Attributes[Salvage.Attribute.SalvageCategory].Value != null)
					{
						//  transition is mission critical
						Action = VersionAction.Snapshot;
						
						//  set the fixed status
						Authorisation pendingAuthorisation = 
							(((((IDocument)m_PendingDocument).Root).Associated[Assessment.Association.Authorisation].AsObject) as Authorisation);

						// Any category outside these six, with a salvage category present, falls
						// to Pre_Pay.
						if ( vehicle.Salvage.SalvageCategory == SalvageCategoryEnum.DatalossTotallossCategory_1 ||
							vehicle.Salvage.SalvageCategory == SalvageCategoryEnum.DatalossTotalloss_2 || 
							vehicle.Salvage.SalvageCategory == SalvageCategoryEnum.PartialLoss_Category_1 || 
							vehicle.Salvage.SalvageCategory == SalvageCategoryEnum.PartialLoss_Category_2 || 
							vehicle.Salvage.SalvageCategory == SalvageCategoryEnum.PartialLoss_Category_A ||
							vehicle.Salvage.SalvageCategory == SalvageCategoryEnum.Sold_PreSalvage )
						{
							pendingAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Authorisable;  // (translated like ready at reciprocity)
						}
						else
							pendingAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Pre_Pay;    // prepared
					}
					else
					{
						//  transition is mission critical
						Action = VersionAction.Snapshot;
						
						//  set the fixed status
						Authorisation pendingAuthorisation = 
							(((((IDocument)m_PendingDocument).Root).Associated[Assessment.Association.Authorisation].AsObject) as Authorisation);
						
						// new status
						pendingAuthorisation.AuthorisationStatus = AuthorisationStatusEnum.Pre_Pay;

					}
				}
			}
			catch(Exception e)
			{
				throw new DocumentSaverException(e);
			}
		}

		/// <summary>
		/// Check to see if the conditions are met:
		///		1. Configuration setting "EnableCopyback" is true;
		///		2. Estimate is Total Loss or Final Authorised;
		///		3. Critical details changed;
		///		4. Estimate is not currently parked;
		///		5. Original Environment matches current environment (else it isn't a local create);
		/// </summary>
		/// <param name="snapshotId"></param>
		/// <returns></returns>
		private bool IsCopyBackEnabled(Guid snapshotId)
		{
			// Despite its name, this flag is the overall result; it becomes true only when every
			// check below passes.
			bool enableCopybackForTotLoss = false;

			// 1. Check system setting:
			bool enableCopyback = false;
			// The system setting is found by fixed keys and counts as on only when its value is
			// exactly the string "1"; a missing row or null value keeps copyback off.
			EntityList systemSettings= m_Persistence.Search("SYSTEM_FK=:system AND SETTING_FK=:setting", null, typeof(SystemSetting), 
														new string[] {"system", "setting"}, 
														new object[] {12, 1}, 0);
			if (systemSettings != null && systemSettings.Count > 0)
			{
				SystemSetting s = (SystemSetting)systemSettings[0];
				enableCopyback = s.Attributes[SystemSetting.Attribute.Value].Value != null && s.Value == "1";
			}

			if (enableCopyback)
			{
				// check for company settings:

				AeeBusRole currentCompany = (AeeBusRole)DocumentCommands.GetBusRoleFromCreatorSiteID((OraclePersistence) m_Persistence, m_TerminalId);
				// An unset company option counts as false for both copyback flags.
				AeeCompanyOptions companyOptions = UserServices.GetCompanyOptions( currentCompany, m_Persistence);
				bool enableCopybackForTL= companyOptions.IsNull.EnableCopybackForTotLoss ? false : companyOptions.EnableCopybackForTotLoss;
				bool enableCopybackForAuth = companyOptions.IsNull.EnableCopybackForAuth ? false : companyOptions.EnableCopybackForAuth;

				// 2. is Estimate Total Loss or Final Auth
				Assessment assessment = (Assessment)m_PendingDocument.Root;
				// Authorisable needs the total-loss flag and Pre_Pay needs the authorisation flag,
				// since && binds tighter than ||; any other status skips copyback.
				if (assessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Authorisable && enableCopybackForTL
					|| assessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Pre_Pay && enableCopybackForAuth)
				{
					if (m_CriticalDetailsChanged)			// 3. Critical details changed
					{
						AssessmentSnapshot snapshot = m_Persistence.Find(new OID(snapshotId), typeof(AssessmentSnapshot)) as AssessmentSnapshot;

						// In release builds the assert is compiled out, and a missing snapshot
						// then fails when snapshot.Parked is read.
						Debug.Assert(snapshot != null);

						if (! snapshot.Parked)				// 4. Estimate is not currently parked
						{
							//	5. Check Original Environment matches current environment (else it isn't a local create):
							AeeBusRole createdAt = (AeeBusRole)DocumentCommands.GetBusRoleFromCreatorSiteID((OraclePersistence) m_Persistence, 
								assessment.CreatorSiteId);
							// Copyback requires the creator site's company to differ from
							// m_CompanyId. The source must also be something other than hub
							// receive, archive restore, migration, historical upload, import or
							// back-office instruction.
							if (m_CompanyId != createdAt.Associated[AeeBusRole.Association.Company].AssociationKey.OBID)
							{
								enableCopybackForTotLoss = 
									(m_Source != DocumentSaverSources.HubReceive && 
									m_Source != DocumentSaverSources.ArchiveRestore &&
                                    m_Source != DocumentSaverSources.Migration && 
                                    m_Source != DocumentSaverSources.HistoricalUpload &&
									m_Source != DocumentSaverSources.Import &&
									m_Source != DocumentSaverSources.BackOfficeInstruction );
							}
						}
					}
				}
			}
			return enableCopybackForTotLoss;
		}

	}
}
