/*
 * Builds session and session-history entities, ends sessions, looks up a user's customer number,
 * terminal and address lines, and changes or regenerates passwords, all through AEPersistence and
 * the AXAuthServices authentication service. Public entry points that take no persistence argument
 * open their own connection and close it in a finally block, while the helpers taking an
 * AEPersistence use the caller's connection and transaction. Password changes go first to
 * AXAuthServices and only then to the local AeeBusRole record, inside a transaction that is
 * committed at the end or aborted on an exception. Station-code data, when the "UseStationCodes"
 * setting is on, takes priority over the customer number and header lines found through the
 * terminal chain.
 */
using System;
using System.Data;

using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Exceptions;
using Garvidor.Common.Persistence;
using Garvidor.Common.Configuration;
using Garvidor.Common.Services.Logging;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;

using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Database;


namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// UserService PlugIn implementation for hanling all user authentciation functions
	/// </summary>
	public partial class UserServices
	{
		#region CreateActiveSessionEntity
        /// <summary>
        /// Creates a new ActiveSession Entity
        /// </summary>
        /// <param name="IPAddress"></param>
        /// <param name="clientInformation"></param>
        /// <param name="company"></param>
        /// <param name="userBusRole"></param>
        /// <returns></returns>
		 [Obsolete("Method deprecated,  please use CreateActiveSessionEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole, SystemEnum system) instead.")]
        public static AeeActiveSession CreateActiveSessionEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole)
        {
            // Deprecated form: unlike the overload below it leaves LastAccessed unset and always
            // tags the session with SystemEnum.Default, so callers that need a particular system
            // must use the five-argument version.
            AeeActiveSession newActiveSession;

            newActiveSession = new AeeActiveSession();
            newActiveSession.DateCreated = DateTime.Now;
            newActiveSession.ClientIP = IPAddress;
            newActiveSession.ClientInformation = clientInformation;
            // The association names "Company" and "AeeBusRole" are the keys the entity uses to
            // link the session to its company and user roles; the same names are used for session
            // history and password history below.
            newActiveSession.AddAssociated("Company", company);
            newActiveSession.AddAssociated("AeeBusRole",userBusRole);
            newActiveSession.System = SystemEnum.Default;
            
            // The trace reads OID.OBID straight after construction and logs it through
            // ConvertGuidToOracleRaw, so the logged value matches the RAW form that Logoff
            // searches on.
            AxTrace.TraceMessage("Creating new session (oracle format) {0}", DataConversions.ConvertGuidToOracleRaw(newActiveSession.OID.OBID));

            return newActiveSession;
        }

        /// <summary>
        /// Creates a new ActiveSession Entity
        /// </summary>
        /// <param name="IPAddress"></param>
        /// <param name="clientInformation"></param>
        /// <param name="company"></param>
        /// <param name="userBusRole"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        public static AeeActiveSession CreateActiveSessionEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole, SystemEnum system)
        {
            AeeActiveSession newActiveSession;

            newActiveSession = new AeeActiveSession();
            // DateCreated and LastAccessed come from two separate DateTime.Now calls, so they can
            // differ by a tick or so rather than being exactly equal.
            newActiveSession.DateCreated = DateTime.Now;
            newActiveSession.LastAccessed = DateTime.Now;
            newActiveSession.ClientIP = IPAddress;
            newActiveSession.ClientInformation = clientInformation;
            newActiveSession.AddAssociated("Company", company);
            newActiveSession.AddAssociated("AeeBusRole", userBusRole);
            newActiveSession.System = system;

			AxTrace.TraceMessage("Creating new session (oracle format) {0}", DataConversions.ConvertGuidToOracleRaw(newActiveSession.OID.OBID));
            
            return newActiveSession;
        }
		#endregion
				
		#region CreateSessionHistoryEntity
        /// <summary>
        /// Creates a new SessionHistory Entity
        /// </summary>
        /// <param name="IPAddress"></param>
        /// <param name="clientInformation"></param>
        /// <param name="company"></param>
        /// <param name="userBusRole"></param>
        /// <returns></returns>
		 [Obsolete("Method deprecated, please use CreateSessionHistoryEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole, SystemEnum system) instead.")]
        private static AeeSessionHistory CreateSessionHistoryEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole)
        {
            AeeSessionHistory newSessionHistory;

            // Deprecated form: like its session counterpart it fixes System to SystemEnum.Default
            // instead of taking it from the caller.
            newSessionHistory = new AeeSessionHistory();
            newSessionHistory.StartTime = DateTime.Now;
            newSessionHistory.ClientIP = IPAddress;
            newSessionHistory.ClientInformation = clientInformation;
            newSessionHistory.AddAssociated("Company", company);
            newSessionHistory.AddAssociated("AeeBusRole", userBusRole);            
            newSessionHistory.System = SystemEnum.Default;

            AxTrace.TraceMessage("Creating new session history (oracle format) {0}", DataConversions.ConvertGuidToOracleRaw(newSessionHistory.OID.OBID));

            return newSessionHistory;
        }

        /// <summary>
        /// Creates a new SessionHistory Entity
        /// </summary>
        /// <param name="IPAddress"></param>
        /// <param name="clientInformation"></param>
        /// <param name="company"></param>
        /// <param name="userBusRole"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        private static AeeSessionHistory CreateSessionHistoryEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole, SystemEnum system)
        {
            AeeSessionHistory newSessionHistory;

            newSessionHistory = new AeeSessionHistory();
            // Only the start time is set here; the entity is returned unsaved, so the caller is
            // responsible for persisting it.
            newSessionHistory.StartTime = DateTime.Now;
            newSessionHistory.ClientIP = IPAddress;
            newSessionHistory.ClientInformation = clientInformation;
            newSessionHistory.AddAssociated("Company", company);
            newSessionHistory.AddAssociated("AeeBusRole", userBusRole);
            newSessionHistory.System = system;

			AxTrace.TraceMessage("Creating new session history (oracle format) {0}", DataConversions.ConvertGuidToOracleRaw(newSessionHistory.OID.OBID));

            return newSessionHistory;
        }
		#endregion
				
		#region Logoff
        /// <summary>
        /// user methods
        /// </summary>
        /// <param name="sessionID"></param>
        public static void Logoff(Guid sessionID)
        {
            AEPersistence persistence;
			
            // Logoff owns its connection: it opens one here and the finally block closes it
            // whether the delete succeeds, the session is missing or an exception is thrown.
            persistence = new AEPersistence();
            persistence.OpenConnection();

            try
            {
                persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);
           
                // The session Guid is passed as its byte array so that it binds against the RAW
                // OBID column; at most the first matching row is used.
                EntityList list = persistence.Search("OBID = :OBID", null, typeof(AeeActiveSession), new string[] { "OBID" }, new object[] { sessionID.ToByteArray() });
                
                // A missing session is not treated as an error: only a warning is traced and the
                // (empty) transaction is still committed, so logging off twice is harmless to the
                // caller.
                if (list != null && list.Count > 0)
                {
                    // Delete activesession.
                    DeleteActiveSession(persistence, list[0] as AeeActiveSession);
                }
                else
                {
                    AxTrace.TraceWarning("Error deleting active session: Specified session not found (oracle format) " + DataConversions.ConvertGuidToOracleRaw(sessionID));
                }
                
                persistence.Commit();
            }
            catch
            {
                // Any failure rolls back the delete and rethrows the original exception unchanged,
                // unlike the password methods, which wrap it.
                persistence.Abort();
                throw;
            }
            finally
            {
                persistence.CloseConnection();
            }
        }
		#endregion

        #region  CustomerNumber
        /// <summary>
        /// Uses the caller's connection and does not open or close it. All four outputs start as
        /// null; if no AeeBusRole row matches they stay null unless station codes later supply
        /// values.
        /// </summary>
        public static void GetCustomerNumberAndTerminalID(AEPersistence persistence, AeeBusRole userBusrole, out string customerNumber, out string terminalID, out string originator, out string[] headerLines)
        {
            EntityQuery query;
            EntityList list;
            customerNumber = null;
            headerLines = null;
            originator = null;
            terminalID = null;

            // The three associations walk AeeBusRole to TerminalId to MasterTerminalId to
            // CustomerNumber, aliased TID, ML and CN, so one query loads the whole chain that the
            // code below dereferences.
            query = new EntityQuery(typeof(AeeBusRole), "aeebusrole.obid=:obid",
                new string[] { "obid" }, new object[] { userBusrole.OID.OBID.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), "TID", "MasterTerminalId", "ML"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "CustomerNumber", "CN"));

            list = persistence.ExecuteQuery(query);

            if (list != null && list.Count != 0)
            {
                AeeBusRole geRole = list[0] as AeeBusRole;
                
                terminalID = geRole.TerminalId.MasterTerminalId.TerminalId;   //Added to populate MessageHeader Originator.
                originator = terminalID;

                // When the master terminal has a customer number its four address lines become the
                // header lines; without one, customerNumber stays null but headerLines is still
                // four empty strings, so callers finding a role always get a four-element array.
                if (geRole.TerminalId.MasterTerminalId.CustomerNumber != null)
                {
                	MasterList_CustomerNumber masterCustomerNumber = geRole.TerminalId.MasterTerminalId.CustomerNumber;
                    customerNumber = masterCustomerNumber.CustomerNumber;
                
                
                	headerLines = new string[4];
                	headerLines[0] = masterCustomerNumber.AddressLine1;
                	headerLines[1] = masterCustomerNumber.AddressLine2;
                	headerLines[2] = masterCustomerNumber.AddressLine3;
                	headerLines[3] = masterCustomerNumber.AddressLine4;
                }
                else
                {
                	headerLines = new string[4];
                	headerLines[0] = string.Empty;
                	headerLines[1] = string.Empty;
                	headerLines[2] = string.Empty;
                	headerLines[3] = string.Empty;
                }
                
            }

			// look for station code details, if it is present, having higher priority
			if (ConfigManager.GetBoolean("UseStationCodes", false))
				GetStationCodeDetails(persistence, userBusrole.OBID, ref customerNumber, ref terminalID, ref headerLines);
        }

        /// <summary>
        /// Result has three cases: null when no role row or no site is found, an empty string when
        /// the site has no CityCode association (its key OBID is Guid.Empty), and otherwise the
        /// city's RegionCode.
        /// </summary>
        private static void GetRegioncode(AEPersistence persistence, AeeBusRole userBusrole, out string regionCode)
        {
            EntityQuery query;
            regionCode = null;

            query = new EntityQuery(typeof(AeeBusRole), "aeebusrole.obid=:obid",
                new string[] { "obid" }, new object[] { userBusrole.OID.OBID.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), "TID", "MasterTerminalId", "ML"));
            // The chain here goes through SiteId and CityCode instead of CustomerNumber, aliased
            // ST and CT.
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "SiteId", "ST"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_SiteId), "ST", "CityCode", "CT"));
            
            EntityList list = persistence.ExecuteQuery(query);

            if (list != null && list.Count != 0)
            {
                MasterList_SiteId siteId = (list[0] as AeeBusRole).TerminalId.MasterTerminalId.SiteId;
                if (siteId != null)
                {
                    // Checking the association key first avoids loading siteId.CityCode when the
                    // site has no city linked.
                    if (siteId.Associated["CityCode"].AssociationKey.OBID != Guid.Empty)
                    {
                        CityCode cityCode = siteId.CityCode;
                        regionCode = cityCode.RegionCode;
                    }
                    else
                        regionCode = "";
                }
                   
            }
        }

		// modifies customerNumber, terminalID and headerLines if the user is found to have station codes enabled
		private static void GetStationCodeDetails(AEPersistence persist, Guid userBusRoleOBID,
			ref string customerNumber, ref string terminalID, ref string[] headerLines)
		{
			// Searches station codes by the role's foreign key, asking for the StationCode
			// association to be loaded; only the first result is used if there are several.
			EntityList<Masterlist_StationCode> entList = (EntityList<Masterlist_StationCode>)persist.Search(
				"aeebusrole_fk=:busroleId", null,
				typeof(Masterlist_StationCode),
				new string[1]{ "StationCode" },
				new string[1]{ "busroleId" }, new object[]{ userBusRoleOBID },	0);

			if (entList.Count >= 1)
			{
				// Takes the first four characters of the station's customer number, so that value
				// must be at least four characters long. For "ABCD12" this gives a customer number
				// of "ABCD" plus two spaces (six characters) and a terminal ID of "ABCD0000"
				// (eight characters).
				customerNumber = entList[0].StationCode.CustomerNumber.Substring(0, 4).PadRight(6, ' ');
				terminalID = entList[0].StationCode.CustomerNumber.Substring(0, 4).PadRight(8, '0');
				// A null array is allocated here because callers such as GetCustomerNumber pass
				// null; an existing array is overwritten in place.
				if (headerLines == null)
				  headerLines = new string[4];
				headerLines[0] = entList[0].StationCode.AddressLine1;
				headerLines[1] = entList[0].StationCode.AddressLine2;
				headerLines[2] = entList[0].StationCode.AddressLine3;
				headerLines[3] = entList[0].StationCode.AddressLine4;
			}
		}
        
        /// <summary>
        /// Stand-alone variant that manages its own connection. It returns null with a warning when
        /// no role is found, and any exception is wrapped in a UserServicesException carrying the
        /// original message; the finally block closes the connection on every path, including the
        /// early null return.
        /// </summary>
        public static string GetCustomerNumber(Guid UserOBID)
        {
            // A copy of GetCustomerNumber for LoginUserQueryWRVComponent which opens and closes connections independent of call.
            AEPersistence persistence;
            persistence = new AEPersistence();
            persistence.OpenConnection();
            string returnCustomerNumber = null;

            try
            {                
                EntityQuery query = new EntityQuery(typeof(AeeBusRole), "aeebusrole.obid=:obid",
                new string[] { "obid" }, new object[] {UserOBID.ToByteArray()});

                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "TID"));
                query.AddAssociation(new QueryAssociation(typeof(TerminalId), "TID", "MasterTerminalId", "ML"));
                query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "CustomerNumber", "CN"));
                
                EntityList list = persistence.ExecuteQuery(query);

                if (list != null && list.Count != 0)
                {
                    // The CN association is not null-checked here; a role whose master terminal
                    // has no customer number throws, and that exception is wrapped by the catch
                    // below.
                    returnCustomerNumber = (list[0] as AeeBusRole).TerminalId.MasterTerminalId.CustomerNumber.CustomerNumber;
                }
                else
                {
                    AxTrace.TraceWarning("No customer number found for (oracle format) User OBID:" + DataConversions.ConvertGuidToOracleRaw(UserOBID));
                    return null;
                }

				if (ConfigManager.GetBoolean("UseStationCodes", false))
				{
					// Station-code lookup also rewrites terminal ID and header lines, but this
					// method only needs the customer number, so those are collected into throwaway
					// locals.
					string tid = null;
					string[] hl = null;
					GetStationCodeDetails(persistence, UserOBID,
						ref returnCustomerNumber, ref tid, ref hl);
				}

                return returnCustomerNumber;
            }
            catch (Exception exception)
            {
                throw new UserServicesException("Error retrieving customer number: " + exception.Message, exception);
            }
            finally
            {
                persistence.CloseConnection();
            }            
        }

		#endregion

        #region ResetPassword
        /// <summary>
        /// Opens a connection, delegates all work to InternalResetPassword with it, and closes the
        /// connection and ends the trace whatever the outcome.
        /// </summary>
        public static ReturnCode ResetPassword(string userName, string CurrentPassword, string newPassword1, string newPassword2)
        {
			AxTrace.TraceEnter();

			AEPersistence persistence = new AEPersistence();
			persistence.OpenConnection();
			
			try
			{
				return InternalResetPassword(userName, CurrentPassword, newPassword1, newPassword2, persistence);
			}
			finally
			{
				persistence.CloseConnection();
				AxTrace.TraceExit();
			}
        }

        /// <summary>
        /// Expects an open persistence connection. Both passwords arrive in encrypted form and are
        /// decrypted with the user name as the second argument. Order matters: the match check, the
        /// user lookup and the current-password check all happen before AXAuthServices changes
        /// anything, and the local record is saved only after that service reports success.
        /// </summary>
        public static ReturnCode InternalResetPassword(string userName, string CurrentPassword, string newPassword1, string newPassword2, AEPersistence persistence)
        {
            try
            {
				AxTrace.TraceEnter();

                // The two new values are compared in their encrypted form, before decryption; a
                // mismatch returns early without touching the database.
                if (newPassword1 != newPassword2)
                {
                    return ReturnCode.UserServicesPasswordsDoNotMatch;
                }

                string newPassword = Garvidor.Common.Encryption.DecryptString(newPassword1, userName);

                AeeBusRole currentUser = null;
				AeeCompanyOptions currentCompanyOptions = null;
				WorkProvider currentWorkProvider = null;
				// The lookup is first made for a User role; if it finds no user or no company
				// options it is repeated for a Broker role, and only when both fail is the name
				// treated as invalid.
				GetUserEntities(persistence, userName, false, AeeBusRoleTypeEnum.User, out currentUser, out currentCompanyOptions, out currentWorkProvider, LoginPermissionType.Desktop);
				if ((currentUser == null) || (currentCompanyOptions == null))
				{
					// A "Broker" might attempt to reset a password. we need to check for the Broker business role.
					GetUserEntities(persistence, userName, false, AeeBusRoleTypeEnum.Broker, out currentUser, out currentCompanyOptions, out currentWorkProvider, LoginPermissionType.Desktop);
				    if ((currentUser == null) || (currentCompanyOptions == null))
				    {
					    return ReturnCode.UserServicesUserNameOrPasswordInvalid;
				    }
				}

                string currentPwd = Garvidor.Common.Encryption.DecryptString(CurrentPassword, userName);
                    
                BusinessRole notUsed;
                // The current password is checked against the company's authentication service.
                // PasswordExpired is accepted as well as Success, so a user whose password has
                // expired can still replace it.
                AuthResult result = AXAuthServices.ValidateUser(currentCompanyOptions.CompanyCode, userName, currentPwd, null, out notUsed);

                if (result != AuthResult.Success && result != AuthResult.PasswordExpired)
                {
                    return ReturnCode.UserServicesAuthenticationFailed;
                }

				// Broker might attempt to reset the password. we need to check for the Broker business role.
				if ((currentUser == null) || (currentCompanyOptions == null))
				{
					GetUserEntities(persistence, userName, false, AeeBusRoleTypeEnum.Broker, out currentUser, out currentCompanyOptions, out currentWorkProvider, LoginPermissionType.Desktop);
				}

                // Authentication failure is reported when either entity is still missing at this
                // point.
                if ((currentUser == null) || (currentCompanyOptions == null))
                {
                    return ReturnCode.UserServicesAuthenticationFailed;
                }

                // Maps the service's change result onto return codes: history reuse, too-frequent
                // changes and unsupported operation each get their own code, and every other
                // non-success result becomes a generic change failure.
                switch (AXAuthServices.ChangePassword(currentCompanyOptions.CompanyCode, userName, currentPwd, newPassword))
                {
                    case AuthResult.Success:
                        break;
                    case AuthResult.PasswordInHistory:
                        return ReturnCode.UserServicesChangePasswordFailedRepeatedPassword;
                    case AuthResult.ChangePasswordTooFrequent:
                        return ReturnCode.UserServicesChangePasswordTooFrequent;
                    case AuthResult.OperationNotSupported:
                        return ReturnCode.UserServicesConfigurationError;
                    default:
                        return ReturnCode.UserServicesChangePasswordFailed;
                }

                // The transaction is started only after the external change succeeded, so the
                // early returns above leave nothing to commit or abort.
                persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);

                // Saves the new password with a history entry and a normal expiry date
                // (insertHistory true, expireImmediately false).
                ResetUserPassword(persistence, currentUser, currentCompanyOptions, newPassword, true, false);

                persistence.Commit();

                return ReturnCode.Successful;
            }
            catch (Exception exception)
            {
                // Any exception aborts the transaction and is rethrown wrapped in a
                // UserServicesException.
                persistence.Abort();

                throw new UserServicesException(exception);
            }
            finally
            {
				AxTrace.TraceExit();
            }
        }

		/// <summary>
		/// Works inside the caller's transaction and does not commit. It stores the encrypted
		/// password, clears the incorrect-login count and sets the role Active, so a locked or
		/// disabled user becomes usable again.
		/// </summary>
		private static void ResetUserPassword(AEPersistence persistence, AeeBusRole userBusRole, AeeCompanyOptions companyOptions, string newPassword, bool insertHistory, bool expireImmediately)
		{
            AxTrace.TraceEnter();

            userBusRole.Password = EncryptIt.Encrypt(newPassword);
            userBusRole.IncorrectLoginCount = 0;

            // Expiry is either one day in the past, which forces a change at the next login, or
            // now plus the company's PasswordValidity in days; with a validity of 90, a reset made
            // now expires 90 days from now.
            if (expireImmediately)
                userBusRole.PasswordExpiry = DateTime.Now - new TimeSpan(1, 0, 0, 0);
            else
                userBusRole.PasswordExpiry = DateTime.Now + new TimeSpan(companyOptions.PasswordValidity, 0, 0, 0);

            userBusRole.AeeBusRoleStatus = AeeBusRoleStatusEnum.Active;

            persistence.SaveEntity(userBusRole);

            // The history row gets its own EncryptIt.Encrypt call rather than reusing the role's
            // stored value, and it is linked to the role through the "AeeBusRole" association.
            if (insertHistory)
            {
                AeePasswordHistory history = new AeePasswordHistory();
                history.Password = EncryptIt.Encrypt(newPassword);
                history.DateCreated = DateTime.Now;
                history.AddAssociated("AeeBusRole", userBusRole);
                persistence.SaveEntity(history);
            }

            AxTrace.TraceExit();
		}
        #endregion

        #region GenerateAndResetPassword
        /// <summary>
        /// Generates a random password, sets it in the authentication service and in the local
        /// record, and returns it through newPassword in encrypted form. newPassword is an empty
        /// string on every early-return path.
        /// </summary>
        public static ReturnCode GenerateAndResetPassword(string userName, out string newPassword, bool emailPassword)
        {
			AxTrace.TraceEnter();

			AEPersistence persistence = new AEPersistence();
			OPConnection connection = persistence.OpenConnection();

			ReturnCode rc = ReturnCode.Successful;
			newPassword = "";

            try
            {
                WorkProvider workprovider;
                AeeCompanyOptions currentCompanyOptions;
                AeeBusRole currentUser;

                // Only User roles are looked up here; unlike InternalResetPassword there is no
                // Broker fallback.
                GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.User, out currentUser, out currentCompanyOptions, out workprovider);
                if ((currentUser == null) || (currentCompanyOptions == null))
                {
					AxTrace.TraceMessage("Company or user not found despite prior auth service success...");
                    return ReturnCode.UserServicesUserNameOrPasswordInvalid;
                }

                // flag an error if the user is not licensed for Judgement UK
                if (!AXAuthServices.IsLicensedForApplication(currentCompanyOptions.CompanyCode, userName, ApplicationNames.GetName(SystemEnum.JudgementUK)))
                {
					AxTrace.TraceMessage("Company or user not found or not having correct permissions...");
                    return ReturnCode.UserServicesUserNameOrPasswordInvalid;
                }

                string newClear = GenerateRandomPassword();

                // The fourth argument true is passed to the service reset. UserNotFound maps to
                // its own code and any other non-success result maps to the invalid-name code.
                switch (AXAuthServices.ResetUserPassword(currentCompanyOptions.CompanyCode, userName, newClear, true))
                {
                    case AuthResult.UserNotFound:
                        return ReturnCode.UserServicesUserNotFound;
                    case AuthResult.Success:
                        break;
                    default:
                        return ReturnCode.UserServicesUserNameOrPasswordInvalid;
                }
                
                persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);

                // The local record gets no history entry and an expiry already in the past
                // (insertHistory false, expireImmediately true), so the generated password must be
                // changed at next use.
                ResetUserPassword(persistence, currentUser, currentCompanyOptions, newClear, false, true);

                // The clear password is encrypted with the user name as second argument, matching
                // the way InternalResetPassword decrypts incoming passwords.
                newPassword = Garvidor.Common.Encryption.EncryptString(newClear, userName);
                
                persistence.Commit();
            }
            catch (Exception exception)
            {
                // The abort is guarded because exceptions thrown before Enlist leave no
                // transaction open.
                if (persistence.IsInTransaction()) 
                    persistence.Abort();
                
				throw new UserServicesException(exception);
            }
            finally
            {
				AxTrace.TraceExit();
                persistence.CloseConnection();
            }

			return rc;
        }

		/// <summary>
		/// Calls the AE_USERSERVICES.EmailPasswordToUserTemplate stored procedure with three
		/// Varchar2 inputs. It neither opens nor closes the connection, so the caller owns cnn and
		/// any transaction on it.
		/// </summary>
		public static void EmailPasswordToUserTemplate(string inUserId, string inPassword, string inTemplateName, OPConnection cnn)
		{
			OracleCommand cmd = cnn.CreateOracleCommand("AE_USERSERVICES.EmailPasswordToUserTemplate");
			cmd.CommandType = CommandType.StoredProcedure;

			OracleParameter prm = cmd.Parameters.Add(new OracleParameter("inUserId", OracleDbType.Varchar2));
			prm.Value = inUserId;

			prm = cmd.Parameters.Add(new OracleParameter("inPassword", OracleDbType.Varchar2));
			prm.Value = inPassword;

			prm = cmd.Parameters.Add(new OracleParameter("inTemplate", OracleDbType.Varchar2));
			prm.Value = inTemplateName;

			cmd.ExecuteNonQuery();

			return;
		}

        public static Guid GetCompanyIdForTerminalId(string terminalId)
        {
            try
            {
                // The using block disposes the persistence object on every exit, including the
                // return from inside it, instead of calling CloseConnection explicitly.
                using (AEPersistence persistence = new AEPersistence())
                {
                    OPConnection connection = persistence.OpenConnection();
                    OracleCommand command = connection.CreateOracleCommand("AE_USERSERVICES.GETCOMPANYIDFORTERMINALID");
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter inParam = command.Parameters.Add(new OracleParameter("interminalid", OracleDbType.Varchar2));
                    inParam.Value = terminalId;

                    // return aeecompany.obid.
                    OracleParameter outParameter = command.Parameters.Add(new OracleParameter("outData", OracleDbType.Varchar2, 32));

                    outParameter.Direction = ParameterDirection.Output;


                    command.ExecuteNonQuery();

                    // A null output means no company matched and yields Guid.Empty; otherwise the
                    // text is converted back with ConvertOracleRawToGuid, the inverse of the RAW
                    // formatting used in the trace messages.
                    return ((INullable)outParameter.Value).IsNull ? Guid.Empty : DataConversions.ConvertOracleRawToGuid(outParameter.Value.ToString());
                }
            }
            catch (Exception exception)
            {
                // Any failure, including one in the conversion, is rethrown wrapped in a
                // UserServicesException.
                throw new UserServicesException(exception);
            }
        }

		/// <summary>
		/// Opens a dedicated connection, passes it to the overload that takes a connection, and
		/// closes it in the finally block even if that call throws.
		/// </summary>
		private static void EmailPasswordToUser(Guid userOBID, string password)
		{
			AEPersistence ApiPersistence;
			OPConnection Connection;

			ApiPersistence = new AEPersistence();
			Connection = ApiPersistence.OpenConnection();

			try
			{
				EmailPasswordToUser(userOBID, password, Connection);
			}
			finally
			{
				ApiPersistence.CloseConnection();
			}
		}

        #endregion
	}
}
