/*
 * Saves an assessment document as a new version by resolving several sessions in turn and then
 * uploading through one of two paths. The caller's session gives the requesting business role and
 * picks the session used to read workflow status data; the company found there yields the company
 * session the upload runs in. A per-company feature switch chooses between the newer upload
 * routine and the manual-commit upload, which also updates the workflow status and commits on the
 * inherited persistence. On a successful upload, a parked new snapshot gets the parked-assessment
 * update.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using System;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Save
{
	public class SaveAssessment : SaveNewVersionBase
	{
		/// <summary>
		/// Caller's session; it stays Guid.Empty when the parameterless constructor is used, and
		/// Save opens its first persistence with it.
		/// </summary>
		private readonly Guid _mSessionId = Guid.Empty;

		public SaveAssessment(Guid sessionId)
		{
			this._mSessionId = sessionId;
		}

		public SaveAssessment()
		{
		}

		/// <summary>
		/// Both out values are cleared first, so callers see Guid.Empty and null unless an upload
		/// path assigns them; without a company session nothing is uploaded and NonSuccess is
		/// returned.
		/// </summary>
		public ReturnCode Save(AssessmentDocument docToSave, bool generateReport, out Guid ogNewSnapShotId, out LockDetails olockInformation)
		{
			ReturnCode result = ReturnCode.NonSuccess;
			Guid requestedUserId = Guid.Empty;
			Guid changeStatusGuid = Guid.Empty;
			Guid sessionToUse = Guid.Empty;
			Guid referenceId = Guid.Empty;
			Guid companyId = Guid.Empty;
			Guid companySessionId = Guid.Empty;
			AeeBusRole requestedUser = null;
			bool statusChangeFlag = false;
			bool statusEventFlag = false;
			using (new PerformanceTesterCommon("Save(AssessmentDocument docToSave, bool generateReport)"))
			{
				ogNewSnapShotId = Guid.Empty;
				olockInformation = null;
				using (AEPersistence aePersistence = new AEPersistence(this._mSessionId))
				{
					// The requesting role comes from the caller's session history, and its id is
					// passed on to the workflow status lookup.
					requestedUser = this.GetRequestedUser(this._mSessionId, aePersistence);
					requestedUserId = requestedUser.OBID;
					// This is the caller's own session for a work provider without a workflow
					// definition, otherwise an existing data service session for the provider's
					// company.
					sessionToUse = this.GetSessionToUse(((Assessment)docToSave.Root).WorkProvider.Code, aePersistence);
				}
				Guid wfStatusGuid = Guid.Empty;
				Guid wfEventGuid = Guid.Empty;
				Guid statusEventGuid = Guid.Empty;
				Guid baseStatusGuid = Guid.Empty;
				using (AEPersistence aePersistence2 = new AEPersistence(sessionToUse))
				{
					// Of all these outputs, only companyId and referenceId are used later in this
					// method.
					PackageWorkFlowNet.GetChangeStatusInformation(((Entity)docToSave.Root).OBID, requestedUserId, aePersistence2, out statusChangeFlag, out statusEventFlag, out companyId, out statusEventGuid, out changeStatusGuid, out wfStatusGuid, out referenceId, out baseStatusGuid, out wfEventGuid);
				}
				bool hasSession = false;
				if (docToSave != null)
				{
					// hasSession is true only when an already existing session with a non-empty id
					// is reported; any other outcome skips the upload.
					hasSession = this.GetSessionsId(companyId, out companySessionId);
				}
				bool useNewSave = this.UseNewSave(companyId);
				if (hasSession)
				{
					try
					{
						string uploadMessage = string.Empty;
						// These inherited flags are set before either path runs: the audit check
						// is turned off and the workflow status change follows generateReport.
						this.ApplyAuditChek = false;
						this.ChangeWfStatus = generateReport;
						if (useNewSave)
						{
							result = this.DoNewUploadAssessment(docToSave, companySessionId, referenceId, out ogNewSnapShotId, out uploadMessage, out olockInformation);
						}
						else
						{
							// The older path uploads with the Save type and the CleanData option;
							// on success it sets the workflow status from the document's current
							// authorisation status and commits, so a failure before Commit reaches
							// the Abort in the catch.
							result = this.UploadAssessmentManualCommit(docToSave, AssessmentUploadType.Save, AssessmentUploadOption.CleanData, companySessionId, referenceId, out ogNewSnapShotId, out uploadMessage, out olockInformation);
							if (result == ReturnCode.Success)
							{
								PackageWorkFlowNet.UpdateWFStatusOnSave(ogNewSnapShotId, Guid.Empty, ((Assessment)docToSave.Root).Authorisation.WFStatus.OBID, (OraclePersistence)this.Persistance);
								((OraclePersistence)this.Persistance).Commit();
							}
						}
					}
					catch (Exception ex)
					{
						// Only the manual-commit path is aborted here; the exception is rethrown
						// as a new Exception that carries just the message.
						if (!useNewSave)
						{
							if (this.Persistance != null)
							{
								((OraclePersistence)this.Persistance).Abort();
							}
						}
						throw new Exception(ex.Message);
					}
					finally
					{
						// The inherited persistence connection is closed whether the upload
						// succeeded or threw.
						if (this.Persistance != null)
						{
							((OraclePersistence)this.Persistance).CloseConnection();
						}
					}
				}
			}
			return result;
		}

		public override void AfterUploadAssessment(ReturnCode srrRetVal, Guid newSnapshotId, Guid assessmentid, AEPersistence aePersist)
		{
			if (srrRetVal == ReturnCode.Success)
			{
				this.UpdateParked(newSnapshotId, aePersist);
			}
		}

		private void UpdateParked(Guid newSnapshotId, AEPersistence aePersist)
		{
			EntityList<AssessmentSnapshot> aSnapSh = (EntityList<AssessmentSnapshot>)aePersist.Search("VID=:obid", string.Empty, typeof(AssessmentSnapshot), new string[]
			{
				"obid"
			}, new object[]
			{
				newSnapshotId.ToByteArray()
			}, 0);
			if (aSnapSh.Count > 0)
			{
				AssessmentSnapshot assessmentSnapshot = aSnapSh[0];
				if (assessmentSnapshot.Parked)
				{
					DocumentCommands.UpdateParkedAssessment(newSnapshotId, 0, aePersist);
				}
			}
		}

		/// <summary>
		/// Runs two lookups: the session history row for sessionId gives a business role id, and
		/// that role is then loaded with its Company association. Without a history row the second
		/// search uses Guid.Empty, and null is returned when no role matches.
		/// </summary>
		private AeeBusRole GetRequestedUser(Guid sessionId, AEPersistence aePersistence)
		{
			Guid busRoleId = Guid.Empty;
			EntityList<AeeSessionHistory> sessionHistories = (EntityList<AeeSessionHistory>)aePersistence.Search("AeeSessionHistory.OBID=:sessionId", string.Empty, typeof(AeeSessionHistory), new string[]
			{
				"AeeBusRole"
			}, new string[]
			{
				"sessionId"
			}, new object[]
			{
				sessionId.ToByteArray()
			}, 0);
			if (sessionHistories.Count > 0)
			{
				busRoleId = sessionHistories[0].AeeBusRole.OBID;
			}
			EntityList<AeeBusRole> busRoles = (EntityList<AeeBusRole>)aePersistence.Search("AeeBusRole.OBID=: reqById", string.Empty, typeof(AeeBusRole), new string[]
			{
				"Company"
			}, new string[]
			{
				"reqById"
			}, new object[]
			{
				busRoleId.ToByteArray()
			}, 0);
			if (busRoles.Count > 0)
			{
				return busRoles[0];
			}
			return null;
		}

		private Guid GetSessionToUse(int workProviderCode, AEPersistence aePersistence)
		{
			Guid result = Guid.Empty;
			Guid company4Session = Guid.Empty;
			Guid wfDefinition = Guid.Empty;
			string wfdInfo = string.Empty;
			PackageWorkFlowNet.DetermineIfWPHasWFD(workProviderCode, aePersistence, out company4Session, out wfDefinition, out wfdInfo);
			Guid existingSessionId = Guid.Empty;
			LogonData logonData = null;
			if (wfDefinition == Guid.Empty)
			{
				result = this._mSessionId;
			}
			else
			{
				using (new PerformanceTesterCommon("UserServices.CreateDataServiceSession"))
				{
					ReturnCode returnCode = UserServices.CreateDataServiceSession(company4Session, out existingSessionId, out logonData);
					// Only DBSessionAlreadyExists with a non-empty id is accepted; any other
					// return code, or an empty id, ends in an exception.
					if (returnCode == ReturnCode.DBSessionAlreadyExists && existingSessionId != Guid.Empty)
					{
						result = existingSessionId;
					}
					else
					{
						throw new Exception("Conection for companyId not established");
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the same acceptance rule as GetSessionToUse but returns false instead of throwing;
		/// sessionId holds whatever CreateDataServiceSession returned, even when the result is
		/// false.
		/// </summary>
		private bool GetSessionsId(Guid companyId, out Guid sessionId)
		{
			bool result = false;
			LogonData logonData = null;
			ReturnCode returnCode = UserServices.CreateDataServiceSession(companyId, out sessionId, out logonData);
			if (returnCode == ReturnCode.DBSessionAlreadyExists && sessionId != Guid.Empty)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Reads the company's "NewSave" feature, whose CustomData must parse as a boolean. For
		/// example "True" selects the new path, while missing or empty data, or text such as "yes"
		/// that Convert.ToBoolean rejects, leaves the result false.
		/// </summary>
		private bool UseNewSave(Guid idCompany)
		{
			bool result = false;
			FeaturesByCompanyResolver featuresByCompanyResolver = new FeaturesByCompanyResolver();
			FeaturesByCompany featureByCompany = featuresByCompanyResolver.GetFeatureByCompany(idCompany, "NewSave", true);
			if (featureByCompany != null && !string.IsNullOrEmpty(featureByCompany.CustomData))
			{
				try
				{
					result = Convert.ToBoolean(featureByCompany.CustomData);
				}
				catch
				{
				}
			}
			return result;
		}
	}
}
