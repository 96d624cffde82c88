/*
 * Implements user administration and login for business roles (AeeBusRole) stored through an
 * OraclePersistence: lookups, status changes, password handling, session creation and removal, and
 * audit logging. Nearly every method opens the shared persistence connection and closes it in a
 * finally block. Write methods also Enlist, Commit, and on failure Abort if still in a
 * transaction, then rethrow. Helpers such as GetBusRole and GetBusRoleForSession are called inside
 * those open connections, so connection calls nest on the same m_OraclePersistence. Login runs
 * ValidateUser's checks in order, removes the user's earlier sessions on that system, and saves a
 * new AeeActiveSession whose OBID becomes the session id that later session lookups resolve.
 */
using System;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.AdminServices;
using Garvidor.Enterprise.Common;
using System.Collections;
using System.Text;
using Garvidor.Common.AdminServices.Exceptions;

namespace Garvidor.Common.UserManager
{

	/// <summary>
	/// Holds no state besides the persistence object and the password policy, so each call works
	/// only from what it reads from the database.
	/// </summary>
	public class AdminServices
	{
		//Private Data Members
		private readonly OraclePersistence m_OraclePersistence;
		/// <summary>
		/// Used only by CheckPasswordFormat; the constructor installs a default and the
		/// PasswordPolicy setter can replace it.
		/// </summary>
		private IPasswordStrength m_PasswordPolicy;
		

		//================================================================================
		//== Constructor

		public AdminServices(OraclePersistence oraclePersistence)
		{
			// Supplied by the caller and shared by every method; methods open and close its
			// connection themselves.
			m_OraclePersistence = oraclePersistence;

			// Default policy built from fixed arguments, with ValidPunctuationLetters then
			// overridden on the same instance, so a policy assigned later through the setter
			// replaces both.
			PasswordPolicy = new PasswordStrength(8, 25, 2, 2, 0);
			PasswordPolicy.ValidPunctuationLetters = "";
		}

		//================================================================================
		//== Public Properties

		public IPasswordStrength PasswordPolicy
		{
			get { return m_PasswordPolicy; }
			set { m_PasswordPolicy = value; }
		}

		//================================================================================
		//== Public Methods

		public AeeBusRole GetBusRole(OID BusRoleId)
		{
			// A null id yields null without touching the connection. The OBID is bound as raw
			// bytes, the form every OID key in this class uses.
			if (BusRoleId == null) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				// Only the first matching row is returned; any further rows are ignored.
				EntityList List = m_OraclePersistence.Search("AeeBusRole.OBID = :OBID", "",
					typeof(AeeBusRole), new string[] { "OBID" }, new object[] { BusRoleId.OBID.ToByteArray() }, 0);
				if (List != null && List.Count > 0)
					return List[0] as AeeBusRole;
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Same as the overload above, but the association names make related entities such as
		/// "Company" come back loaded, which GetCompanyOptionsForBusRole and
		/// GetCompanySystemLicenseForBusRole need to read br.Company.
		/// </summary>
		public AeeBusRole GetBusRole(OID BusRoleId, string[] Associations)
		{
			if (BusRoleId == null) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				EntityList List = m_OraclePersistence.Search("AeeBusRole.OBID = :OBID", "",
					typeof(AeeBusRole), Associations, new string[] { "OBID" }, new object[] { BusRoleId.OBID.ToByteArray() }, 0);
				if (List != null && List.Count > 0)
					return List[0] as AeeBusRole;
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Reads through LoadEntity instead of Search; UpdateUser uses this form before editing the
		/// role and its permissions.
		/// </summary>
		public AeeBusRole LoadBusRole(OID BusRoleId)
		{
			if (BusRoleId == null) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				EntityList List = m_OraclePersistence.LoadEntity(
					"OBID = :OBID", "", typeof(AeeBusRole),
					new string[] { "OBID" }, new object[] { BusRoleId.OBID.ToByteArray() });
				if (List != null && List.Count > 0)
					return List[0] as AeeBusRole;
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Lists user-type roles of one company that hold the permission bound under the
		/// SystemAccess key. The status set always contains 0 and 3; ShowDeleted adds 2 and
		/// ShowSuspended adds 1, so both true gives "(0,3,2,1)" and both false gives "(0,3)".
		/// </summary>
		public EntityList GetUserList(OID CompanyId, bool ShowDeleted, bool ShowSuspended, bool ExcludeUser, OID UserId, SystemEnum ThisSystem)
		{
			// Unlike the lookups above, a missing company is an error here rather than a null
			// result.
			if (CompanyId == null) throw new Exception("No company id specified for user list");
			m_OraclePersistence.OpenConnection();
			try
			{
				string[] Keys = { "Company_FK", "SystemAccess" };
				object[] Values = { CompanyId.OBID.ToByteArray(), 11 };
				string sStatus = "0,3";
				if (ShowDeleted) sStatus += ",2";
				if (ShowSuspended) sStatus += ",1";
				sStatus = "(" + sStatus + ")";
				string SearchString = " AeeBusRoleType_FK = 0 and AeeBusRoleStatus_FK in " + sStatus;
				SearchString += " and Company_FK = :Company_FK ";
				SearchString += " and OBID in (select AeeBusRole_FK from AeeBusRolePermission where PermissionType_FK = :SystemAccess) ";
				// The OBID key is added only with ExcludeUser and a non-null UserId, and both
				// arrays are rebuilt so keys and values stay in matching order; ExcludeUser with a
				// null UserId leaves the query unchanged.
				if (ExcludeUser && UserId != null)
				{
					SearchString += " and OBID != :OBID ";
					Keys = new string[] { "OBID", "Company_FK", "SystemAccess" };
					Values = new object[] { UserId.OBID.ToByteArray(), CompanyId.OBID.ToByteArray(), 11 };
				}
				return m_OraclePersistence.Search(SearchString, "", typeof(AeeBusRole), null, Keys, Values, 0);
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Counts AssessmentSummary rows assigned to the role, limited to State_fk 0 rows when
		/// OnlyActive is true; the count comes from the loaded list.
		/// </summary>
		public int GetBusRoleAssessmentCount(Guid SessionId, OID BusRoleId, bool OnlyActive)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				string SearchString = " ASSIGNEDTO_FK = :ASSIGNEDTO_FK ";
				if (OnlyActive) SearchString += " and State_fk = 0 ";
				EntityList List = m_OraclePersistence.Search(SearchString, "",
					typeof(AssessmentSummary), new string[] { "ASSIGNEDTO_FK" },
					new object[] { BusRoleId.OBID.ToByteArray() }, 0);
				return List.Count;

			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Moves AssessmentSummary rows from OldUser to NewUser in one transaction; with
		/// IncludeCompleted false only STATE_FK 0 rows move. The AssignedTo association is loaded
		/// so it can be replaced on each row.
		/// </summary>
		public void ReassignAssessments(Guid SessionId, OID OldUser, OID NewUser, bool IncludeCompleted)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				string SearchString = " ASSIGNEDTO_FK = :ASSIGNEDTO_FK ";
				if (!IncludeCompleted) SearchString += " and STATE_FK = 0 ";
				EntityList List = m_OraclePersistence.Search(SearchString, "",
					typeof(AssessmentSummary), new string[] { "AssignedTo" },
					new string[] { "ASSIGNEDTO_FK" }, new object[] { OldUser.OBID.ToByteArray() }, 0);
				// With no matching rows nothing is saved and no audit entry is written, but Commit
				// is still called.
				if (List.Count > 0)
				{
					AeeBusRole New = GetBusRole(NewUser);
					AeeBusRole Old = GetBusRole(OldUser);
					foreach (AssessmentSummary Assessment in List)
					{
						// Replace swaps the linked role in the association list, and SaveEntity
						// then stores the new assignee for that row.
						Assessment.Associated["AssignedTo"].AsList.Replace(New);
						m_OraclePersistence.SaveEntity(Assessment);
					}
					AeeBusRole Effector = GetBusRoleForSession(SessionId); //Person carrying out activity.
					// One audit entry covers the whole batch, with OldUser as the affected role.
					WriteAuditLog(Effector, Old, "Reassigned jobs for " + Old.Firstname
						+ " " + Old.Lastname + " to " + New.Firstname + " " + New.Lastname);
				}
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				// Abort runs only while a transaction is still open; the original exception is
				// then rethrown unchanged.
				if (m_OraclePersistence.IsInTransaction())
				{
					m_OraclePersistence.Abort();
				}
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Marks the role Deleted rather than removing its row, stops its sessions and logs the
		/// change, all inside one transaction.
		/// </summary>
		public void DeleteUser(Guid SessionId, OID BusRoleId)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				AeeBusRole BusRole = GetBusRole(BusRoleId);
				BusRole.AeeBusRoleStatus = AeeBusRoleStatusEnum.Deleted;
				m_OraclePersistence.SaveEntity(BusRole);
				// KillMe is false, so if the session's own user is the one being deleted
				// KillUserSession returns early and keeps that user's sessions; otherwise every
				// session of the role is removed, whatever its system, since AllSystems is true.
				KillUserSession(SessionId, BusRole.OID, false, true, SystemEnum.ZendarexCapture);
				AeeBusRole Effector = GetBusRoleForSession(SessionId);	//Person carrying out activity.
				WriteAuditLog(Effector, BusRole, "Deleted user " + BusRole.Firstname + " " + BusRole.Lastname);
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Sets status Inactive; existing sessions stay, but IsSessionValid reports false for them
		/// because it accepts only Active roles, and ValidateUser answers AccountSuspended.
		/// </summary>
		public void SuspendUser(Guid SessionId, OID BusRoleId)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				AeeBusRole BusRole = GetBusRole(BusRoleId);
				BusRole.AeeBusRoleStatus = AeeBusRoleStatusEnum.Inactive;
				m_OraclePersistence.SaveEntity(BusRole);
				AeeBusRole Effector = GetBusRoleForSession(SessionId);	//Person carrying out activity.
				WriteAuditLog(Effector, BusRole, "Suspended user " + BusRole.Firstname + " " + BusRole.Lastname);
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Setting Active also clears a Locked status set by ValidateCurrentPassword, but
		/// IncorrectLoginCount is left as it is; with a limit of 3 and a count already at 3, one
		/// more wrong password makes it 4 and locks the account again.
		/// </summary>
		public void ReactivateUser(Guid SessionId, OID BusRoleId)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				AeeBusRole BusRole = GetBusRole(BusRoleId);
				BusRole.AeeBusRoleStatus = AeeBusRoleStatusEnum.Active;
				m_OraclePersistence.SaveEntity(BusRole);
				AeeBusRole Effector = GetBusRoleForSession(SessionId);	//Person carrying out activity.
				WriteAuditLog(Effector, BusRole, "Reactivated user " + BusRole.Firstname + " " + BusRole.Lastname);
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Issues a new random password, stores it encrypted and returns the plain text to the
		/// caller; a role with no email address is refused before anything changes.
		/// </summary>
		public string ResetPassword(Guid SessionId, OID BusRoleId, string emailTemplateName)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				AeeBusRole BusRole = GetBusRole(BusRoleId);
				if (BusRole.Email == null || BusRole.Email == string.Empty)
				{
					throw new AdminServiceException(null, AdminServiceExceptionType.NoEmailAddressFound, "No email address found for user");
				}
				string OldPassword = BusRole.Password;
				string OutPassword = EncryptIt.GenerateNewPassword(new Random());
				// Expiry set to yesterday means the next login with this password matches and then
				// gets PasswordExpired from ValidateCurrentPassword, forcing a change. Active
				// status and a zero failure count also clear any lock.
				BusRole.AeeBusRoleStatus = AeeBusRoleStatusEnum.Active;
				BusRole.PasswordExpiry = DateTime.Today.AddDays(-1);
				BusRole.IncorrectLoginCount = 0;
				BusRole.Password = EncryptIt.Encrypt(OutPassword);
				m_OraclePersistence.SaveEntity(BusRole);
				// The previous encrypted password goes into history, so PasswordUnused will refuse
				// it later.
				AeePasswordHistory PasswordHistory = new AeePasswordHistory();
				PasswordHistory.Associated["AeeBusRole"].AsList.Add(BusRole);
				PasswordHistory.Password = OldPassword;
				m_OraclePersistence.SaveEntity(PasswordHistory);
				// Without a session (Guid.Empty) the user is recorded as both effector and
				// affected.
				if (SessionId != Guid.Empty)
				{
					AeeBusRole Effector = GetBusRoleForSession(SessionId);	//Person carrying out activity.
					WriteAuditLog(Effector, BusRole, "Reset Password for " + BusRole.Firstname + " " + BusRole.Lastname);
				}
				else
				{
					WriteAuditLog(BusRole, BusRole, "Reset Password for " + BusRole.Firstname + " " + BusRole.Lastname);
				}
				m_OraclePersistence.Commit();
				//Send email.
				try
				{
					// The email step runs after Commit has been called; any failure in the stored
					// procedure call is wrapped as UnableToFindEmailTemplate and then passes
					// through the outer catch.
					if (BusRole.Email != null && BusRole.Email != "")
						m_OraclePersistence.ExecuteNonQuery("AE_USERSERVICES",
							"EmailPasswordToUserTemplate",
							new string[] { "inUserId", "inPassword", "inTemplate" },
							new object[] { BusRole.OID.ToHexString(), OutPassword, emailTemplateName });
				}
				catch (Exception ex)
				{
					throw new AdminServiceException(ex, AdminServiceExceptionType.UnableToFindEmailTemplate,
						"Email Failed TemplateName {0}", emailTemplateName);
				}
				return OutPassword;
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Same generator as ResetPassword, but nothing is stored.
		/// </summary>
		public string GetNewPassword()
		{
			return EncryptIt.GenerateNewPassword(new Random());
		}

		/// <summary>
		/// A session is valid only if its row exists and its role's status is Active; Inactive,
		/// Deleted and Locked roles all give false.
		/// </summary>
		public bool IsSessionValid(Guid SessionId)
		{
			AeeBusRole BusRole = GetBusRoleForSession(SessionId);
			if (BusRole == null) return false;
			if (BusRole.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active) return false;
			return true;
		}

		/// <summary>
		/// Accepts a session id as text. A value without hyphens is parsed and re-formatted first,
		/// so 32 hex digits become the 8-4-4-4-12 layout. Any text Guid cannot parse returns false
		/// instead of throwing.
		/// </summary>
		public bool IsSessionValid(string SessionId)
		{
			if (SessionId == null || SessionId == "") return false;
			string id = SessionId;
			Guid gid;

			try
			{
				if (id.IndexOf("-") == -1)
				{
					Guid trial = new Guid(id);
					id = trial.ToString();
				}

				gid = new Guid(id);
			}
			catch
			{
				return false;
			}
			return this.IsSessionValid(gid);
		}

		/// <summary>
		/// Finds the AeeActiveSession whose OBID equals the session Guid, then reloads its role
		/// through GetBusRole so the caller gets the role record itself. Guid.Empty and unknown
		/// sessions return null.
		/// </summary>
		public AeeBusRole GetBusRoleForSession(Guid SessionId)
		{
			if (SessionId == Guid.Empty) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				EntityList List = m_OraclePersistence.Search("AeeActiveSession.OBID = :OBID", "",
					typeof(AeeActiveSession), new string[] { "AeeBusRole" }, new string[] { "OBID" },
					new object[] { SessionId.ToByteArray() }, 0);
				if (List.Count > 0)
				{
					AeeActiveSession ActiveSession = (AeeActiveSession)List[0];
					return GetBusRole(ActiveSession.AeeBusRole.OID);
				}
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// As above, but the reloaded role carries the named associations.
		/// </summary>
		public AeeBusRole GetBusRoleForSession(Guid SessionId, string[] Associations)
		{
			if (SessionId == Guid.Empty) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				EntityList List = m_OraclePersistence.Search("AeeActiveSession.OBID = :OBID", "",
					typeof(AeeActiveSession), new string[] { "AeeBusRole" }, new string[] { "OBID" },
					new object[] { SessionId.ToByteArray() }, 0);
				if (List.Count > 0)
				{
					AeeActiveSession ActiveSession = (AeeActiveSession)List[0];
					return GetBusRole(ActiveSession.AeeBusRole.OID, Associations);
				}
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Loads the session's role with its Company association and returns that company, typed as
		/// AeeBusRole; null for an empty or unknown session.
		/// </summary>
		public AeeBusRole GetCompanyForSession(Guid SessionId)
		{
			if (SessionId == Guid.Empty) return null;
			AeeBusRole br = this.GetBusRoleForSession(SessionId, new string[] { "Company" });
			if (br == null) return null;
			return br.Company;
		}

		/// <summary>
		/// Two steps: load the role with its company, then search AeeCompanyOptions by that
		/// company's key, returning the first row or null.
		/// </summary>
		public AeeCompanyOptions GetCompanyOptionsForBusRole(OID UserId)
		{
			if (UserId == null) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				AeeBusRole br = GetBusRole(UserId, new string[] { "Company" });
				EntityList List = m_OraclePersistence.Search("Company_FK = :Company_FK", "",
					typeof(AeeCompanyOptions), new string[] { "Company_FK" },
					new object[] { br.Company.OID.OBID.ToByteArray() }, 0);
				if (List.Count > 0)
				{
					return (AeeCompanyOptions)List[0];
				}
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Returns number of licenses allowed.
		/// </summary>
		public int GetSystemLicenseNumber(OID CompanyId, SystemEnum ThisSystem)
		{
			// The license's NumberOfLicenses is passed through; no license record gives 0.
			SystemLicense License = GetCompanySystemLicenseForBusRole(CompanyId, ThisSystem);
			if (License != null) return License.NumberOfLicenses;
			return 0;
		}

		/// <summary>
		/// Returns number of users who currently have licenses.
		/// </summary>
		public int GetSystemActiveUsers(OID CompanyId, SystemEnum ThisSystem)
		{
			// Deleted roles are excluded and suspended ones included, so roles with status 0, 3 or
			// 1 are counted.
			EntityList Users = GetUserList(CompanyId, false, true, false, null, ThisSystem);
			return Users.Count;
		}

		/// <summary>
		/// Resolves the role's company and returns the SystemLicense for that company and system,
		/// first row or null; FindBusRole and ValidateUser treat null as no access.
		/// </summary>
		public SystemLicense GetCompanySystemLicenseForBusRole(OID UserId, SystemEnum ThisSystem)
		{
			if (UserId == null) return null;
			m_OraclePersistence.OpenConnection();
			try
			{
				AeeBusRole br = GetBusRole(UserId, new string[] { "Company" });
				EntityList List = m_OraclePersistence.Search("Company_FK = :Company_FK and System_FK = :System_FK", "",
					typeof(SystemLicense), new string[] { "Company_FK", "System_FK" },
					new object[] { br.Company.OID.OBID.ToByteArray(), (int)ThisSystem }, 0);
				if (List.Count > 0)
				{
					SystemLicense License = (SystemLicense)List[0];
					return License;
				}
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Can only be called from an existing transaction.
		/// </summary>
		private void WriteAuditLog(AeeBusRole Effector, AeeBusRole Affected, string Description)
		{
			//Create audit log
			AeeBusRoleAudit AuditLog = new AeeBusRoleAudit();
			// Associations are added only for non-null roles, so a missing effector leaves the
			// entry without one; the entry date is UTC.
			if (Affected != null) AuditLog.Associated["Affected"].AsList.Add(Affected);
			if (Effector != null) AuditLog.Associated["Effector"].AsList.Add(Effector);
			AuditLog.EntryDate = DateTime.UtcNow;
			AuditLog.Description = Description;
			m_OraclePersistence.SaveEntity(AuditLog);
		}

		/// <summary>
		/// Note DOES NOT compare passwords.
		/// Note DOES NOT KILL user.
		/// </summary>
		public AeeBusRole FindBusRole(string CompanyCode, string UserName,
			SystemEnum ThisSystem, PermissionTypeEnum SystemAccess)
		{
			// Applies the same gate as ValidateUser but reduces every failure to null: unknown
			// company code, unknown user, inactive company, no license, Inactive or Deleted
			// status, or no permission equal to SystemAccess.
			AeeBusRole br = null;
			m_OraclePersistence.OpenConnection();
			try
			{
				AeeCompanyOptions FoundOptions = null;
				EntityList CompanyList = m_OraclePersistence.Search("COMPANYCODE = :CompanyCode", "",
					typeof(AeeCompanyOptions), new string[] { "Company" },
					new string[] { "CompanyCode" }, new object[] { CompanyCode }, 0);
				if (CompanyList.Count > 0) FoundOptions = (AeeCompanyOptions)CompanyList[0];
				else br = null;
				if (CompanyList.Count > 0)
				{
					//Company exists, get busrole
					CompanyList = m_OraclePersistence.Search("AeeBusRole.LOGIN_NAME = :UserName and AeeBusRole.Company_FK = :Company_FK", "",
						typeof(AeeBusRole), new string[] { "Company" }, new string[] { "UserName", "Company_FK" },
						new object[] { UserName, FoundOptions.Company.OID.OBID.ToByteArray() }, 0);
					if (CompanyList.Count > 0) br = (AeeBusRole)CompanyList[0];
					else br = null;
				}
				// Checks that the role found belongs to the company whose code was given, matching
				// the Company_FK already bound in the query.
				if (CompanyList.Count > 0 && br.Company.OID.OBID != FoundOptions.Company.OID.OBID) br = null;
				if (br == null || br.Company.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active) br = null;
				if (br != null)
				{
					SystemLicense License = GetCompanySystemLicenseForBusRole(br.OID, ThisSystem);
					if (License == null) br = null;
					if (br != null)
					{
						// Only Inactive and Deleted are rejected here; other status values go on
						// to the permission check.
						switch (br.AeeBusRoleStatus)
						{
							case AeeBusRoleStatusEnum.Inactive:
							case AeeBusRoleStatusEnum.Deleted:
								br = null;
								break;
						}
					}
					if (br != null)
					{
						// CompanyList is reused to hold the role's permissions; access needs one
						// whose PermissionType equals SystemAccess.
						CompanyList = LoadBusRolePermissions(br.OID);
						bool AccessGranted = false;
						foreach (AeeBusRolePermission Permission in CompanyList)
						{
							if (Permission.PermissionType == SystemAccess)
							{
								AccessGranted = true;
								break;
							}
						}
						if (!AccessGranted) br = null;
					}
				}
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
			return br;
		}

		public LoginResultStruct Login(string CompanyCode, string UserName, string Password, SystemEnum ThisSystem, PermissionTypeEnum SystemAccess, bool CheckPassword)
		{
			// Overload with no pre-login check.
			return Login(CompanyCode, UserName, Password, ThisSystem, SystemAccess, CheckPassword, null);
		}

		public LoginResultStruct Login(string CompanyCode, string UserName, string Password,
					SystemEnum ThisSystem, PermissionTypeEnum SystemAccess, bool CheckPassword, PreUserLoginCheck preUserLoginCheckDel)
		{
			LoginResultStruct lr = new LoginResultStruct();
			lr.ExpiryDays = 0;
			lr.ExpiresToday = false;
			lr.LoginResult = LoginResultEnum.LoginOK;
			lr.SessionId = Guid.Empty;
			try
			{
				AeeBusRole br;
				// ValidateUser opens the connection without closing it; the finally below closes
				// it.
				lr = ValidateUser(CompanyCode, UserName, out br, ThisSystem,
					preUserLoginCheckDel, CheckPassword, Password, SystemAccess);
				if (lr.LoginResult == LoginResultEnum.LoginOK)
				{
					//Kill user sessions
					KillUserSession(Guid.Empty, br.OID, false, false, ThisSystem);
					AeeActiveSession ActiveSession = new AeeActiveSession();
					ActiveSession.Associated["AeeBusRole"].AsList.Add(br);
					ActiveSession.Associated["Company"].AsList.Add(br.Company);
					ActiveSession.DateCreated = DateTime.UtcNow;
					ActiveSession.System = ThisSystem;
					m_OraclePersistence.SaveEntity(ActiveSession);
					// A successful login clears the failure count that ValidateCurrentPassword
					// raises on wrong passwords.
					br.IncorrectLoginCount = 0;
					m_OraclePersistence.SaveEntity(br);
					// The new session's OBID is the id handed back; GetBusRoleForSession and
					// IsSessionValid look sessions up by it.
					lr.SessionId = ActiveSession.OID.OBID;
				}

			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
			return lr;
		}

		/// <summary>
		/// Public form: always checks the password, has no pre-login check, and closes the
		/// connection the private overload leaves open.
		/// </summary>
		public LoginResultStruct ValidateUser(string CompanyCode, string UserName, out AeeBusRole br,
					SystemEnum ThisSystem, string Password, PermissionTypeEnum SystemAccess)
		{
			try
			{
				return ValidateUser(CompanyCode, UserName, out br, ThisSystem, null, true, Password, SystemAccess);
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Runs the checks in a fixed order and stops at the first failure: company code, user
		/// name, company status, system license, optional caller check, account status,
		/// SystemAccess permission, then password. So a wrong password on a suspended account
		/// reports AccountSuspended, not LoginFailed, and does not raise the failure count.
		/// </summary>
		private LoginResultStruct ValidateUser(string CompanyCode, string UserName, out AeeBusRole br,
				SystemEnum ThisSystem, PreUserLoginCheck preUserLoginCheckDel, bool CheckPassword,
				string Password, PermissionTypeEnum SystemAccess)
		{
			LoginResultStruct lr = new LoginResultStruct();

			br = null;

			// Opened here and not closed; both callers close it in their finally blocks.
			m_OraclePersistence.OpenConnection();

			AeeCompanyOptions coOpt = GetCompanyOptions(CompanyCode);
			if (coOpt == null)
			{
				lr.LoginResult = LoginResultEnum.LoginUnknown;
				return lr;
			}

			br = GetUserBusRole(coOpt, UserName, br);
			if (br == null)
			{
				lr.LoginResult = LoginResultEnum.LoginUnknown;
				return lr;
			}

			// Limits come from company options, with defaults of 3 attempts and 5 warning days
			// when an option is not positive.
			int iInvalidLogins = GetMaxInvalidLogins(coOpt);
			int passwordExpiryWarningPeriod = GetPasswordWarningPeriodExpiry(coOpt);

			if (br.Company.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active)
			{
				lr.LoginResult = LoginResultEnum.LoginCompanyNoAccess;
				return lr;
			}

			SystemLicense License = GetCompanySystemLicenseForBusRole(br.OID, ThisSystem);
			if (License == null)
			{
				lr.LoginResult = LoginResultEnum.LoginCompanyNoAccess;
				return lr;
			}

			if (preUserLoginCheckDel != null)
			{
				// The caller's check sees the loaded role and can veto with any result other than
				// LoginOK, which is returned unchanged.
				lr.LoginResult = preUserLoginCheckDel(br);
				if (lr.LoginResult != LoginResultEnum.LoginOK)
				{
					return lr;
				}
			}
			switch (br.AeeBusRoleStatus)
			{
				case AeeBusRoleStatusEnum.Deleted:
					lr.LoginResult = LoginResultEnum.AccountDeleted;
					return lr;
				case AeeBusRoleStatusEnum.Inactive:
					lr.LoginResult = LoginResultEnum.AccountSuspended;
					return lr;
				case AeeBusRoleStatusEnum.Locked:
					lr.LoginResult = LoginResultEnum.AccountLocked;
					return lr;
			}

			EntityList List = LoadBusRolePermissions(br.OID);
			bool AccessGranted = false;
			foreach (AeeBusRolePermission Permission in List)
			{
				if (Permission.PermissionType == SystemAccess)
				{
					AccessGranted = true;
					break;
				}
			}
			if (!AccessGranted)
			{
				lr.LoginResult = LoginResultEnum.LoginUserNoAccess;
				return lr;
			}
			// With CheckPassword false, a user who passes the other checks gets LoginOK without
			// any password comparison.
			if (CheckPassword)
			{
				if (ValidateCurrentPassword(br, Password, iInvalidLogins, passwordExpiryWarningPeriod, ref lr) != LoginResultEnum.LoginOK)
					return lr;
			}
			return lr;
		}

		private int GetPasswordWarningPeriodExpiry(AeeCompanyOptions coOpt)
		{
			int passwordExpiryWarningPeriod = 5;
			if (coOpt.PasswordExpiryNotification > 0) passwordExpiryWarningPeriod = coOpt.PasswordExpiryNotification;
			return passwordExpiryWarningPeriod;
		}

		private int GetMaxInvalidLogins(AeeCompanyOptions coOpt)
		{
			int iInvalidLogins = 3;
			if (coOpt.MaxLoginRetryAttempts > 0) iInvalidLogins = coOpt.MaxLoginRetryAttempts;
			return iInvalidLogins;
		}

		/// <summary>
		/// Checks only the password for a company code and user name; company status, license,
		/// account status and permissions are not consulted. A wrong password still raises the
		/// failure count and can lock the account.
		/// </summary>
		public LoginResultEnum ValidateExistingPassword(string CompanyCode, string UserName, string Password)
		{
			AeeBusRole br = null;
			try
			{
				m_OraclePersistence.OpenConnection();

				AeeCompanyOptions coOpt = GetCompanyOptions(CompanyCode);
				if (coOpt == null)
				{
					return LoginResultEnum.LoginUnknown;
				}

				br = GetUserBusRole(coOpt, UserName, br);
				if (br == null)
				{
					return LoginResultEnum.LoginUnknown;
				}

				int iInvalidLogins = GetMaxInvalidLogins(coOpt);
				int passwordExpiryWarningPeriod = GetPasswordWarningPeriodExpiry(coOpt);
				
				LoginResultStruct lr = new LoginResultStruct();
				return ValidateCurrentPassword(br,Password, iInvalidLogins, passwordExpiryWarningPeriod, ref lr);
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Compares encrypted forms, so a match depends on Encrypt giving the same output for the
		/// same input; lr is updated alongside the returned value.
		/// </summary>
		private LoginResultEnum ValidateCurrentPassword(AeeBusRole br, string Password,
			int iInvalidLogins, int passwordExpiryWarningPeriod, ref LoginResultStruct lr)
		{
			//Validate password.
			if (br.Password != EncryptIt.Encrypt(Password))
			{
				//Does not match
				br.IncorrectLoginCount = br.IncorrectLoginCount + 1;
				// Example: limit 3 and a count of 2 before this attempt; the count becomes 3, 3 >=
				// 3, so the role is Locked and AccountLocked returned. The count and status are
				// saved either way.
				if (br.IncorrectLoginCount >= iInvalidLogins)
					br.AeeBusRoleStatus = AeeBusRoleStatusEnum.Locked;
				m_OraclePersistence.SaveEntity(br);
				if (br.AeeBusRoleStatus == AeeBusRoleStatusEnum.Locked)
				{
					lr.LoginResult = LoginResultEnum.AccountLocked;
					return LoginResultEnum.AccountLocked;
				}
				lr.LoginResult = LoginResultEnum.LoginFailed;
				return LoginResultEnum.LoginFailed;
			}
			else
			{
				// A matching password whose expiry falls before today still gives PasswordExpired.
				if (br.PasswordExpiry < DateTime.Today)
				{
					lr.LoginResult = LoginResultEnum.PasswordExpired;
					return LoginResultEnum.PasswordExpired;
				}
				if (br.PasswordExpiry.Date == DateTime.Today)
					lr.ExpiresToday = true;
				// Days truncates: expiry 3 days ahead with a 5-day warning period sets ExpiryDays
				// to 3, while 10 days ahead leaves it 0. An expiry later today counts as 0 days
				// and also sets ExpiresToday.
				TimeSpan tsDaysLeft = br.PasswordExpiry - DateTime.Today;
				int iDaysLeft = tsDaysLeft.Days;
				if (iDaysLeft < passwordExpiryWarningPeriod)
					lr.ExpiryDays = iDaysLeft;
				lr.LoginResult = LoginResultEnum.LoginOK;
				return LoginResultEnum.LoginOK;
			}
		}

		/// <summary>
		/// Returns the br argument unchanged when nothing matches; both callers pass null, so no
		/// match means null.
		/// </summary>
		private AeeBusRole GetUserBusRole(AeeCompanyOptions coOpt, string UserName, AeeBusRole br)
		{
			EntityList List = m_OraclePersistence.Search("AeeBusRole.LOGIN_NAME = :UserName AND AeeBusRole.COMPANY_FK=:CompanyFK", "",
				typeof(AeeBusRole), new string[] { "Company" }, new string[] { "UserName", "CompanyFK" },
				new object[] { UserName, coOpt.Company.OID.OBID.ToByteArray() }, 0);
			if (List.Count != 0)
			{
				br = (AeeBusRole)List[0];
			}
			return br;
		}

		/// <summary>
		/// First AeeCompanyOptions row with the given code, with its Company loaded, or null.
		/// </summary>
		private AeeCompanyOptions GetCompanyOptions(string CompanyCode)
		{
			AeeCompanyOptions coOpt = null;
			EntityList List = m_OraclePersistence.Search("COMPANYCODE = :CompanyCode", "",
				typeof(AeeCompanyOptions), new string[] { "Company" },
				new string[] { "CompanyCode" }, new object[] { CompanyCode }, 0);
			if (List.Count != 0)
			{
				coOpt = (AeeCompanyOptions)List[0];
			}
			return coOpt;
		}

		/// <summary>
		/// SessionId empty, removes all sessions for UserId. 
		/// </summary>
		public void KillUserSession(Guid SessionId, OID UserId, bool KillMe, bool AllSystems, SystemEnum ThisSystem)
		{
			// Removes sessions of UserId, writing an audit entry per session whenever the caller's
			// SessionId resolves to a role; an empty SessionId gives no current user and so no
			// entries.
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				AeeBusRole CurrentUser = GetBusRoleForSession(SessionId);
				// Unless KillMe is set, a caller targeting their own role stops here after Commit
				// and no session is touched. Roles are compared by the string form of their OBID.
				if (!KillMe)
				{
					if (CurrentUser != null)
						if (CurrentUser.OID.OBID.ToString() == UserId.OBID.ToString()) { m_OraclePersistence.Commit(); return; }
				}
				EntityList List = m_OraclePersistence.Search("AEEBUSROLE_FK = :AEEBUSROLE_FK", "",
					typeof(AeeActiveSession), new string[] { "AeeBusRole" },
					new string[] { "AEEBUSROLE_FK" }, new object[] { UserId.OBID.ToByteArray() }, 0);
				if (List.Count > 0)
				{
					// Walks the list from the end while deleting entries.
					for (int i = List.Count - 1; i >= 0; i--)
					{
						AeeActiveSession Session = List[i] as AeeActiveSession;
						if (!AllSystems)
						{
							// With AllSystems false, sessions with no stored System value and
							// sessions of other systems are skipped.
							if (Session.Attributes["System"].Value == null) continue;
							if (Session.System != ThisSystem) continue;
						}
						if (CurrentUser != null)
							WriteAuditLog(CurrentUser, Session.AeeBusRole, "Stopped session for user " + 
								Session.AeeBusRole.Firstname + " " + Session.AeeBusRole.Lastname);
						Session.Delete();
						m_OraclePersistence.SaveEntity(Session);
					}
				}
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Builds the role in memory from brStruct, then reads the caller's role by session to take
		/// its Company, so the new user belongs to the company of whoever holds SessionId. Role,
		/// permissions and company link are saved together by SaveEntityGroup.
		/// </summary>
		public AeeBusRole CreateUser(Guid SessionId, BusRoleStruct brStruct)
		{
			AeeBusRole br = new AeeBusRole();
			br.Firstname = brStruct.FirstName;
			br.Lastname = brStruct.LastName;
			br.Email = brStruct.Email;
			br.Description = brStruct.FirstName + " " + brStruct.LastName;
			br.IsCoAdministrator = brStruct.UserAdmin;
			br.AeeBusRoleStatus = brStruct.brStatus;
			br.AeeBusRoleType = brStruct.brType;
			br.Login_Name = brStruct.LoginName;
			br.Password = EncryptIt.Encrypt(brStruct.Password);
			// Expiry yesterday means the first login with the given password gets PasswordExpired,
			// so the user must choose a new one.
			br.PasswordExpiry = DateTime.Today.AddDays(-1);
			br.IncorrectLoginCount = 0;
			// An empty Permissions array creates a role with no permissions, which FindBusRole and
			// ValidateUser then refuse for any SystemAccess.
			for (int i = 0; i < brStruct.Permissions.Length; i++)
			{
				AeeBusRolePermission brp = new AeeBusRolePermission();
				brp.PermissionType = brStruct.Permissions[i];
				br.Associated["AeeBusRolePermission"].AsList.Add(brp);

			}
            AeeBusRole Effector = this.GetBusRoleForSession(SessionId, new string[] { "Company" });

			// An empty or unknown SessionId leaves Effector null, and this line throws before any
			// connection is opened.
			br.Associated["Company"].AsList.Add(Effector.Company);
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				//Save Entity
				m_OraclePersistence.SaveEntityGroup(br);
				//Write audit log - Created user
				WriteAuditLog(Effector, br, "Created user " + br.Firstname + " " + br.Lastname);
				//Write audit log - Only valid now that ID has been created
				WriteAuditLog(Effector, br, "Created user " + br.Firstname + " " + br.Lastname);
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
			return br;
		}

		/// <summary>
		/// Linear scan returning true at the first match; an empty list gives false.
		/// </summary>
		public bool PermissionInAeeBusRolePermissionList(EntityList PList, PermissionTypeEnum Permission)
		{
			foreach (AeeBusRolePermission Perm in PList)
			{
				if (Perm.PermissionType == Permission) return true;
			}
			return false;
		}

		/// <summary>
		/// Same scan over PermissionType entities, as returned by LoadBusRoleTypePermissions.
		/// </summary>
		public bool PermissionInPermissionTypeList(EntityList PList, PermissionTypeEnum Permission)
		{
			foreach (PermissionType Perm in PList)
			{
				if (Perm.Permission == Permission) return true;
			}
			return false;
		}


		/// <summary>
		/// Same scan over a plain enum array.
		/// </summary>
		public bool PermissionInPermissionList(PermissionTypeEnum[] PList, PermissionTypeEnum Permission)
		{
			foreach (PermissionTypeEnum Perm in PList)
			{
				if (Permission == Perm) return true;
			}
			return false;
		}

		/// <summary>
		/// Changes names, email and the admin flag; status, type, login name and password stay as
		/// loaded.
		/// </summary>
		public AeeBusRole UpdateUser(Guid SessionId, BusRoleStruct brStruct, SystemEnum ThisSystem)
		{
			AeeBusRole br = LoadBusRole(brStruct.UserOID);
			br.Firstname = brStruct.FirstName;
			br.Lastname = brStruct.LastName;
			br.Email = brStruct.Email;
			br.Description = brStruct.FirstName + " " + brStruct.LastName;
			br.IsCoAdministrator = brStruct.UserAdmin;

			//Find all permission types for this roletype
			EntityList List = LoadBusRoleTypePermissions(AeeBusRoleTypeEnum.User, ThisSystem);
			// Example: ThisSystem defines A and B, the role holds A, B and C, and brStruct lists
			// B. A is deleted, B is kept, and C is kept because it is outside this system's set.
			foreach (AeeBusRolePermission brp in br.AeeBusRolePermission)
			{
				//Remove permissions belonging to this type which haven't been supplied in brstruct
				if (PermissionInPermissionTypeList(List, brp.PermissionType)
					&& !PermissionInPermissionList(brStruct.Permissions, brp.PermissionType)) brp.Delete();
			}
			//Add any permissions not currently assigned to user
			for (int i = 0; i < brStruct.Permissions.Length; i++)
			{
				// Adds each supplied permission the role does not already hold.
				if (!PermissionInAeeBusRolePermissionList(br.AeeBusRolePermission, brStruct.Permissions[i]))
				{
					AeeBusRolePermission brp = new AeeBusRolePermission();
					brp.PermissionType = brStruct.Permissions[i];
					br.Associated["AeeBusRolePermission"].AsList.Add(brp);
				}
			}
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				m_OraclePersistence.SaveEntityGroup(br);
				AeeBusRole Effector = GetBusRoleForSession(SessionId);	//Person carrying out activity.
				WriteAuditLog(Effector, br, "Updated user " + br.Firstname + " " + br.Lastname);
				m_OraclePersistence.Commit();
			}
			catch (Exception)
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
			return br;
		}

		/// <summary>
		/// Builds the audit query from whichever filters are non-empty; Keys and Values grow
		/// together so each :name lines up with its value. With no filters the search string is
		/// empty and the key and value arrays stay null.
		/// </summary>
		public EntityList GetAuditLog(string sEffector, string sAffected, string sFromDate, string sToDate)
		{
			ArrayList Keys = new ArrayList();
			ArrayList Values = new ArrayList();
			string[] skeys = null;
			object[] svalues = null;
			StringBuilder sbSearch = new StringBuilder();
			if (sEffector != null && sEffector != "")
			{
				sbSearch.Append(" Effector_FK = :Effector ");
				Keys.Add("Effector");
				OID OEffector = new OID(sEffector);
				Values.Add(OEffector.OBID.ToByteArray());
			}
			if (sAffected != null && sAffected != "")
			{
				if (Keys.Count > 0) sbSearch.Append(" and ");
				sbSearch.Append(" Affected_FK = :Affected ");
				Keys.Add("Affected");
				OID OAffected = new OID(sAffected);
				Values.Add(OAffected.OBID.ToByteArray());
			}
			if (sFromDate != null && sFromDate != "")
			{
				if (Keys.Count > 0) sbSearch.Append(" and ");
				sbSearch.Append(" EntryDate >= :FromDate ");
				Keys.Add("FromDate");
				// Parsed by Convert.ToDateTime under the current culture; text it cannot parse
				// throws FormatException.
				DateTime dFrom = Convert.ToDateTime(sFromDate);
				Values.Add(dFrom.Date);
			}
			if (sToDate != null && sToDate != "")
			{
				if (Keys.Count > 0) sbSearch.Append(" and ");
				sbSearch.Append(" EntryDate < :ToDate ");
				Keys.Add("ToDate");
				// The end date moves to midnight of the next day and is compared with a strict
				// "<", so entries from the whole end day are included, while FromDate starts at
				// midnight of its day.
				DateTime dTo = Convert.ToDateTime(sToDate).AddDays(1);
				Values.Add(dTo.Date);
			}
			if (Keys.Count > 0)
			{
				skeys = new string[Keys.Count];
				svalues = new object[Keys.Count];
				for (int i = 0; i < Keys.Count; i++)
				{
					skeys[i] = (string)Keys[i];
					svalues[i] = Values[i];
				}
			}
			// Uses its own AEPersistence, disposed by using, instead of the shared connection;
			// results come newest first with both roles loaded.
			using (AEPersistence Persistence = new AEPersistence())
			{
				Persistence.OpenConnection();
				try
				{
					return Persistence.Search(sbSearch.ToString(), "EntryDate desc",
						typeof(AeeBusRoleAudit), new string[] { "Effector", "Affected" },
						skeys, svalues, 101
						);
				}
				finally
				{
					Persistence.CloseConnection();
				}
			}
		}

		/// <summary>
		/// True when the encrypted form of NewPassword appears nowhere in the user's history. This
		/// class adds a password to history only when it is replaced, so the current one is checked
		/// separately by PasswordMatches.
		/// </summary>
		public bool PasswordUnused(OID UserId, string NewPassword)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				string EncryptedPassword = EncryptIt.Encrypt(NewPassword);
				EntityList List = m_OraclePersistence.Search("AeeBusRole_FK = :AeeBusRole_FK and Password = :Password", "",
					typeof(AeePasswordHistory), new string[] { "AeeBusRole_FK", "Password" },
					new object[] { UserId.OBID.ToByteArray(), EncryptedPassword }, 0);
				if (List.Count > 0)
					return false;
				return true;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Decrypts every history entry and compares lowercased, so "abcD1" matches a stored
		/// "ABCd1". True means the new password is too close to an old one; no match leaves ok
		/// false.
		/// </summary>
		public bool PasswordCaseInsensitiveMatch(OID userId, string newPassword)
		{
			bool ok = false;
			m_OraclePersistence.OpenConnection();
			try
			{
				EntityList List = m_OraclePersistence.Search("AeeBusRole_FK = :AeeBusRole_FK", "",
					typeof(AeePasswordHistory), new string[] { "AeeBusRole_FK" },
					new object[] { userId.OBID.ToByteArray() }, 0);
				if (List.Count > 0)
				{
					foreach (AeePasswordHistory ph in List)
					{
						string OldPass = EncryptIt.Decrypt(ph.Password);
						if (OldPass.ToLower() == newPassword.ToLower()) return true;
					}
				}
				return ok;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		public string DecryptPassword(string Password)
		{
			return EncryptIt.Decrypt(Password);
		}

		/// <summary>
		/// Decrypts the stored password and compares exactly, case included.
		/// </summary>
		public bool PasswordMatches(OID UserId, string CurrentPassword)
		{
			AeeBusRole br = GetBusRole(UserId);
			string Password = DecryptPassword(br.Password);
			if (Password != CurrentPassword) return false;
			return true;
		}

		public IPasswordValidationOutcome CheckPasswordFormat(string NewPassword)
		{
			// Delegates to whatever policy PasswordPolicy holds at the time of the call.
			return PasswordPolicy.ValidatePasswordAgainstPolicy(NewPassword);
		}

		/// <summary>
		/// Example: "abc123" and "abc1234xy" are padded with 'x' to 9 characters, "abc123xxx"
		/// against "abc1234xy"; only positions 6 and 8 differ, 2 &lt; 3, so false. Changing only
		/// letter case also gives false.
		/// </summary>
		public bool PasswordsDifferentEnough(string OldPassword, string NewPassword)
		{
			//Check it's not just case change.
			if (OldPassword.ToUpper() == NewPassword.ToUpper()) return false;
			//Check characters that are different.
			int iCount = Math.Max(OldPassword.Length, NewPassword.Length);
			string sOldPassword = OldPassword + new string('x', iCount - OldPassword.Length);
			string sNewPassword = NewPassword + new string('x', iCount - NewPassword.Length);
			int Diffs = 0;
			for (int i = 0; i < iCount; i++)
			{
				if (sOldPassword[i] != sNewPassword[i]) Diffs++;
			}
			if (Diffs < 3) return false;
			//Checks out.
			return true;
		}

		/// <summary>
		/// Stores the new password with no policy or history checks; those are the separate methods
		/// CheckPasswordFormat, PasswordUnused, PasswordCaseInsensitiveMatch and
		/// PasswordsDifferentEnough. Returns false only when the user is not found.
		/// </summary>
		public bool ChangePassword(OID UserId, string NewPassword)
		{
			AeeBusRole br = GetBusRole(UserId);
			if (br == null) return false;
			string OldPassword = br.Password;
			AeeCompanyOptions Options = GetCompanyOptionsForBusRole(UserId);
			int PwValid = 28;
			// Validity in days comes from company options, 28 when there are none or the value is
			// not positive. Expiry counts from UtcNow, so it carries a time part that
			// ValidateCurrentPassword compares with DateTime.Today.
			if (Options != null && Options.PasswordValidity > 0) PwValid = Options.PasswordValidity;
			string Password = EncryptIt.Encrypt(NewPassword);
			br.Password = Password;
			br.PasswordExpiry = DateTime.UtcNow.AddDays(PwValid);
			br.IncorrectLoginCount = 0;
			m_OraclePersistence.OpenConnection();
			try
			{
				m_OraclePersistence.Enlist();
				m_OraclePersistence.SaveEntity(br);
				//Create record of old password.
				AeePasswordHistory ph = new AeePasswordHistory();
				ph.Associated["AeeBusRole"].AsList.Add(br);
				// The old encrypted password is kept in history so PasswordUnused and
				// PasswordCaseInsensitiveMatch can refuse it later; the user is both effector and
				// affected in the audit entry.
				ph.Password = OldPassword;
				m_OraclePersistence.SaveEntity(ph);
				//Record it in audit log.
				WriteAuditLog(br, br, "Changed Password");
				m_OraclePersistence.Commit();
			}
			catch
			{
				if (m_OraclePersistence.IsInTransaction()) m_OraclePersistence.Abort();
				throw;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
			return true;
		}

		public EntityList LoadBusRoleTypePermissions(AeeBusRoleTypeEnum BusRoleType, SystemEnum ThisSystem)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				// PermissionType rows list the permissions a role type can hold on a system; both
				// enums are bound as their integer values.
				return m_OraclePersistence.Search("BusRoleType_FK = :BusRoleType and System_FK = :System", "",
					typeof(PermissionType), null, new string[] { "BusRoleType", "System" },
					new object[] { (int)BusRoleType, (int)ThisSystem }, 0);
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}
		public EntityList LoadBusRolePermissions(OID BusRoleID)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				// The role's granted permissions, as checked by FindBusRole and ValidateUser.
				return m_OraclePersistence.Search("AeeBusRole_FK = :BusRoleId", "",
					typeof(AeeBusRolePermission), null, new string[] { "BusRoleId" },
					new object[] { BusRoleID.OBID.ToByteArray() }, 0);
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Marking it obsolete with error set to true makes any code referring to this method fail
		/// to build.
		/// </summary>
		[Obsolete("DoNT USE TYIS", true)]
		public EnumDescriptor GetEnumDescriptions(Type EnumType)
		{
			return new EnumDescriptor(EnumType);
		}

		/// <summary>
		/// Reads the table named exactly like the enum type and maps each row's ID to its
		/// Description; Hashtable.Add throws on a repeated ID.
		/// </summary>
		public System.Collections.Hashtable GetEnumerationDescriptions(Type enumType)
		{
			System.Collections.Hashtable returnValue = new System.Collections.Hashtable();
			m_OraclePersistence.OpenConnection();
			try
			{
				string queryString = "select * from " + enumType.Name;
				DataTable dataTable = m_OraclePersistence.ExecuteQuery(queryString, null, null, 0);
				foreach (DataRow dataRow in dataTable.Rows)
				{
					int key = Convert.ToInt32(dataRow["ID"].ToString());
					string value = dataRow["Description"].ToString();
					returnValue.Add(key, value);
				}
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
			return returnValue;
		}

		public EntityList GetDownloadFiles(SystemEnum ThisSystem)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				// Every SystemDocument for the system; GetDownloadFile fetches a single one by its
				// Guid through LoadEntity.
				return m_OraclePersistence.Search("SYSTEM_FK = :System", "",
							typeof(SystemDocument), new string[] { "System" },
					new object[] { (int)ThisSystem }, 0);
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		public SystemDocument GetDownloadFile(Guid DocumentId)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				EntityList List = m_OraclePersistence.LoadEntity(
				   "OBID = :OBID", "", typeof(SystemDocument),
				   new string[] { "OBID" }, new object[] { DocumentId.ToByteArray() });

				if (List.Count > 0) return (SystemDocument)List[0];
				return null;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		public bool UserNameUnique(Guid SessionId, string UserName)
		{
			m_OraclePersistence.OpenConnection();
			try
			{
				// Case-insensitive check within the caller's company: the column is upper-cased in
				// SQL and the name with ToUpper, so "AbcUser" and "abcuser" clash. Names in other
				// companies do not count.
				AeeBusRole Effector = GetBusRoleForSession(SessionId, new string[] { "Company" });
				EntityList CompanyList = m_OraclePersistence.Search("Upper(AeeBusRole.LOGIN_NAME) = :UserName and AeeBusRole.Company_FK = :Company_FK", "",
					typeof(AeeBusRole), new string[] { "UserName", "Company_FK" },
					new object[] { UserName.ToUpper(), Effector.Company.OID.OBID.ToByteArray() }, 0);
				if (CompanyList.Count == 0) return true;
				return false;
			}
			finally
			{
				m_OraclePersistence.CloseConnection();
			}
		}

		public bool CheckUserNameFormat(string UserName)
		{
			// Bounds are inclusive: 6 and 25 characters pass, 5 and 26 fail.
			if (UserName.Length < 6) return false;
			if (UserName.Length > 25) return false;
			return true;
		}
		//================================================================================
		//== Enumerations

		public enum LoginResultEnum
		{
			/// <summary>
			/// ValidateUser returns LoginOK only when every check passes; each other value names
			/// the first check that failed.
			/// </summary>
			LoginOK = 0,
			LoginFailed = 1,
			LoginUnknown = 2,
			AccountLocked = 3,
			AccountSuspended = 4,
			AccountDeleted = 5,
			PasswordExpired = 6,
			LoginCompanyNoAccess = 7,
			LoginUserNoAccess = 8
		}

		//================================================================================
		//== Structures

		public struct BusRoleStruct
		{
			/// <summary>
			/// Read by UpdateUser to load the role being edited.
			/// </summary>
			public OID UserOID;
			public string LoginName;
			public string FirstName;
			public string LastName;
			public string Email;
			/// <summary>
			/// Plain text; CreateUser encrypts it before storing.
			/// </summary>
			public string Password;
			/// <summary>
			/// Type and status are applied only by CreateUser.
			/// </summary>
			public AeeBusRoleTypeEnum brType;
			public AeeBusRoleStatusEnum brStatus;
			public bool UserAdmin;
			public OID CompanyId;
			/// <summary>
			/// Iterated by both CreateUser and UpdateUser.
			/// </summary>
			public PermissionTypeEnum[] Permissions;
		}

		public struct LoginResultStruct
		{
			/// <summary>
			/// Guid.Empty unless Login succeeded and created a session.
			/// </summary>
			public Guid SessionId;
			public LoginResultEnum LoginResult;
			/// <summary>
			/// Days left before expiry when fewer than the warning period, otherwise 0.
			/// </summary>
			public int ExpiryDays;
			public bool ExpiresToday;
		}
		/// <summary>
		/// Run by ValidateUser after the company and license checks and before the account status
		/// checks; any result other than LoginOK ends validation with that result.
		/// </summary>
		public delegate LoginResultEnum PreUserLoginCheck(AeeBusRole br);
	}
}
