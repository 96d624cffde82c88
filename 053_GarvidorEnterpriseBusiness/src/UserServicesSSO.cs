/*
 * Logs a user on against the Oracle store and assembles the LogonData the client needs, then
 * serves follow-up session, permission and single sign-on lookups. LogonSSO drives the main path:
 * it resolves the user role, company options and work provider, optionally checks credentials with
 * AXAuthServices, maps account state to a ReturnCode, creates, resumes or replaces the one active
 * session per user, company and system, and fills the result. It does all of this on one
 * persistence object enlisted in a transaction that is committed only on the paths that reach a
 * Commit call; every other exit aborts it in the finally block. The session-handling methods each
 * open their own persistence, call a stored procedure and ignore any failure, while
 * LoginSSO_Systems attaches another system to an existing session through an SSO_AeeActiveSession
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Oracle.DataAccess.Client;
using Garvidor.Common;
using Garvidor.Enterprise.Business.UserServicesTypes;

using Permission = Garvidor.Enterprise.Entities.Permission;
namespace Garvidor.Enterprise.Business
{    
    /// <summary>
    /// UserServices class defines methods of the UserServices external interface
    /// </summary>
    public class UserServicesSSO
    {
        #region ILoginService Members

        /// <summary>
        /// Logon a user, creates a session on the server, validates user.
        /// </summary>
        /// <param name="userName">The user name</param>
        /// <param name="password">The password</param>
        /// <param name="IPAddress">The calling clients IP</param>
        /// <param name="clientInformation">Software information and operating system</param>
        /// <param name="overwriteSession">Overwrite the session?</param>
        /// <param name="system">The calling system</param>
        /// <param name="sessionID">ref sessionID (can be empty)</param>
        /// <param name="logonResult">output logon data</param>
        /// <param name="returnMessage">retuned error messages</param>
        /// <returns>logon result</returns>
        public static ReturnCode LogonSSO(string userName, string password, string IPAddress, string clientInformation, bool overwriteSession, SystemEnum system, ref Guid sessionID, out LogonData logonResult, out string returnMessage)
        {
            // The result object is created before any check, so every return path, early failures
            // included, hands back a non-null LogonData with these two defaults set.
            logonResult = new LogonData();
            logonResult.ClientVersionSupported = 1; // old versions not needed anymore
            logonResult.UseSoftwareUpdates = true;

            // This starting value is only returned if no branch below replaces it; CheckUserStatus
            // always overwrites it once the company checks pass.
            ReturnCode returnCode = ReturnCode.InvalidUsernameOrPassword;

            returnMessage = string.Empty;

            AeeBusRole userBusRole = null;
            AeeCompanyOptions companyOptions = null;
            AeeActiveSession curentSession = null;
            WorkProvider wp = null;
            string decryptedPassword = password;

            using (AxTrace.TraceFlow())
            {
              // The connection is opened here, outside the try, so the finally block that aborts
              // and closes it only runs once a connection exists.
              AEPersistence persistence = new AEPersistence();
              persistence.OpenConnection();

                try
                {
                 
                    // Enlisting starts the transaction that the later SaveEntity calls join; the
                    // finally block rolls it back whenever a return leaves before Commit.
                    persistence.Enlist();

                    //note that the overarching persistence assigned routines are not used in this 
                    //section, as we are checking the user stuff pretty aggressively

                    GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.User, out userBusRole, out companyOptions, out wp);

                    // An unknown login, a missing company options row or multiple ambiguous
                    // matches all give null here and produce the same code as a wrong password.
                    if (userBusRole == null || companyOptions == null)
                    {
                        AxTrace.TraceMessage("Invalid logon: company or user not found or not having correct permissions...");

                        // for security reasons, don't send back a different code then InvalidUsernameOrPassword
                        return ReturnCode.InvalidUsernameOrPassword;
                    }
                    else
                    {
                        // When the BypassCredentials setting is true the external check is skipped
                        // completely and only the account and company status decide access.
                        if (!ConfigManager.GetBoolean("BypassCredentials", false))
                        {
                            BusinessRole businessRole = null;
                            //Authentication monitor
                            var auth = AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, decryptedPassword, ApplicationNames.GetName(system), out businessRole);

                            logonResult.AeeCompanyOptions = companyOptions;

                            // Only Success falls through; every other result returns at once, and
                            // any AuthResult not listed here maps to InvalidUsernameOrPassword.
                            switch (auth)
                            {
                                case AuthResult.AccountLockedOut:
                                    // The incorrect login count comes from the external business
                                    // role, or -1 when ValidateUser gave no role; the commit must
                                    // come before the return, or the finally block would abort the
                                    // lock.
                                    LockUser(userBusRole.OBID, businessRole != null ? businessRole.IncorrectLoginCount : -1, persistence);
                                    persistence.Commit();
                                    return ReturnCode.UserLocked;
                                case AuthResult.InvalidCredentials:
                                    // Rejected credentials from the external service return
                                    // ExternalEnvironmentFailure, not InvalidUsernameOrPassword.
                                    return ReturnCode.ExternalEnvironmentFailure;
                                case AuthResult.Success:
                                    //Carry on
                                    break;
                                case AuthResult.InsufficientPermission:
                                    return ReturnCode.NotAYXRORAuthorized;
                                default:
                                    return ReturnCode.InvalidUsernameOrPassword;
                            }
                        }
                    }

                    // The company status is checked only after credentials, so an inactive company
                    // is reported as Inactive only to a caller who passed validation or bypassed
                    // it.
                    if (companyOptions.Company.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active)
                    {
                        AxTrace.TraceMessage("Logon failed, Company not active...");

                        return ReturnCode.Inactive;
                    }

                    // From here on the method no longer returns early on a bad status: a locked or
                    // inactive user still gets logon data filled in, and the status code is what
                    // the method returns at the end.
                    returnCode = CheckUserStatus(userBusRole);

                    // The region code lookup runs for any user status, before the session logic,
                    // whenever the UseRegionCodes setting is true.
                    if (ConfigManager.GetBoolean("UseRegionCodes", false))
                    {
                        string regionCode = null;
                        GetRegioncode(persistence, userBusRole, out regionCode);
                        logonResult.RegionCode = regionCode;
                    }

                    // Only an account with Authenticated status reaches session handling; the
                    // three branches below give Success, SessionResumed, Success or SessionExists.
                    if (returnCode == ReturnCode.Authenticated) // allowed to access
                    {
                        // At most one session per user, company and system is considered; the
                        // search result decides which branch below runs.
                        GetActiveUserSession(persistence, userBusRole, companyOptions, system, out curentSession);
                        // No session yet: reset the failed-login counter and save both the user
                        // role and a new session in the same transaction.
                        if (curentSession == null)
                        {
                            userBusRole.IncorrectLoginCount = 0;

                            curentSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, userBusRole, system);

                            persistence.SaveEntity(userBusRole);
                            persistence.SaveEntity(curentSession);
                            returnCode = ReturnCode.Success;
                        }
                        else if (curentSession.OID.OBID == sessionID) // session still exists, retry
                        {
                            // The caller already holds the session it passed in, so the row is
                            // left as it is and only the counter is reset.
                            AxTrace.TraceMessage("User currently logged on, matching session ID, resuming session...");
                            userBusRole.IncorrectLoginCount = 0;

                            persistence.SaveEntity(userBusRole);

                            returnCode = ReturnCode.SessionResumed;
                        }
                        else
                        {
                            // Another session exists for this user and system; with
                            // overwriteSession false the old one is kept and the caller is told
                            // so.
                            if (overwriteSession)
                            {
                                Guid oid = curentSession.OID.OBID;
                                AxTrace.TraceMessage("Deleting existing session (oracle format){0}", DataConversions.ConvertGuidToOracleRaw(oid)); 

                                // The old session is marked deleted and saved before the new one
                                // is saved, so both changes commit or abort together with the user
                                // role update.
                                DeleteActiveSession(persistence, curentSession);
                                userBusRole.IncorrectLoginCount = 0;

                                curentSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, userBusRole, system);

                                persistence.SaveEntity(userBusRole);
                                persistence.SaveEntity(curentSession);

                                returnCode = ReturnCode.Success;
                            }
                            else
                            {
                                AxTrace.TraceMessage("User currently logged on, non matching session ID, not overwriting session, returning!");
                                returnCode = ReturnCode.SessionExists;
                            }
                        }
                    }

                    #region >>ASSIGN LOGON DATA

                    // The block below fills logon data for every user status that got this far,
                    // not only for a successful logon.
                    if (companyOptions.DefaultCurrency != null)
                    {
                        logonResult.DefaultCurrency = companyOptions.DefaultCurrency;
                    }

                    // A null company option is sent to the client as -1; for example an unset
                    // MaxDaysOffline becomes -1, while a stored 14 is passed through.
                    if (companyOptions.IsNull.MaxCalculationOffline)
                        logonResult.MaxCalculationOffline = -1;
                    else
                        logonResult.MaxCalculationOffline = companyOptions.MaxCalculationOffline;

                    if (companyOptions.IsNull.MaxDaysOffline)
                        logonResult.MaxDaysOffline = -1;
                    else
                        logonResult.MaxDaysOffline = companyOptions.MaxDaysOffline;

                    // sessionID is set from curentSession, which after the SessionExists branch
                    // still holds the other, existing session; it becomes Guid.Empty only when no
                    // session lookup ran because the status check failed.
                    if (curentSession != null)
                        sessionID = curentSession.OID.OBID;
                    else
                        sessionID = Guid.Empty;
                    
                    // One UserPermission is added to the result for each permission row of the
                    // company, copying only its type.
                    foreach (AeeBusRolePermission permission in companyOptions.Company.AeeBusRolePermission)
                    {
                        UserPermission userPermission = (UserPermission)logonResult.AddAssociated("UserPermission");
                        userPermission.PermissionType = permission.PermissionType;
                    }

                    // UseSoftwareUpdates keeps its default of true unless the company attribute
                    // has a value; the two flags after it default to false instead.
                    if (companyOptions.Attributes["UseSoftwareUpdates"].Value != null)
                        logonResult.UseSoftwareUpdates = companyOptions.UseSoftwareUpdates;

                    if (companyOptions.Attributes["AllMailNonAxAvailable"].Value != null)
                        logonResult.AllMailNonAxAvailable = companyOptions.AllMailNonAxAvailable;
                    else
                        logonResult.AllMailNonAxAvailable = false;

                    if (companyOptions.Attributes["UseCompanyOnAuthorityNote"].Value != null)
                        logonResult.UseCompanyOnAuthorityNote = companyOptions.UseCompanyOnAuthorityNote;
                    else
                        logonResult.UseCompanyOnAuthorityNote = false;

                    // EnableValuationRef is copied only when set, otherwise the LogonData default
                    // stays.
                    if (!companyOptions.IsNull.EnableValuationRef)
                        logonResult.EnableValuationRef = companyOptions.EnableValuationRef;
                        
                    // Populate customer number.
                    if (userBusRole != null)
                    {
                        string customerNumber, terminalID, originator;
                        string[] headerLines;
                        GetCustomerNumberAndTerminalID(persistence, userBusRole, out customerNumber, out terminalID, out originator, out headerLines);
                        
                        logonResult.CustomerNumber = customerNumber;
                        logonResult.TerminalId = terminalID;
                        logonResult.Originator = originator;

                        // Header lines are copied only as a full set of four;
                        // GetCustomerNumberAndTerminalID and GetStationCodeDetails both build
                        // arrays of exactly that length.
                        if (headerLines != null && headerLines.Length == 4)
                        {
                            logonResult.HeaderLine01 = headerLines[0];
                            logonResult.HeaderLine02 = headerLines[1];
                            logonResult.HeaderLine03 = headerLines[2];
                            logonResult.HeaderLine04 = headerLines[3];
                        }

                        // A positive span means the password has not expired yet; TimeSpan.Days
                        // truncates toward zero, so 3.9 days left gives 3 and 1.5 days past expiry
                        // gives -1.
                        TimeSpan timeSinceExpiryChange = userBusRole.PasswordExpiry - DateTime.Now;

                        if (companyOptions != null) // when offline it is null, so make it null safe!
                        {
                            // AlmostExpired is true once the remaining time is within the notice
                            // period, for example 3 days left with PasswordExpiryNotification 7
                            // gives true, 10 days left gives false.
                            logonResult.AlmostExpired = timeSinceExpiryChange <= TimeSpan.FromDays(companyOptions.PasswordExpiryNotification);
                        }
                        logonResult.DaysUntilExpiry = timeSinceExpiryChange.Days;
                        logonResult.UserHasEmail = !string.IsNullOrEmpty(userBusRole.Email);
                        logonResult.AeeBusRole = userBusRole;
                    }

                    // The user code and work provider options are only sent when a work provider
                    // was linked to the user role.
                    if (wp != null)
                    {
                        logonResult.UserCode = wp.Code;
                        if (wp.WorkProviderOptions != null)
                        {
                            logonResult.WorkProviderOptions = wp.WorkProviderOptions;
                        }
                    }

                    // Population manufacturer permissions String for Car, Bike and Commercial Vehicle

                    if (ConfigManager.GetBoolean("CheckManufPermissions", false))
                    {
                        // The three lists stay empty strings unless GenerateManufPermissions fills
                        // them; it runs only when the CheckManufPermissions setting is true.
                        string manufPermissionsCar = "";
                        string manufPermissionsBike = "";
                        string manufPermissionsCommercial = "";
                        GenerateManufPermissions(out manufPermissionsCar, out manufPermissionsBike, out manufPermissionsCommercial, userBusRole, companyOptions, persistence);
                        logonResult.ManufPermissionsCar = manufPermissionsCar;
                        logonResult.ManufPermissionsBike = manufPermissionsBike;
                        logonResult.ManufPermissionsCommercial = manufPermissionsCommercial;
                    }
                    logonResult.AeeCompanyOptions = companyOptions;

                    // Access rights need the work provider, because roles are searched per work
                    // provider; without one the access list and control sets stay empty.
                    if (wp != null)
                    {
                        bool hasCustomPermissions;
                        logonResult.UserAccessList.AddEntities(UserServicesSSO.GetUserAccess(userBusRole.OBID, wp.OBID, out hasCustomPermissions, persistence));                        // Get the rights per system 

                        // A failure while loading control sets is only traced as a warning, so
                        // logon still succeeds without them.
                        try
                        {
                            EntityList<AExpressRole> roles = GetUserRoles(userBusRole.OBID, wp.OBID, persistence);
                            if (roles.Count != 0)
                                logonResult.ControlSets.AddEntities(GetControlSetByRole(roles[0].OBID, persistence));
                        }
                        catch (Exception ex)
                        {
                            AxTrace.TraceWarning(ex.Message);
                        }
                    }

                    #endregion

                    // This is the single commit for the normal path; everything saved above (user
                    // role, sessions) becomes permanent here.
                    persistence.Commit();
                }
                catch (ApplicationException e)
                {
                    AxTrace.TraceException(e);
                    // An ApplicationException whose message contains "login permission" is turned
                    // into a return code; every other exception is wrapped in
                    // UserServicesException.
                    if (e.Message.Contains("login permission"))
                        return ReturnCode.NotAYXRORAuthorized;
                    throw new UserServicesException("Error logging in: " + e.Message, e);
                }
                catch (Exception e)
                {
                    AxTrace.TraceException(e);
                    throw new UserServicesException("Error logging in: " + e.Message, e);
                }
                finally
                {
                    // The inner try makes sure the connection is closed even if Abort itself
                    // throws; after a Commit the transaction is no longer open, so nothing is
                    // rolled back.
                    try
                    {
                        if (persistence.IsInTransaction())
                            persistence.Abort();
                    }
                    finally
                    {
                        persistence.CloseConnection();
                    }
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Reads the single highest MOTORAPIVERSION from CHANGESHISTORY, returning an empty string
        /// when the table has no rows.
        /// </summary>
        private static string GetSupportedMotorApiVersion(AEPersistence persistence)
        {
            string MotorApiVersion = string.Empty;

            // Oracle applies rownum before ORDER BY, so the ordering sits in a subquery and rownum
            // = 1 then keeps the highest value.
            string getSupportedVersionsQuery = "select a.MOTORAPIVERSION from ( SELECT MOTORAPIVERSION FROM CHANGESHISTORY ORDER BY MOTORAPIVERSION DESC ) a where rownum = 1";

            using (OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand(getSupportedVersionsQuery))
            {
                try
                {
                    cmd.CommandType = System.Data.CommandType.Text;

                    // ExecuteScalar gives null when no row comes back, which keeps the empty
                    // string; any database error is wrapped in UserServicesException.
                    object tempVersion = cmd.ExecuteScalar();
                    if (tempVersion != null)
                    {
                        MotorApiVersion = tempVersion.ToString();
                    }
                }
                catch (Exception e)
                {
                    throw new UserServicesException("Error validating MotorApiVersion: " + e.Message, e);
                }
            }
                        
            return MotorApiVersion;
        }

        /// <summary>
        /// Gets the user business role and company options entities
        /// </summary>
        public static void GetUserEntities(Guid sessionId, string userName, AeeBusRoleTypeEnum busroleType, out AeeBusRole userBusRole, out AeeCompanyOptions companyOptions, out WorkProvider userWorkProvider)
        {
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                GetUserEntities(persistence, userName, busroleType, out userBusRole, out companyOptions, out userWorkProvider);
            }
        }

        /// <summary>
        /// Resolves a login name into the user role, its company options and its first linked work
        /// provider; any output that cannot be found stays null and the later lookups are skipped.
        /// </summary>
        public static void GetUserEntities(OraclePersistence persistence, string userName, AeeBusRoleTypeEnum busroleType, out AeeBusRole userBusRole, out AeeCompanyOptions companyOptions, out WorkProvider userWorkProvider)
        {
              userBusRole = null;
            companyOptions = null;
            userWorkProvider = null;

            Dictionary<string, object> parameters = new Dictionary<string, object>();

            StringBuilder sb = new StringBuilder();
            // The login is matched case-insensitively through Oracle regexp_like with the 'i'
            // flag, anchored at both ends so it must match the whole name.
            sb.AppendLine(" regexp_like(AeeBusRole.Login_Name, :LoginName, 'i') "); //regex added for performance
            // Regex metacharacters are escaped with a backslash so the name is matched literally,
            // for example "j.doe" becomes "^j\.doe$"; a null name becomes "^$".
            parameters.Add("LoginName", @"^" + Regex.Replace(userName ?? string.Empty, @"[\\^$.|?*+()\[\]{}]", @"\$0") + @"$");

            EntityQuery query = new EntityQuery(typeof(AeeBusRole), sb.ToString(), parameters.Keys.ToArray(), parameters.Values.ToArray());
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "Company", "CO"));
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "AeeBusRolePermission", "CN"));

            EntityList entities = query.Execute(persistence);
            if (entities == null || entities.Count == 0)
            {
                return;
            }

            // When several roles share the login, the query is run again with a case-insensitive
            // equality match that also filters on the requested role type; the type filter is
            // applied only in this case.
            if (entities.Count > 1)
            {
                parameters.Clear();
                parameters.Add("LoginName", userName);
                parameters.Add("BusroleType", (int)busroleType);
                sb.Clear();
                sb.AppendLine(" UPPER(AeeBusRole.Login_Name) = UPPER(:LoginName) ");
                sb.AppendLine(" and AeeBusRole.AEEBUSROLETYPE_FK = :BusroleType ");

                query = new EntityQuery(typeof(AeeBusRole), sb.ToString(), parameters.Keys.ToArray(), parameters.Values.ToArray());
                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "Company", "CO"));
                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "AeeBusRolePermission", "CN"));

                entities = query.Execute(persistence);
            }

            if (entities == null || entities.Count == 0)
            {
                return;
            }

            // With several matches left, the first row returned is used.
            userBusRole = (AeeBusRole)entities[0];

            // Company options are found through the company key of the user role; the role's
            // Company association must be loaded, which the first queries request.
            query = new EntityQuery(typeof(AeeCompanyOptions), "AeeCompanyOptions.COMPANY_FK = :CompanyFK", new string[] { "CompanyFK" }, new object[] { userBusRole.Associated["Company"].AssociationKey.OBID.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "Company", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "DefaultCurrency", "CUR"));
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), "TID", "AeeBusRolePermission", "CN"));

            entities = query.Execute(persistence);
            if (entities == null || entities.Count == 0)
            {
                return;
            }
            companyOptions = (AeeCompanyOptions)entities[0];

            //Get the workprovider that is linked to teh aeebusrole
            query = new EntityQuery(typeof(WorkProvider), "WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)", new string[] { "busroleid" }, new object[] { userBusRole.Associated["Company"].AssociationKey.OBID });
            query.AddAssociation(new QueryAssociation(typeof(WorkProvider), null, "WorkProviderOptions", "WPO"));

            // Only the first work provider returned is kept; none leaves userWorkProvider null and
            // LogonSSO then skips access lists and control sets.
            entities = persistence.ExecuteQuery(query);
            if (entities != null && entities.Count > 0)
            {
                userWorkProvider = (WorkProvider)entities[0];
            }
        }

        /// <summary>
        /// Reloads the role by key and sets it to Locked with the given count; the caller must save
        /// and commit inside its transaction for the change to last.
        /// </summary>
        private static void LockUser(Guid userOBID, int incorrectLoginCount, AEPersistence persistence)
        {
            AeeBusRole user = persistence.Find<AeeBusRole>(new OID(userOBID), false);
            user.AeeBusRoleStatus = AeeBusRoleStatusEnum.Locked;
            user.IncorrectLoginCount = incorrectLoginCount;
            persistence.SaveEntity(user);
        }

      
        #endregion

        #region Validation

        /// <summary>
        /// Maps the stored account state to a logon code; any state not listed, including Active,
        /// counts as Authenticated.
        /// </summary>
        public static ReturnCode CheckUserStatus(AeeBusRole userBusRole)
        {
            switch (userBusRole.AeeBusRoleStatus)
            {
                case AeeBusRoleStatusEnum.Inactive:
                    AxTrace.TraceMessage("Login failed, User account inactive...");
                    return ReturnCode.Inactive;
                case AeeBusRoleStatusEnum.Deleted:
                    // Deleted accounts get the same code as unknown logins, so callers cannot tell
                    // the two apart.
                    return ReturnCode.InvalidUsernameOrPassword;
                case AeeBusRoleStatusEnum.Locked:
                    return ReturnCode.UserLocked;
            }

            return ReturnCode.Authenticated;
        }


        /// <summary>
        /// Follows the chain user role, terminal id, master terminal, site, city code to read the
        /// region code.
        /// </summary>
        private static void GetRegioncode(AEPersistence persistence, AeeBusRole userBusrole, out string regionCode) { 
         regionCode = null;

         // The role is loaded again by key so the associations needed for the chain are fetched
         // together.
         EntityQuery query = new EntityQuery(typeof(AeeBusRole), "aeebusrole.obid=:obid", new string[] { "obid" }, new object[] { userBusrole.OID.OBID.ToByteArray() });

            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), "TID", "MasterTerminalId", "ML"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "SiteId", "ST"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_SiteId), "ST", "CityCode", "CT"));


            EntityList entities = persistence.ExecuteQuery(query);

                // regionCode stays null when no row comes back or the site is missing, and becomes
                // an empty string when the site has no linked city code.
                if (entities != null && entities.Count != 0)
                {

                    MasterList_SiteId site = ((AeeBusRole)entities[0]).TerminalId.MasterTerminalId.SiteId;
                    if (site != null)
                        if (site.Associated["CityCode"].AssociationKey.OBID != Guid.Empty) { 
                        CityCode cc = site.CityCode;
                        regionCode = cc.RegionCode;
                        
                       }
                        
                            
                        else
                            regionCode="";
                   
               
                }
        }

        /// <summary>
        /// Finds the existing session for this user, company and system; only the first match is
        /// returned, or null when none exists.
        /// </summary>
        public static void GetActiveUserSession(OraclePersistence persistence, AeeBusRole userBusRole, AeeCompanyOptions companyOptions, SystemEnum system, out AeeActiveSession activeSession)
        {
            // Can only have one session
            EntityList entities = null;
            activeSession = null;
            // Guids are passed as byte arrays because the key columns are stored as Oracle RAW
            // values.
            entities = persistence.Search("AEEBUSROLE_FK = :UserID and COMPANY_FK = :CompanyID and (SYSTEM_FK = :Mobile)", null, typeof(AeeActiveSession), new string[] { "UserID", "CompanyID", "Mobile" }, new object[] { userBusRole.OID.OBID.ToByteArray(), companyOptions.Company.OID.OBID.ToByteArray(), (int)system }, 0);
                       
            if (entities != null && entities.Count > 0)
            {
                activeSession = entities[0] as AeeActiveSession;
            }
        }

        /// <summary>
        /// Reads the terminal id, customer number and four address header lines for a user role,
        /// then lets station code data replace them when that setting is on.
        /// </summary>
        public static void GetCustomerNumberAndTerminalID(AEPersistence persistence, AeeBusRole userBusrole, out string customerNumber, out string terminalID, out string originator, out string[] headerLines)
        {
            customerNumber = null;
            terminalID = null;
            originator = customerNumber = customerNumber;
            headerLines = null;

            //query for the Busrole
            EntityQuery query = new EntityQuery(typeof(AeeBusRole), "aeebusrole.obid=:obid", new string[] { "obid" }, new object[] { userBusrole.OID.OBID.ToByteArray() });

            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), "TID", "MasterTerminalId", "ML"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "CustomerNumber", "CN"));
            

            EntityList entities = persistence.ExecuteQuery(query);

            //Return the terminal id and customer number
            if (entities != null && entities.Count != 0)
            {
               
                // The terminal id is also used as the originator; both stay null when the role
                // query returns no row.
                AeeBusRole tmpBusrole = (AeeBusRole)entities[0];
                    terminalID = tmpBusrole.TerminalId.MasterTerminalId.TerminalId;
                    originator = terminalID;
                    // Without a linked customer number the header lines are four empty strings
                    // rather than null, so the length check in LogonSSO still copies them.
                    if (tmpBusrole.TerminalId.MasterTerminalId.CustomerNumber != null)
                    {
                        MasterList_CustomerNumber cn = tmpBusrole.TerminalId.MasterTerminalId.CustomerNumber;
                        customerNumber = cn.CustomerNumber;
                        //for security purposes, we will move the address fields from the masterlist_customernumber to this method like we used to before
                        headerLines = new string[4];
                        headerLines[0] = cn.AddressLine1;
                        headerLines[1] = cn.AddressLine2;
                        headerLines[2] = cn.AddressLine3;
                        headerLines[3] = cn.AddressLine4;
                    }
                    else
                    {
                        //fix for dealer uat defect id 47998
                        headerLines = new string[4];
                        headerLines[0] = string.Empty;
                        headerLines[1] = string.Empty;
                        headerLines[2] = string.Empty;
                        headerLines[3] = string.Empty;
                    }
            }

            //just double-checking that for stationcodes
            if (ConfigManager.GetBoolean("UseStationCodes", false))
                GetStationCodeDetails(persistence, userBusrole.OBID, ref customerNumber, ref terminalID, ref headerLines);
        }

        /// <summary>
        /// Replaces customer number, terminal id and header lines from the first station code
        /// linked to the user role; when none is linked the ref values are left unchanged.
        /// </summary>
        private static void GetStationCodeDetails(AEPersistence persist, Guid userBusRoleOBID, ref string customerNumber, ref string terminalID, ref string[] headerLines)
        {
            // The third argument asks Search to load the StationCode association with each row,
            // which the assignments below read.
            EntityList<Masterlist_StationCode> statList = (EntityList<Masterlist_StationCode>)persist.Search(@"aeebusrole_fk=:busroleId", null, typeof(Masterlist_StationCode), new string[] { "StationCode" }, new string[] { "busroleId" }, new object[] { userBusRoleOBID }, 0);

            // Only the first station code is used even when more rows come back.
            if (statList.Count >= 1)
            {
                //Assign the values as desired
                customerNumber = statList[0].StationCode.CustomerNumber.Substring(0, 4).PadRight(6, ' '); //Trim because data has a 1 letter prefix in them.
                // Both values start from the first four characters of the station customer number:
                // for "ABCD9", customerNumber becomes "ABCD" plus two spaces (six characters) and
                // terminalID becomes "ABCD0000" (eight characters).
                terminalID = statList[0].StationCode.CustomerNumber.Substring(0, 4).PadRight(8, '0');

                // A null array, which happens when the role query found no row, is replaced so the
                // four address lines below can be stored.
                if (headerLines == null)
                    headerLines = new string[4];

                headerLines[0] = statList[0].StationCode.AddressLine1;
                headerLines[1] = statList[0].StationCode.AddressLine2;
                headerLines[2] = statList[0].StationCode.AddressLine3;
                headerLines[3] = statList[0].StationCode.AddressLine4;
            }
        }


        /// <summary>
        /// Marks the session deleted and saves it through the given persistence, so the delete
        /// belongs to the caller's transaction and commits or aborts with it.
        /// </summary>
        private static void DeleteActiveSession(OraclePersistence persistence, AeeActiveSession session)
        {
            session.Delete();
            persistence.SaveEntity(session);
        }

        /// <summary>
        /// Builds an unsaved session linked to company and user role, with both timestamps set to
        /// now; the caller saves it.
        /// </summary>
        public static AeeActiveSession CreateActiveSessionEntity(string IPAddress, string clientInformation, AeeBusRole company, AeeBusRole userBusRole, SystemEnum system)
        {
            AeeActiveSession activeSession = new AeeActiveSession();
            activeSession.DateCreated = DateTime.Now;
            activeSession.LastAccessed = DateTime.Now;
            activeSession.ClientIP = IPAddress;
            activeSession.ClientInformation = clientInformation;
            activeSession.AddAssociated("Company", company);
            activeSession.AddAssociated("AeeBusRole", userBusRole);
            activeSession.System = system;
            AxTrace.TraceMessage("Creating new session (oracle format) {0}", DataConversions.ConvertGuidToOracleRaw(activeSession.OID.OBID)); 

            return activeSession;
        }
        #endregion

        #region UserAccess
        /// <summary>
        /// Gets the customized user permissions by user id
        /// </summary>
        /// <param name="userID">The user ID</param>
        /// <param name="workProviderID">WorkProvider id</param>
        /// <param name="hasCustomizedPermissions">return the permissions by user?</param>
        /// <param name="persistence">The persistence</param>
        /// <returns>Collection of Permissions by Role of Custom Permissions by User</returns>
        public static EntityList<Permission> GetUserAccess(Guid userID, Guid workProviderID, out bool hasCustomizedPermissions, SystemEnum? system, AEPersistence persistence)
        {
            // Returns the user's own permissions when any exist, otherwise those of the first role
            // found for the user and work provider, otherwise an empty list; a null system means
            // all systems.
            hasCustomizedPermissions = false;

            //Get access to ALL systems
            EntityList<Permission> userAccess = system == null ? GetAssignedPermissionsByUser(userID, persistence) : GetAssignedPermissionsByUser(userID, (SystemEnum)system, persistence);

            // Any user-level permission at all replaces role permissions completely, and
            // hasCustomizedPermissions reports that case.
            if (userAccess.Count > 0)
            {
                hasCustomizedPermissions = true;
                return userAccess;
            }

            //Get roles by user ID               
            EntityList<AExpressRole> roles = GetUserRoles(userID, workProviderID, persistence);

            // When a user has several roles for the work provider, only the first returned role
            // supplies permissions.
            if (roles.Count != 0)
            {
                return system == null ? GetAssignedPermissionsByRole(roles[0].OBID, persistence) : GetAssignedPermissionsByRole(roles[0].OBID, (SystemEnum)system, persistence);
            }

            return new EntityList<Permission>(0);
        }

        /// <summary>
        /// Shortcut that fetches permissions for all systems.
        /// </summary>
        public static EntityList<Permission> GetUserAccess(Guid userID, Guid workProviderID, out bool hasCustomizedPermissions, AEPersistence persistence)
        {
            return GetUserAccess(userID, workProviderID, out hasCustomizedPermissions, null, persistence);
        }

        /// <summary>
        /// Returns the roles assigned to the user through USER_ROLE whose role belongs to the given
        /// work provider.
        /// </summary>
        public static EntityList<AExpressRole> GetUserRoles(Guid userID, Guid workProviderID, AEPersistence persistence)
        {
            string[] par = new string[] { "USERID", "WORKPROVIDER_FK" };
            object[] val = new object[] { userID.ToByteArray(), workProviderID.ToByteArray() };
            EntityList<AExpressRole> roles = (EntityList<AExpressRole>)persistence.Search("AExpressRole.OBID IN (SELECT U.AEXPRESSROLE_FK "
                                                                                        + "  FROM USER_ROLE U INNER JOIN AEXPRESSROLE A ON (U.AEXPRESSROLE_FK = A.OBID) "
                                                                                        + "   WHERE U.AEEBUSROLE_FK = :USERID AND A.WORKPROVIDER_FK = :WORKPROVIDER_FK)", null, typeof(AExpressRole), par, val, 1);
            return roles;
        }

        /// <summary>
        /// Permissions linked to the role through ENTITIES_PERMISSION and limited to one system,
        /// loaded with their parent and menu.
        /// </summary>
        public static EntityList<Permission> GetAssignedPermissionsByRole(Guid roleID, SystemEnum system, AEPersistence persistence)
        {
            EntityQuery query = new EntityQuery(typeof(Permission), "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION ep where ep.AEXPRESSROLE_FK = :AEXPRESSROLE_FK) AND Permission.SYSTEM_FK = :SYSTEM_FK", new string[] { "AEXPRESSROLE_FK", "SYSTEM_FK" }, new object[] { roleID.ToByteArray(), (int)system });
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "Parent", "Parent"));
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "AExpressMenu", "mnu"));
            

            return (EntityList<Permission>)query.Execute(persistence);
        }

        /// <summary>
        /// Permissions linked to the company instead of a role or user, limited to one system; only
        /// the parent is loaded with them.
        /// </summary>
        public static EntityList<Permission> GetAssignedPermissionsByCompany(Guid CompanyID, SystemEnum system, AEPersistence persistence)
        {
            EntityQuery query = new EntityQuery(typeof(Permission), "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION ep where ep.COMPANY_FK = :COMPANY_FK) AND Permission.SYSTEM_FK = :SYSTEM_FK", new string[] { "COMPANY_FK", "SYSTEM_FK" }, new object[] { CompanyID.ToByteArray(), (int)system });
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "Parent", "Parent"));

            return (EntityList<Permission>)query.Execute(persistence);
        }

        /// <summary>
        /// Same as the system-specific overload, but for every SystemEnum value at once.
        /// </summary>
        public static EntityList<Permission> GetAssignedPermissionsByRole(Guid roleID, AEPersistence persistence)
        {
            // The IN list is built from the integer values of every SystemEnum member, for example
            // members 1, 2 and 5 give "1,2,5", so only permissions of known systems are returned.
            string systems = String.Join(",", Enum.GetValues(typeof(SystemEnum)).Cast<SystemEnum>().Select(v => (int)v).ToList());
            EntityQuery query = new EntityQuery(typeof(Permission), "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION ep where ep.AEXPRESSROLE_FK = :AEXPRESSROLE_FK) AND Permission.SYSTEM_FK IN(" + systems + ")", new string[] { "AEXPRESSROLE_FK" }, new object[] { roleID.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "Parent", "Parent"));
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "AExpressMenu", "mnu"));

            return (EntityList<Permission>)query.Execute(persistence);
        }

        private static EntityList<Permission> GetAssignedPermissionsByUser(Guid userID, SystemEnum system, AEPersistence persistence)
        {
            EntityQuery query = new EntityQuery(typeof(Permission), "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION ep where ep.USER_FK = :USER_FK) AND Permission.SYSTEM_FK = :SYSTEM_FK", new string[] { "USER_FK", "SYSTEM_FK" }, new object[] { userID.ToByteArray(), (int)system });
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "Parent", "Parent"));
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "AExpressMenu", "mnu"));

            return (EntityList<Permission>)query.Execute(persistence);
        }

        /// <summary>
        /// User-level permissions for every SystemEnum value, using the same IN list as the role
        /// version.
        /// </summary>
        public static EntityList<Permission> GetAssignedPermissionsByUser(Guid userID, AEPersistence persistence)
        {
            string systems = String.Join(",", Enum.GetValues(typeof(SystemEnum)).Cast<SystemEnum>().Select(v => (int)v).ToList());
            EntityQuery query = new EntityQuery(typeof(Permission), "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION ep where ep.USER_FK = :USER_FK) AND Permission.SYSTEM_FK IN(" + systems + ")", new string[] { "USER_FK" }, new object[] { userID.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "Parent", "Parent"));
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "AExpressMenu", "mnu"));

            return (EntityList<Permission>)query.Execute(persistence);
        }

        /// <summary>
        /// Turns the control-set attributes linked to a role into flat ControlSet items, taking the
        /// element fields from each attribute's CsElement.
        /// </summary>
        public static EntityList<ControlSet> GetControlSetByRole(Guid roleID, AEPersistence persistence)
        {
            // Get the CS Attributes assigned to the role via permissions.
            EntityQuery query = new EntityQuery(typeof(CsAttributes), "(CSDEFINITION_FK IS NULL AND ep.AEXPRESSROLE_FK = :AEXPRESSROLE_FK)", new string[] { "AEXPRESSROLE_FK" }, new object[] { roleID.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(CsAttributes), null, "CsElement", "elem"));
            query.AddAssociation(new QueryAssociation(typeof(CsAttributes), null, "Permission", "perm"));
            query.AddAssociation(new QueryAssociation(typeof(CsAttributes), null, "Entities_Permission", "ep"));

            EntityList entityList = query.Execute(persistence);

            EntityList<ControlSet> controlSet = new EntityList<ControlSet>(0);

            // Each attribute yields one ControlSet; an empty query result gives an empty list, not
            // null.
            foreach (CsAttributes item in entityList)
            {
                controlSet.Add(new ControlSet()
                {
                    AttributeName = item.AttributeName,
                    AttributeValue = item.AttributeValue,
                    Condition = item.Condition,
                    ElementType = item.CsElement.ElementType,
                    Label = item.CsElement.Label,
                    ParentUrl = item.CsElement.ParentUrl,
                    Selector = item.CsElement.Selector
                });
            }

            return controlSet;
        }
        #endregion

        #region ManufPermissions

        /// <summary>
        /// Builds comma-separated manufacturer codes per vehicle type for the user's company; all
        /// three strings stay empty when the company has no business category.
        /// </summary>
        private static void GenerateManufPermissions(out string manufPermissionsCar, out string manufPermissionsBike, out string manufPermissionsCommercial, AeeBusRole user, AeeCompanyOptions compoptions, AEPersistence persistence)
        {
            AxTrace.TraceEnter();

                manufPermissionsCar = "";
                manufPermissionsBike = "";
                manufPermissionsCommercial = "";

                try
                {

                    if (!compoptions.IsNull.BusCategory)
                    {
                       BusCategoryEnum busCategory = compoptions.BusCategory;
                       bool manufPermissions = true;

                       // Lessor and Insurer companies get no manufacturer lists; the car string is
                       // set to the marker "INSURER" and the other two stay empty.
                       if (busCategory == BusCategoryEnum.Lessor || busCategory == BusCategoryEnum.Insurer)
                           manufPermissions = false;

                        if (!manufPermissions)
                        {
                            manufPermissionsCar = "INSURER";
                            return;
                        }

                        // The manufacturer links are looked up by the company key of the user
                        // role, not by the company options passed in.
                        Guid companyOBID = user.Associated["Company"].AssociationKey.OBID;

                        EntityQuery query = new EntityQuery(typeof(Manuf_Company), "company_fk=:obid", new string[] { "obid" }, new object[] { companyOBID });

                        query.AddAssociation(new QueryAssociation(typeof(Manuf_Company), null, "Manuf", typeof(BMSManufacturer), "BMSManufacturer"));

                        EntityList list = persistence.ExecuteQuery(query);

                        // Links without a vehicle type are skipped; each remaining link can add
                        // its manufacturer code to at most one of the three strings.
                        foreach (Manuf_Company mc in list)
                        {
                            if (mc.IsNull.VehicleType)
                                continue;

                            VehicleTypeEnum VehicleType = mc.VehicleType;
                            BMSManufacturer bmsManuf = mc.Manuf;
                            Guid manufID = bmsManuf.OBID;

                            EntityQuery query2 = new EntityQuery(typeof(BMSModel), "bmsmanufacturer_fk=:manfid", new string[] { "manfid" }, new object[] { manufID });

                            EntityList list2 = persistence.ExecuteQuery(query2);

                            // The loop stops at the first model whose type matches the link's
                            // vehicle type, so a manufacturer code is added once however many
                            // models match; a manufacturer with no matching model adds nothing.
                            int hasModels = 0;
                            foreach (BMSModel model in list2)
                            {
                                switch (VehicleType)
                                {
                                    case VehicleTypeEnum.AXFullCar:
                                        if (model.VehicleType == VehicleTypeEnum.AXFullCar)
                                        {
                                            if (manufPermissionsCar == "")
                                                manufPermissionsCar = bmsManuf.Code;
                                            else
                                                manufPermissionsCar = manufPermissionsCar + "," + bmsManuf.Code;
                                            hasModels++;
                                        }
                                        break;
                                    case VehicleTypeEnum.AXFullCV:
                                        if (model.VehicleType == VehicleTypeEnum.AXFullCV)
                                        {

                                            if (manufPermissionsCommercial == "")
                                                manufPermissionsCommercial = bmsManuf.Code;
                                            else
                                                manufPermissionsCommercial = manufPermissionsCommercial + "," + bmsManuf.Code;
                                            hasModels++;
                                        }
                                        break;
                                    case VehicleTypeEnum.AXFullMotorcycle:
                                        if (model.VehicleType == VehicleTypeEnum.AXFullMotorcycle)
                                        {
                                            if (manufPermissionsBike == "")
                                                manufPermissionsBike = bmsManuf.Code;
                                            else
                                                manufPermissionsBike = manufPermissionsBike + "," + bmsManuf.Code;
                                            hasModels++;
                                        }
                                        break;
                                }
                                // Worked example: links for manufacturers with codes A and B, both
                                // typed AXFullCar and each with a car model, give
                                // manufPermissionsCar "A,B".
                                if (hasModels != 0)
                                {
                                    break;
                                }
                            }
                        }
                        
                    }
                }
                finally
                {
                    AxTrace.TraceExit();
                }

        }
        #endregion

        #region Session handling

        /// <summary>
        /// Calls a stored procedure to refresh the last-access time of a session for one system;
        /// failures are ignored and nothing tells the caller.
        /// </summary>
        public static void UpdateRefreshTimeActiveSession(Guid sessionId, SystemEnum system)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                try
                {
                    OracleCommand cmd = new OracleCommand("AMC_SERVICES.UpdateSessionTime", persistence.OpenConnection().OracleConnection);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    OracleParameter parSesId = cmd.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
                    parSesId.Value = sessionId.ToByteArray();

                    OracleParameter parSysIn = cmd.Parameters.Add(new OracleParameter("inSystem", OracleDbType.Int32));
                    parSysIn.Value = (int)system;

                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // Swallow it
                }
                finally
                {
                    persistence.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Removes one session through a stored procedure; errors are discarded, so a failed delete
        /// cannot be detected here.
        /// </summary>
        public static void DeleteActiveSession(Guid sessionId)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                try
                {
                    OracleCommand cmd = new OracleCommand("AMC_SERVICES.DeleteActiveSession", persistence.OpenConnection().OracleConnection);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    OracleParameter parSesId = cmd.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
                    parSesId.Value = sessionId.ToByteArray();

                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // Swallow it
                }
                finally
                {
                    persistence.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Removes all sessions of a user role for one system through a stored procedure, again
        /// discarding any error.
        /// </summary>
        public static void DeleteActiveSessions(AeeBusRole aeebusRole, SystemEnum system)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                try
                {
                    OracleCommand cmd = new OracleCommand("AMC_SERVICES.DeleteActiveSessions", persistence.OpenConnection().OracleConnection);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    OracleParameter parUserId = cmd.Parameters.Add(new OracleParameter("inUserId", OracleDbType.Raw));
                    parUserId.Value = aeebusRole.OBID.ToByteArray();

                    OracleParameter parSysIn = cmd.Parameters.Add(new OracleParameter("inSystem", OracleDbType.Int32));
                    parSysIn.Value = (int)system;

                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // Swallow it
                }
                finally
                {
                    persistence.CloseConnection();
                }
            }
        }
        #endregion

        #region SSO

        /// <summary>
        /// Builds a reduced LogonData for the single sign-on path: currency, offline limits,
        /// password expiry and the two entities, without permissions, terminal data or session
        /// handling.
        /// </summary>
        private static LogonData GetLogonDataFromEntities(AeeCompanyOptions aeecomanyopt, AeeBusRole aeebusrole)
        { 
            LogonData logonData  = new LogonData();
            logonData = new LogonData();

            if (aeecomanyopt.DefaultCurrency != null)
            {
                logonData.DefaultCurrency = aeecomanyopt.DefaultCurrency;
            }

            if (aeecomanyopt.IsNull.MaxCalculationOffline)
                logonData.MaxCalculationOffline = -1;
            else
                logonData.MaxCalculationOffline = aeecomanyopt.MaxCalculationOffline;

            if (aeecomanyopt.IsNull.MaxDaysOffline)
                logonData.MaxDaysOffline = -1;
            else
                logonData.MaxDaysOffline = aeecomanyopt.MaxDaysOffline;

            // Same expiry rule as in LogonSSO, but here company options are not checked for null
            // before they are read.
            TimeSpan timeSinceExpiryChange = aeebusrole.PasswordExpiry - DateTime.Now;


                logonData.AlmostExpired = timeSinceExpiryChange <= TimeSpan.FromDays(aeecomanyopt.PasswordExpiryNotification);
            logonData.DaysUntilExpiry = timeSinceExpiryChange.Days;
            logonData.UserHasEmail = !string.IsNullOrEmpty(aeebusrole.Email);


            logonData.AeeCompanyOptions = aeecomanyopt;

            
            logonData.AeeBusRole = aeebusrole;

            return logonData;
        
        }
        /// <summary>
        /// Logs on to a system using an existing single sign-on session.
        /// </summary>
        /// <param name="sessionId">The existing session ID</param>
        /// <param name="system">The calling system</param>
        /// <param name="logonResult">output logon data</param>
        /// <returns>logon result</returns>
        public static ReturnCode LoginSSO_Systems(Guid sessionId, SystemEnum system, out LogonData logonResult)
           
            {

                // SessionTimedOut is returned whenever no base session with the given id is found.
                ReturnCode returnCode = ReturnCode.SessionTimedOut;
                logonResult = new LogonData();

                AeeCompanyOptions companyOptions = null;
                AeeActiveSession curentSession = null;
                using (AEPersistence persistence = new AEPersistence())
                {
                    // The base session is always looked up under SystemEnum.Ace, whichever system
                    // is asking; the requested system only keys the SSO row below.
                    curentSession = GetActiveSessionInformation(persistence, sessionId, SystemEnum.Ace);
                    if (curentSession != null)
                    {
                        // The company loaded with the session is copied onto its user role before
                        // it goes into the result.
                        curentSession.AeeBusRole.Company = curentSession.Company;
                        // Company options are read through a separate persistence opened by
                        // GetCompanyCode.
                        companyOptions = GetCompanyCode(curentSession.Company.OBID);
                        logonResult = GetLogonDataFromEntities(companyOptions, curentSession.AeeBusRole);

                        // One SSO row per session and system is kept: it is created on the first
                        // call for a system and reused afterwards, and Success is returned in both
                        // cases.
                        var sso_session = GetSSOActiveSessionInformation(persistence, sessionId, system);
                        if (sso_session == null)
                        {
                            SSO_AeeActiveSession ssoActiveSession = CreateSSOActiveSessionEntity(sessionId, system);
                            persistence.SaveEntity(ssoActiveSession);
                        }
                        returnCode = ReturnCode.Success;
                    }
                }

                return returnCode;

            }

        /// <summary>
        /// Builds an unsaved SSO row pointing to an existing session by key, with both timestamps
        /// set to now.
        /// </summary>
        public static SSO_AeeActiveSession CreateSSOActiveSessionEntity(Guid sessionId, SystemEnum system)
        {
            SSO_AeeActiveSession SSOActiveSession = new SSO_AeeActiveSession();

            // A new session object carrying only the existing id is used as the reference, so the
            // SSO row links to the stored session through that key.
            AeeActiveSession activeSession = new AeeActiveSession();
            activeSession.OID.OBID = sessionId;
            SSOActiveSession.AeeActiveSession = activeSession;
            
            SSOActiveSession.DateCreated = DateTime.Now;
            SSOActiveSession.LastAccessed = DateTime.Now;
            SSOActiveSession.System = system;
            return SSOActiveSession;
        }

        /// <summary>
        /// Loads a session by id and system together with its user role and company; returns null
        /// when there is no such row.
        /// </summary>
        public static AeeActiveSession GetActiveSessionInformation(OraclePersistence persistence, Guid SessionId, SystemEnum system)
        {
            // Can only have one session
            EntityList entities = null;
            AeeActiveSession activeSession = null;
            // The fourth argument lists the associations to load with the session, which
            // LoginSSO_Systems reads right away.
            entities = persistence.Search("AeeActiveSession.OBID = :OBID and AeeActiveSession.SYSTEM_FK = :SystemFK", null, typeof(AeeActiveSession), new string[] { "AeeBusRole", "Company" }, new string[] { "OBID", "SystemFK" }, new object[] { SessionId.ToByteArray(), (int)system }, 0);

            if (entities != null && entities.Count > 0)
            {
                activeSession = entities[0] as AeeActiveSession;
            }
            return activeSession;
        }

        /// <summary>
        /// Finds the SSO row that links a session id to one system, or null when that system has
        /// not been attached yet.
        /// </summary>
        public static SSO_AeeActiveSession GetSSOActiveSessionInformation(OraclePersistence persistence, Guid SessionId, SystemEnum system)
        {
            // Can only have one session
            EntityList entities = null;
            SSO_AeeActiveSession activeSession = null;
            entities = persistence.Search("SSO_AeeActiveSession.AEEACTIVESESSION_FK = :OBID and SSO_AeeActiveSession.SYSTEM_FK = :SystemFK", null, typeof(SSO_AeeActiveSession), null, new string[] { "OBID", "SystemFK" }, new object[] { SessionId.ToByteArray(), (int)system }, 0);

            if (entities != null && entities.Count > 0)
            {
                activeSession = entities[0] as SSO_AeeActiveSession;
            }
            return activeSession;
        }
        /// <summary>
        /// Reads the first company options row for a company key through its own persistence,
        /// returning null when there is none.
        /// </summary>
        static AeeCompanyOptions GetCompanyCode(Guid companyId)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                persistence.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(AeeCompanyOptions), "COMPANY_FK = :COMPANY_FK", new string[] { "COMPANY_FK" }, new object[] { companyId.ToByteArray() });
                EntityList  list = persistence.ExecuteQuery(query); 
                if (list != null && list.Count > 0)
                {
                    return (AeeCompanyOptions)list[0];
                }
                return null;
            }
        }
        #endregion


    }
}
