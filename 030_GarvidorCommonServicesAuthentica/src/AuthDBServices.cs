/*
 * Stores and reads the authentication database's companies, users, audit log entries and login
 * sessions through static methods, each of which opens its own AuthServicePersistence in a using
 * block unless one is passed in. Company and user creation first looks for an existing row by
 * company code (and login name) and returns it if found. Otherwise it saves the new entity and its
 * audit entry in one transaction, which is aborted and rethrown as AuthenticationException on
 * failure. Audit writers build an AuditLog linked to the changed company or user and to the acting
 * user, optionally with an AuditLogChange child holding old and new values. Extended sessions are
 * created, touched, ended and validated against database time, so StartTime, LastAccessed and
 * EndTime are compared on one clock.
 */
using System;
using System.Security.Cryptography;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share nothing but the database itself.
    /// </summary>
    public class AuthDBServices
    {
        #region Private methods
        
        /// <summary>
        /// Saves an entity together with its associated entities. A null persist makes the method
        /// create a persistence, call itself once with it and dispose it; the inner call takes the
        /// else branch, so the recursion stops after one level.
        /// </summary>
        private static void SaveEntityGroup(DocumentEntity toSave, AuthServicePersistence persist)
        {
            if (persist == null)
            {
                //no persistence implementation provided, we need to do our own persistence handling
                using (AuthServicePersistence ps = new AuthServicePersistence())
                {
                    SaveEntityGroup(toSave, ps);
                }
            }
            else
            {
                persist.SaveEntityGroup(toSave);
            }
        }

        #endregion Private methods

        [Obsolete("Please use IGCCConfiguration instead")]
        public static EntityList<AppDefinition> GetApplicationsForUser(Guid userId)
        {
            // Delegates entirely to WELMELIOConfiguration; the attribute makes the compiler warn
            // every caller of this method.
            return new WELMELIOConfiguration().GetAppDefinitionsForUser(userId);
        }

        #region Company handling

        /// <summary>
        /// Create a company definition and return it
        /// If there is already a company in the db with this companycode that company is returned
        /// </summary>
        public static CompanyDefinition CreateCompanyDefinition(Guid actionedByUserId, BusinessRole newCompany)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                // The duplicate lookup below runs on this open connection, before any transaction
                // is started.
                persist.OpenConnection();

                // Matching is case-insensitive on the company code, so creating "acme" while
                // "ACME" exists returns the stored row unchanged and writes no audit entry.
                CompanyDefinition companyDef = FindCompanyDefinition(newCompany.CompanyCode, persist);
                if (companyDef != null)
                    //already there bomb out, they should have called update.
                    return companyDef;

                try
                {
                    // The company row and its audit entry are saved in this one transaction, so
                    // either both are committed or, through Abort in the catch, neither is.
                    persist.Enlist(EnlistMethodEnum.NewTransaction);
                    companyDef = new CompanyDefinition();

                    // The new definition reuses the business role's OBID, so the company keeps the
                    // identifier the caller already holds; that is also why the audit entry below
                    // can pass newCompany.OBID.
                    companyDef.OID.OBID = newCompany.OID.OBID;
                    
                    companyDef.Description = newCompany.Description;//in the this case the fullname is being passed in the description field
                    companyDef.CompanyCode = newCompany.CompanyCode;
                    
                    // IsNull.Status is true when the caller left Status unset; such companies
                    // start Active rather than taking the enum's default value.
                    if (!newCompany.IsNull.Status)
                        companyDef.Status = newCompany.Status;//only update if there was actually a status passed through
                    else
                        companyDef.Status = AccessStatusEnum.Active;

                    persist.SaveEntity(companyDef);

                    WriteCompanyAuditAction(actionedByUserId, newCompany.OBID, AuditActionEnum.CreateCompany, null, persist);

                    persist.Commit();

                }
                catch (Exception e)
                {
                    // Abort runs only when a transaction is open, since the failure may have come
                    // from Enlist itself; any exception, including one from the audit write,
                    // surfaces as AuthenticationException.
                    if (persist.IsInTransaction())
                        persist.Abort();

                    throw new AuthenticationException(e);
                }
                finally
                {
                    // Closes the connection on both success and failure; the using block then
                    // disposes the persistence.
                    persist.CloseConnection();
                }

                return companyDef;
            }
        }

        /// <summary>
        /// Updates a company definition.
        /// If the company cannot be found CompanyNotFound is returned.
        /// </summary>
        public static AuthResult UpdateCompanyDefinition(Guid actionedByUserId, BusinessRole company)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                // Looks the company up by OBID rather than by code, so a request that changes
                // CompanyCode still finds the row; an unknown OBID returns CompanyNotFound before
                // any transaction starts.
                CompanyDefinition companyDef = FindCompanyDefinition(company.OBID, persist);
                if (companyDef == null)
                    return AuthResult.CompanyNotFound;

                try
                {
                    persist.OpenConnection();
                    persist.Enlist(EnlistMethodEnum.NewTransaction);
                    // Unlike creation, Status is copied as given, with no IsNull.Status check.
                    companyDef.Description = company.Description;
                    companyDef.CompanyCode = company.CompanyCode;
                    companyDef.Status = company.Status;

                    persist.SaveEntity(companyDef);

                    WriteCompanyAuditAction(actionedByUserId, companyDef.OBID, AuditActionEnum.CreateCompany, null, persist);

                    persist.Commit();

                    // The finally block still runs after this return and closes the connection.
                    return AuthResult.Success;
                }
                catch (Exception e)
                {
                    if (persist.IsInTransaction())
                        persist.Abort();
                    throw new AuthenticationException(e);
                }
                finally
                {
                    persist.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Create a user definition and return the user definition
        /// If a user definition for the user is already on the system it returns the one on the database
        /// It throws a AuthenticationException if something goes wrong
        /// </summary>
        public static UserDefinition CreateUserDefinition(Guid actionedByUserId, BusinessRole newUser)
        {
            UserDefinition userDef = null;
            
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                persist.OpenConnection();

                // An existing user with the same company code and login name, compared
                // case-insensitively, is returned as-is. The connection is closed here explicitly
                // because this early return skips the try/finally below.
                UserDefinition existingUser = FindUserDefinition(newUser.CompanyCode, newUser.LoginName, persist);
                if (existingUser != null)
                {
                    persist.CloseConnection();
                    return existingUser;
                }
                

                try{
                    persist.Enlist(EnlistMethodEnum.NewTransaction);
                    userDef = new UserDefinition();

                    // DatabaseDateTime is read once and copied into the other three dates, so a
                    // new user's creation, password change, activity and login times are
                    // identical.
                    userDef.CreationDate = persist.DatabaseDateTime;
                    userDef.LastPasswordChangedDate = userDef.CreationDate;
                    userDef.LastActivityDate = userDef.CreationDate;
                    userDef.LastLoginDate = userDef.CreationDate;
                    
                    userDef.OID.OBID = newUser.OID.OBID;
                    userDef.LoginName = newUser.LoginName;
                    userDef.FirstName = newUser.FirstName;
                    userDef.LastName = newUser.LastName;
                    userDef.CompanyCode = newUser.CompanyCode;
                    userDef.Status = AccessStatusEnum.Active;
                    userDef.Description = newUser.Description;
                    // Only the result of PasswordHelper.HashPassword is stored; the password from
                    // the business role is not written anywhere else.
                    userDef.Password = PasswordHelper.HashPassword(newUser.Password);
                    userDef.EMail = newUser.EMail;
                    // Both failure counters start at zero and the account starts unlocked and
                    // approved, so nothing further is needed before the user is active.
                    userDef.FailedPwdCount = userDef.FailedPwdAnsCount = 0;
                    userDef.IsLockedOut = false;
                    userDef.IsApproved = true; //if its going to get sent over in the busienssrole constructor then assume that the password is already set so that its approved and correct etc.

                    persist.SaveEntity(userDef);
                    // Goes through the private BusinessRole overload, which uses newUser.OBID;
                    // because OID.OBID was copied above, the audit entry points at the new row.
                    WriteAuditAction(actionedByUserId, newUser, AuditActionEnum.CreateUser,null,persist);

                    persist.Commit();
                }
                catch (Exception e)
                {
                    if (persist.IsInTransaction())
                        persist.Abort();
                    throw new AuthenticationException(e);
                }
                finally
                {
                    persist.CloseConnection();
                }
            }
            return userDef;
        }

        /// <summary>
        /// Builds an unsaved AuditLog tied to the company and the acting user; the caller chooses
        /// which persistence saves it.
        /// </summary>
        private static AuditLog CreateCompanyAuditLogEntry(Guid changedById, Guid changedCompanyId, AuditActionEnum actionType, string details)
        {
            AuditLog auditLog = new AuditLog();
            auditLog.Associated["ChangedCompany"].AssociationKey.OBID = changedCompanyId;
            auditLog.Associated["ChangedBy"].AssociationKey.OBID = changedById;
            auditLog.AuditAction = actionType;
            auditLog.Details = details;
            // AuthServicePersistence.DateTime opens its own short-lived connection to read
            // database time, separate from any persistence the caller holds.
            auditLog.EntryDate = AuthServicePersistence.DateTime;

            return auditLog;
        }

        /// <summary>
        /// Same as the company variant, but the changed entity is linked through the "ChangedUser"
        /// association.
        /// </summary>
        private static AuditLog CreateUserAuditLogEntry(Guid changedById, Guid changedUserId, AuditActionEnum actionType, string details)
        {
            AuditLog auditLog = new AuditLog();
            auditLog.Associated["ChangedUser"].AssociationKey.OBID = changedUserId;
            auditLog.Associated["ChangedBy"].AssociationKey.OBID = changedById;
            auditLog.AuditAction = actionType;
            auditLog.Details = details;
            auditLog.EntryDate = AuthServicePersistence.DateTime;

            return auditLog;
        }


        /// <summary>
        /// Logs an audit entry for a company that applies to the current time
        /// </summary>
        public static void WriteCompanyAuditAction(Guid changedById, Guid changedCompanyId, AuditActionEnum actionType, string details,AuthServicePersistence persistence)
        {
            try
            {
                //log the audit txn
                AuditLog auditLog = CreateCompanyAuditLogEntry(changedById, changedCompanyId, actionType, details);
                persistence.SaveEntity(auditLog);
            }
            catch (Exception e)
            {
                throw new AuthenticationException(e);
            }
        }

        /// <summary>
        /// Opens a persistence just for this one entry and disposes it afterwards; the write is not
        /// tied to any transaction the caller has open elsewhere.
        /// </summary>
        public static void WriteCompanyAuditAction(Guid changedById, Guid changedCompanyId, AuditActionEnum actionType, string details)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                WriteCompanyAuditAction(changedById, changedCompanyId, actionType, details, persist);
            }
        }

        public static void WriteCompanyAuditAction(Guid changedById, string companyCode, AuditActionEnum actionType, string details)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                // Resolves the code case-insensitively to the company's OBID; an unknown code
                // throws rather than writing an entry with no company.
                CompanyDefinition companyDef = FindCompanyDefinition(companyCode,persist);

                if (companyDef != null)
                    WriteCompanyAuditAction(changedById, companyDef.OBID, actionType, details, persist);
                else
                    throw new AuthenticationException("Cannot find company " + companyCode + " in WriteCompanyAuditAction");  
            }
            
        }

        /// <summary>
        /// Logs an audit entry for a company that applies to the current time
        /// </summary>
        public static void WriteCompanyAuditAction(Guid changedById, string companyCode, AuditActionEnum actionType, string oldValue,string newValue,AuditFieldEnum changedField)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                CompanyDefinition companyDef = FindCompanyDefinition(companyCode, persist);

                if (companyDef != null)
                    WriteCompanyAuditAction(changedById, companyDef.OBID, actionType, oldValue, newValue, changedField);
                else
                    throw new AuthenticationException("Cannot find company: " + companyCode + " in WriteCompanyAuditAction");  
            }
        }

        /// <summary>
        /// Adds one AuditLogChange child carrying the field with its old and new values; Details on
        /// the log itself is left null.
        /// </summary>
        public static void WriteCompanyAuditAction(Guid changedById, Guid changedCompanyId, AuditActionEnum actionType, string oldValue, string newValue, AuditFieldEnum changedField)
        {
            try
            {
                AuditLog auditLog = CreateCompanyAuditLogEntry(changedById, changedCompanyId, actionType, null);
                AuditLogChange auditLogChange = auditLog.AddAssociated("AuditLogChange") as AuditLogChange;

                auditLogChange.NewValue = newValue;
                auditLogChange.OldValue = oldValue;
                auditLogChange.Field = changedField;
                
                // The group save stores the log and its AuditLogChange child together; passing
                // null makes SaveEntityGroup open and dispose a persistence of its own.
                AuthDBServices.SaveEntityGroup(auditLog, null);
            }
            catch (Exception e)
            {
                throw new AuthenticationException(e);
            }
        }
        #endregion Company Handling

        #region user handling 

        /// <summary>
        /// Logs an audit entry for a user.
        /// </summary>
        public static void WriteAuditAction(Guid changedById, Guid changedUser, AuditActionEnum actionType, string details, AuthServicePersistence persist)
        {
            try
            {
                if (persist == null)
                {
                    using (AuthServicePersistence ps = new AuthServicePersistence())
                    {
                        WriteAuditAction(changedById, changedUser, actionType, details, ps);
                    }
                }
                else
                {                
                    //log the audit txn
                    AuditLog auditLog = CreateUserAuditLogEntry(changedById, changedUser, actionType, details);

                    auditLog.Associated["ChangedUser"].AssociationKey.OBID = changedUser;
                    auditLog.Associated["ChangedBy"].AssociationKey.OBID = changedById;

                    // Saved as a group through the private helper, which at this point always
                    // receives a non-null persistence.
                    SaveEntityGroup(auditLog, persist);
                }
            }
            catch (Exception e)
            {
                throw new AuthenticationException("Could not write audit action", e);
            }
        }

        /// <summary>
        /// Reduces the business role to its OBID; a null changedUser fails on that access and is
        /// reported as an AuthenticationException.
        /// </summary>
        private static void WriteAuditAction(Guid changedById, BusinessRole changedUser, AuditActionEnum actionType, string details, AuthServicePersistence persist)
        {
            try
            {
                WriteAuditAction(changedById, changedUser.OBID, actionType, details, persist);
                
            }
            catch (Exception e)
            {
                throw new AuthenticationException("Could not write audit action", e);
            }
        }


        /// <summary>
        /// Uses a fresh persistence, so the entry is saved outside any persistence the caller
        /// holds.
        /// </summary>
        public static void WriteAuditAction(Guid changedById, BusinessRole changedUser, AuditActionEnum actionType, string details)
        {
            using (AuthServicePersistence persistService = new AuthServicePersistence())
            {
                WriteAuditAction(changedById, changedUser.OID.OBID, actionType, details, persistService);
            }
        }

        /// <summary>
        /// Logs an audit entry for a user where the user is not mandated (e.g. when we know what the user 
        /// is before we've processed the logon, and the user may not exist so not be mandatory)
        /// </summary>
        public static void WriteSelfAuditAction(string companyCode, string userName, AuditActionEnum actionType, string details)
        {
            // The found user is recorded both as the changed user and as the one making the
            // change. If no user matches the company code and login name, nothing is written and
            // no error is raised.
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                persistence.OpenConnection();

                try
                {
                    UserDefinition userDefUsers = FindUserDefinition(companyCode, userName, persistence);

                    if (userDefUsers != null)
                        WriteAuditAction(userDefUsers.OBID, userDefUsers.OBID, actionType, details, persistence);
                }
                catch (Exception e)
                {
                    throw new AuthenticationException(e);
                }
                finally
                {
                    persistence.CloseConnection();
                }
            }

        }


        #endregion User handling
        #region finding and security

        /// <summary>
        /// Looks the user up without loading PasswordHistory.
        /// </summary>
        public static UserDefinition FindUser(string companyCode, string loginName, bool updateActivityDate)
        {
            return FindUser(companyCode, loginName, updateActivityDate, false);
        }

        /// <summary>
        /// If updateActivityDate is true, then the last activity date on the user
        /// will be updated with the current database date
        /// </summary>
        public static UserDefinition FindUser(string companyCode, string loginName, bool updateActivityDate, bool includePasswordHistory)
        {
            // Company code and login name are compared upper-cased, so "Acme"/"JSmith" finds a row
            // stored as "ACME"/"jsmith"; only the first match is used. A missing user gives null
            // and nothing is saved.
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                // The fourth argument names "PasswordHistory" only when includePasswordHistory is
                // true, and is null otherwise.
                EntityList<UserDefinition> list = (EntityList<UserDefinition>)persist.Search("UPPER(companyCode)=UPPER(:coCode) and UPPER(loginName)=UPPER(:loginName)",
                    null,
                    typeof(UserDefinition), 
                    includePasswordHistory ?  new string[]{"PasswordHistory"} : null,
                    new string[]{"coCode", "loginName"},
                    new object[]{companyCode, loginName}, 
                    0);

                UserDefinition user = null;
                if (list.Count > 0)
                {
                    user = list[0];
                    // The found user's LastActivityDate is set to database time and saved before
                    // it is returned, so the returned object already carries the new value.
                    if (updateActivityDate)
                    {
                        user.LastActivityDate = persist.DatabaseDateTime;
                        persist.SaveEntity(user);
                    }
                }

                return user;
            }
        }

        /// <summary>
        /// Same activity-date handling as the lookup by code, but the user is matched by OBID.
        /// </summary>
        public static UserDefinition FindUser(Guid obid, bool updateActivityDate)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                EntityList<UserDefinition> list = (EntityList<UserDefinition>)persist.Search("OBID=:obid",
                    null, 
                    typeof(UserDefinition), 
                    new string[] { "obid"}, 
                    new object[] { obid}, 
                    1);

                UserDefinition user = null;
                if (list.Count > 0)
                {
                    user = list[0];
                    if (updateActivityDate)
                    {
                        user.LastActivityDate = persist.DatabaseDateTime;
                        persist.SaveEntity(user);
                    }
                }

                return user;
            }
        }

        /// <summary>
        /// Read-only lookup; LastActivityDate is left unchanged.
        /// </summary>
        public static UserDefinition FindUser(Guid obid)
        {
            return FindUser(obid,false);
        }
        
        /// <summary>
        /// Uses the caller's persistence, so it runs on a connection that CreateUserDefinition and
        /// the session methods have already opened. Errors are wrapped with the message "Finding
        /// user definition", and unlike FindUser it never changes the activity date.
        /// </summary>
        private static UserDefinition FindUserDefinition(string companyCode, string userName, AuthServicePersistence persist)
        {
            UserDefinition user = null;
            try
            {
                EntityList results = persist.Search("UPPER(CompanyCode) = UPPER(:companycode) and UPPER(loginName) = UPPER(:loginName)", null, typeof(UserDefinition), new string[] { "CompanyCode", "LoginName" }, new string[] { companyCode, userName }, 0);
                if (results != null && results.Count > 0)
                    user = results[0] as UserDefinition;
            }
            catch (Exception e)
            {
                throw new AuthenticationException("Finding user definition", e);
            }
            return user;
        }

        /// <summary>
        /// Returns the first session for the user and module that has no EndTime and was last
        /// accessed within timeoutMins minutes of database time; an unknown user gives null.
        /// </summary>
        public static SessionHistoryExtended FindActiveSessionForUser(string companyCode, string username, ModuleEnum application, int timeoutMins ) 
        {
            SessionHistoryExtended session = null;

            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                persist.OpenConnection();

                UserDefinition ud = FindUserDefinition(companyCode, username, persist);
                if (ud == null)
                    return null;

                try{
                    TimeSpan ts = new TimeSpan(0, timeoutMins, 0);
                    // For example, timeoutMins = 20 with database time 10:30 gives a cutoff of
                    // 10:10, so a session last accessed at 10:15 counts as active and one at 10:05
                    // does not.
                    DateTime activeTimeOut = persist.DatabaseDateTime.Subtract(ts);

                    // The user's OBID is bound in the string form produced by
                    // DataConversions.ConvertGuidToOracleRaw, upper-cased below, because the query
                    // compares it directly to the userdefinition_fk column.
                    string userDefinitionFkStr = DataConversions.ConvertGuidToOracleRaw(ud.OBID);
                    // This format mirrors the query's to_date mask DD-MON-YYYY:HH24:MI:SS, so the
                    // database parses exactly the text written here; MMM takes its month
                    // abbreviations from the current culture.
                    string activeTimeoutStr = activeTimeOut.ToString("dd-MMM-yyyy:HH:mm:ss");
                    // The module enum is bound as its integer value in text form.
                    string appFkStr = ((int)application).ToString();

                    EntityList results = persist.Search("userdefinition_fk = :userObid and module_fk = :application and endtime is null and lastaccessed > to_date(:timeout,'DD-MON-YYYY:HH24:MI:SS')", null, typeof(SessionHistoryExtended), new string[] { "userObid", "application", "timeout" }, new string[] {  userDefinitionFkStr.ToUpper(), appFkStr, activeTimeoutStr }, 0);
                    if (results != null && results.Count > 0)
                        session = results[0] as SessionHistoryExtended;
                }
                catch (Exception e)
                {
                    throw new AuthenticationException("Error finding active user session", e);
                }
            }

            return session;
        }
        

        /// <summary>
        /// Loads a company by OBID with the given persistence; any error is wrapped in
        /// AuthenticationException.
        /// </summary>
        public static CompanyDefinition FindCompanyDefinition(Guid obid, AuthServicePersistence ps)
        {
            CompanyDefinition company = null;
            try
            {
                company = ps.Find<CompanyDefinition>(new OID(obid),false);
            }
            catch (Exception e)
            {
                throw new AuthenticationException(e);
            }

            return company;
        }

        /// <summary>
        /// Matches the company code case-insensitively and returns the first match, or null when
        /// there is none.
        /// </summary>
        public static CompanyDefinition FindCompanyDefinition(string companyCode, AuthServicePersistence persist)
        {
            CompanyDefinition company = null;
            try
            {
                EntityList results = persist.Search("UPPER(CompanyCode) = UPPER(:companycode)", null, typeof(CompanyDefinition), new string[] { "CompanyCode" }, new string[] { companyCode }, 0);
                if (results != null && results.Count > 0)
                    company = results[0] as CompanyDefinition;
            }
            catch (Exception e)
            {
                throw new AuthenticationException(e);
            }
            return company;
        }
        #endregion finding and security

        #region Sessions
        /// <summary>
        /// The company and the user must both exist under the given code, or
        /// AuthenticationException is thrown before anything is saved.
        /// </summary>
        public static SessionHistory CreateSession(string companyCode, string userName, ModuleEnum module)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                persist.OpenConnection();
                CompanyDefinition currentCompany = FindCompanyDefinition(companyCode, persist);
                UserDefinition userDefinition = FindUserDefinition(companyCode, userName, persist);

                if (currentCompany == null || userDefinition == null)
                {
                    throw new AuthenticationException("Unknown user or company");
                }

                SessionHistory session = new SessionHistory();

                session.Module = module;
                // StartTime comes from the local machine's UTC clock, whereas the extended
                // sessions below use database time.
                session.StartTime = System.DateTime.UtcNow;
                session.CompanyDefinition = currentCompany;
                session.UserDefinition = userDefinition;

                // Saved on this connection without an explicit transaction and returned with its
                // company and user references filled.
                persist.SaveEntity(session);

                return session;
            }
        }

        /// <summary>
        /// Fetches the SessionHistory with this OBID, or returns null when none exists.
        /// </summary>
        public static SessionHistory GetSession(Guid sessionId)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                ps.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(SessionHistory), "OBID=:OBIDREF", new string[] { "OBIDREF" }, new object[] { sessionId });
                // A limit of one row is enough because the OBID identifies a single session.
                query.MaxEntities = 1;
                EntityList<SessionHistory> results = (EntityList<SessionHistory>)query.Execute(ps);
                return results.Count == 0 ? null : results[0];
            }
        }

        /// <summary>
        /// Applies the same checks as CreateSession, but also sets LastAccessed, the value the
        /// idle-timeout checks compare against.
        /// </summary>
        public static SessionHistoryExtended CreateExtendedSession(string companyCode, string userName, ModuleEnum module)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                persist.OpenConnection();
                CompanyDefinition currentCompany = FindCompanyDefinition(companyCode, persist);
                UserDefinition userDefinition = FindUserDefinition(companyCode, userName, persist);

                if (currentCompany == null || userDefinition == null)
                {
                    throw new AuthenticationException("Unknown user or company");
                }

                SessionHistoryExtended session = new SessionHistoryExtended();

                session.Module = module;
                session.StartTime = persist.DatabaseDateTime; //use the database time so that everyone in the app can
                //expect the times to be consistent in the event that the web farm times are off
                session.LastAccessed = persist.DatabaseDateTime;//should be the same as the start time on the first creation
                session.CompanyDefinition = currentCompany;
                session.UserDefinition = userDefinition;

                persist.SaveEntity(session);
                return session;
            }
        }

        /// <summary>
        /// Same single-row fetch as GetSession, for extended sessions.
        /// </summary>
        public static SessionHistoryExtended GetExtendedSession(Guid extendedSessionId)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                ps.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(SessionHistoryExtended), "OBID=:OBIDREF", new string[] { "OBIDREF" }, new object[] { extendedSessionId });
                query.MaxEntities = 1;
                EntityList<SessionHistoryExtended> results = (EntityList<SessionHistoryExtended>)query.Execute(ps);
                return results.Count == 0 ? null : results[0];
            }
        }

        /// <summary>
        /// Stamps EndTime with database time, after which ValidateExtendedSession rejects the
        /// session; an unknown id is ignored.
        /// </summary>
        public static void EndExtendedSession(Guid extendedSessionId)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                ps.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(SessionHistoryExtended), "OBID=:OBIDREF", new string[] { "OBIDREF" }, new object[] { extendedSessionId });
                query.MaxEntities = 1;
                EntityList<SessionHistoryExtended> results = (EntityList<SessionHistoryExtended>)query.Execute(ps);

                if (results.Count > 0)
                {
                    results[0].EndTime = ps.DatabaseDateTime;
                    ps.SaveEntity(results[0]);
                }
            }
        }

        /// <summary>
        /// Refreshes LastAccessed with database time, which restarts the idle window used by
        /// ValidateExtendedSession and FindActiveSessionForUser; an unknown id is ignored.
        /// </summary>
        public static void UpdateExtendedSessionLastAccessed(Guid extendedSessionId)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                ps.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(SessionHistoryExtended), "OBID=:OBIDREF", new string[] { "OBIDREF" }, new object[] { extendedSessionId });
                query.MaxEntities = 1;
                EntityList<SessionHistoryExtended> results = (EntityList<SessionHistoryExtended>)query.Execute(ps);

                if (results.Count > 0)
                {
                    results[0].LastAccessed = ps.DatabaseDateTime;
                    ps.SaveEntity(results[0]);
                }
            }
        }

        /// <summary>
        /// Checks to see if the given extended session id is valid
        /// </summary>
        /// <param name="extendedSessionId">the session id to check</param>
        /// <param name="idleTimeoutMins">the time in minutes the session is allowed to lie idle before becoming invalid</param>
        /// <param name="module">The module being used. If the module associated with the session is different this session will be determined to be invalid</param>
        /// <param name="updateLastAccessed">if true the lastAccess time will be updated</param>
        /// <param name="history">If the session is valid this is the session data. It can also be returned if,say, the session is old because we may need to
        /// refer to some information</param>
        public static bool ValidateExtendedSession(Guid extendedSessionId, double idleTimeoutMins, ModuleEnum module, bool updateLastAccessed, out SessionHistoryExtended history)
        {
            // Set to null first so that an unknown id returns false with no session; every later
            // failure still hands back the session that was read.
            history = null;

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                ps.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(SessionHistoryExtended), "OBID=:OBIDREF", new string[] { "OBIDREF" }, new object[] { extendedSessionId });
                query.MaxEntities = 1;

                EntityList<SessionHistoryExtended> results = (EntityList<SessionHistoryExtended>)query.Execute(ps);
                if (results.Count == 0)
                    return false;

                history = results[0];

                // The checks run in order: module mismatch, already ended, older than one day,
                // idle too long. Only the last two write an EndTime, so a session presented to the
                // wrong module stays open.
                if (history.Module != module)
                {
                    return false;
                }

                // IsNull.EndTime is false once an end time has been recorded, either by
                // EndExtendedSession or by an earlier failed check below.
                if (!history.IsNull.EndTime)
                    return false;

                // A hard limit of one day from StartTime, however active the session is: a session
                // started at 09:00 fails any check made after 09:00 the next day, even if it was
                // used a minute ago.
                if (history.StartTime.AddDays(1) < ps.DatabaseDateTime)
                {
                    history.EndTime = ps.DatabaseDateTime;
                    ps.SaveEntity(history);
                    return false;
                }

                // For example, LastAccessed 10:00 with idleTimeoutMins 30 gives a limit of 10:30.
                // A check at 10:31 ends the session, while one at exactly 10:30 still passes
                // because the comparison is strict.
                if (history.LastAccessed.AddMinutes(idleTimeoutMins) < ps.DatabaseDateTime)
                {
                    history.EndTime = ps.DatabaseDateTime;
                    ps.SaveEntity(history);
                    return false;
                }

                // Only a session that passed every check is touched, and only when the caller asks
                // for it.
                if (updateLastAccessed)
                {
                    history.LastAccessed = ps.DatabaseDateTime;
                    ps.SaveEntity(history);
                }

                return true;
            }
        }



        #endregion Sessions

        /// <summary>
        /// Copies only first name, last name, login name and status onto the stored user; password,
        /// email and the other fields keep their stored values. If the OBID does not match exactly
        /// one row, the method returns without saving or reporting anything.
        /// </summary>
        public static void UpdateUser(BusinessRole user)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                EntityList<UserDefinition> list = (EntityList<UserDefinition>)persist.Search("OBID=:obid", null, typeof(UserDefinition), new string[] { "obid" }, new object[] { user.OBID }, 1);
                if (list.Count != 1)
                {
                    return;
                }

                UserDefinition userDef = list[0];

                userDef.FirstName = user.FirstName;
                userDef.LastName = user.LastName;
                userDef.LoginName = user.LoginName;
                userDef.Status = user.Status;
            

                persist.SaveEntity(userDef);

            }
        }

        /// <summary>
        /// Saves the given definition with SaveEntityGroup rather than SaveEntity, the same call
        /// used elsewhere to store an audit log with its AuditLogChange child.
        /// </summary>
        public static void UpdateUser(UserDefinition user)
        {
            using (AuthServicePersistence persist = new AuthServicePersistence())
            {
                persist.SaveEntityGroup(user);
            } 
        }

    }
}
