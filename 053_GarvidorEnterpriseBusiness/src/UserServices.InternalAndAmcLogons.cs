/*
 * Logs users of three role types into the system and holds the lookups those logons rely on. Each
 * Logon_* method opens its own AEPersistence connection and enlists a transaction. It then loads
 * the user, company options and work provider through GetUserEntities and checks the password with
 * AXAuthServices unless the BypassCredentials setting is on. A passing CheckUserStatus leads to a
 * new AeeActiveSession being saved. The caller gets a ReturnCode and, on success, the session id
 * or entity. Every path ends by rolling back any open transaction and closing the connection, and
 * any exception is rethrown wrapped in UserServicesException.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using System.Data.SqlTypes;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Business
{
    public partial class UserServices
    {
    #region " Methods "

        /// <summary>
        /// Logs on an InternalUser and fills logonResult with company limits and password-expiry
        /// hints. allowStandardUserWithCreatePermission and doNotChangeStandardUserToBackOfficeUser
        /// are not read in this body. sessionID is written only when the result is OK.
        /// </summary>
        public static ReturnCode Logon_InternalUser(string userName, string password, string IPAddress, string clientInformation,
           bool allowStandardUserWithCreatePermission, bool doNotChangeStandardUserToBackOfficeUser, ref Guid sessionID,
           out Garvidor.Enterprise.Entities.LogonData logonResult)
        {
            // logonResult is created first, so the caller gets a non-null object even on the early
            // InvalidLogon and UserLocked returns.
            logonResult = new LogonData();
            // Stays InvalidLogon until CheckUserStatus replaces it, and that is the value tested
            // after the connection is closed.
            ReturnCode returnValue = ReturnCode.InvalidLogon;

            AxTrace.TraceEnter();

            AeeBusRole user = null;
            AeeCompanyOptions companyOptions = null;
            AeeActiveSession activeSession = null;

            WorkProvider userWorkProvider;

            var persistence = new AEPersistence();
            // The connection is opened before the try, so the finally block that closes it only
            // covers failures that happen after this point.
            persistence.OpenConnection();

            Garvidor.Common.Services.Authentication.Entities.BusinessRole businessRole = null;

            try
            {
                persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);

                // Only roles whose type is exactly InternalUser are matched. Either out value
                // comes back null when no login, role or company options row is found.
                GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.InternalUser, out user, out companyOptions, out userWorkProvider);

                if (user == null || companyOptions == null)
                {
                    return ReturnCode.InvalidLogon;
                }

                // With BypassCredentials set to true, the password is never checked. The user is
                // then accepted on lookup and status alone. The default is false.
                if (!ConfigManager.GetBoolean("BypassCredentials", false))
                {
                    switch (Garvidor.Common.Services.Authentication.AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, password, null, out businessRole))
                    {
                        case Garvidor.Common.Services.Authentication.AuthResult.AccountLockedOut:
                            // businessRole may be null here, so -1 is passed as the
                            // incorrect-login count in that case.
                            LockUser(user.OBID, businessRole != null ? businessRole.IncorrectLoginCount : -1, persistence);
                            // Commits before returning so the lock survives. The finally block
                            // only aborts a transaction that is still open.
                            persistence.Commit();
                            return ReturnCode.UserLocked;

                        case Garvidor.Common.Services.Authentication.AuthResult.Success:
                        // An expired password is treated like a success here, so the internal user
                        // still gets a session. The AmcAdmin logons reject this case instead.
                        case Garvidor.Common.Services.Authentication.AuthResult.PasswordExpired:
                            break;

                        default:
                            return ReturnCode.InvalidLogon;
                    }
                }

                returnValue = CheckUserStatus(user);

                // Inactive and Locked users get a non-OK code. No session is created for them, but
                // the currency and offline limits below are still filled in.
                if (returnValue == ReturnCode.OK)
                {
                    // Inicializamos el valor de Login incorrecto y creamos la sesión.
                    user.IncorrectLoginCount = 0;
                    // The session is tied to companyOptions.Company and to the user whose
                    // IncorrectLoginCount was just reset to zero. Both entities are saved in the
                    // same transaction.
                    activeSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, user);
                    persistence.SaveEntity(user);
                    persistence.SaveEntity(activeSession);
                }

                if (companyOptions.DefaultCurrency != null)
                {
                    logonResult.DefaultCurrency = companyOptions.DefaultCurrency;
                }

                // A null MaxCalculationOffline column is reported as -1 rather than as a number.
                if (companyOptions.IsNull.MaxCalculationOffline == true)
                    logonResult.MaxCalculationOffline = -1;
                else
                    logonResult.MaxCalculationOffline = companyOptions.MaxCalculationOffline;

                // MaxDaysOffline follows the same rule: -1 when the column is null.
                if (companyOptions.IsNull.MaxDaysOffline == true)
                    logonResult.MaxDaysOffline = -1;
                else
                    logonResult.MaxDaysOffline = companyOptions.MaxDaysOffline;

                // This single commit covers both the OK path (user and session saved) and the
                // non-OK path (nothing saved).
                persistence.Commit();
            }
            catch (Exception ex)
            {
                // Any failure, including a failed commit, reaches the caller as
                // UserServicesException with the original exception inside.
                throw new UserServicesException(ex);
            }
            finally
            {
                try
                {
                    // Rolls back work left pending by the early returns, which skip Commit, or by
                    // an exception.
                    if (persistence.IsInTransaction()) persistence.Abort();
                }
                finally
                {
                    // The nested finally closes the connection even if Abort itself throws.
                    persistence.CloseConnection();
                }
            }

            // Runs after the connection is closed and only reads entities already loaded in
            // memory.
            if (returnValue == ReturnCode.OK)
            {
                if (activeSession != null) sessionID = activeSession.OID.OBID;

                var passwordExpirationDate = user.PasswordExpiry;
                // Subtracts the local current time from the expiry date. For example, an expiry 9
                // days and 23 hours away gives a span whose Days is 9. An expiry 2.5 days in the
                // past gives -2.
                var timeUntilExpiration = passwordExpirationDate - System.DateTime.Now;
                // With PasswordExpiryNotification at 14 and 9 days left, AlmostExpired is true.
                // With 20 days left, it is false. Spans at or below zero are always true here.
                logonResult.AlmostExpired = timeUntilExpiration <= TimeSpan.FromDays(companyOptions.PasswordExpiryNotification);
                logonResult.DaysUntilExpiry = timeUntilExpiration.Days;
                logonResult.UserHasEmail = !string.IsNullOrEmpty(user.Email);

                logonResult.AeeBusRole = user;
            }

            return returnValue;
        }

        /// <summary>
        /// Logs on an AmcAdminUser with no system check, returning the new session id through
        /// sessionID. An expired password is refused with CredentialsManagement.
        /// </summary>
        [Obsolete("Method deprecated,  please use Logon_AmcAdmin(string userName, string password, string ipAddress, string clientInformation,SystemEnum system , ref Guid sessionID) instead.")]
        public static ReturnCode Logon_AmcAdmin(string userName, string password, string ipAddress, string clientInformation, ref Guid sessionID)
        {
            AxTrace.TraceEnter();

            AeeActiveSession activeSession = null;
            ReturnCode returnValue;

            // The using block disposes the persistence object. The finally block below also aborts
            // and closes it explicitly.
            using (var persistence = new AEPersistence())
            {
                try
                {
                    persistence.OpenConnection();
                    persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);

                    AeeBusRole user;
                    AeeCompanyOptions companyOptions;
                    WorkProvider provider;

                    // The lookup is limited to the AmcAdminUser role type.
                    GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.AmcAdminUser,
                        out user, out companyOptions, out provider);

                    if (user == null || companyOptions == null)
                    {
                        // One message covers both a missing user and missing company options, so
                        // the trace does not say which lookup failed.
                        AxTrace.TraceMessage("Invalid logon: company or user not found or not having correct permissions...");
                        return ReturnCode.InvalidLogon;
                    }

                    if (!ConfigManager.GetBoolean("BypassCredentials", false))
                    {
                        Garvidor.Common.Services.Authentication.Entities.BusinessRole businessRole = null;
                        switch (Garvidor.Common.Services.Authentication.AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, password, null, out businessRole))
                        {
                            case Garvidor.Common.Services.Authentication.AuthResult.AccountLockedOut:
                                // A null businessRole turns into a count of -1 through the
                                // null-conditional and null-coalescing operators.
                                LockUser(user.OBID, businessRole?.IncorrectLoginCount ?? -1, persistence);
                                persistence.Commit();
                                return ReturnCode.UserLocked;

                            case Garvidor.Common.Services.Authentication.AuthResult.PasswordExpired:
                                // An expired password ends the logon without saving anything. The
                                // pending transaction is aborted in the finally block.
                                return ReturnCode.CredentialsManagement;

                            case Garvidor.Common.Services.Authentication.AuthResult.Success:
                                break;

                            default:
                                return ReturnCode.InvalidLogon;
                        }
                    }

                    // Reached only when credentials passed or were bypassed. A Locked status also
                    // maps to InvalidLogon here.
                    returnValue = CheckUserStatus(user);

                    if (returnValue == ReturnCode.OK)
                    {
                        // Inicializamos el valor de Login incorrecto y creamos la sesión.
                        user.IncorrectLoginCount = 0;
                        // A new session is always created here, even if the user already has one.
                        // The newer overload checks for an existing session first.
                        activeSession = CreateActiveSessionEntity(ipAddress, clientInformation, companyOptions.Company, user);
                        persistence.SaveEntity(user);
                        persistence.SaveEntity(activeSession);
                    }

                    persistence.Commit();
                }
                catch (Exception ex)
                {
                    throw new UserServicesException(ex);
                }
                finally
                {
                    try
                    {
                        if (persistence.IsInTransaction()) persistence.Abort();
                    }
                    finally
                    {
                        persistence.CloseConnection();
                    }
                }

                // sessionID is left as the caller passed it unless the logon succeeded and a
                // session was created.
                if (returnValue == ReturnCode.OK)
                {
                    if (activeSession != null)
                    {
                        sessionID = activeSession.OID.OBID;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Logs on an AmcAdminUser for one given system and allows only one active session per
        /// user, company and system. On success, or when a session already exists, session is set
        /// to that session entity. A non-OK status leaves session unchanged.
        /// </summary>
        public static ReturnCode Logon_AmcAdmin(string userName, string password, string ipAddress, string clientInformation,SystemEnum system , ref AeeActiveSession session)
        {
            AxTrace.TraceEnter();

            AeeActiveSession activeSession = null;

            using (var persistence = new AEPersistence())
            {
                try
                {
                    persistence.OpenConnection();
                    persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);

                    AeeBusRole user;
                    AeeCompanyOptions companyOptions;
                    WorkProvider provider;

                    GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.AmcAdminUser,
                        out user, out companyOptions, out provider);

                    if (user == null || companyOptions == null)
                    {
                        AxTrace.TraceMessage("Invalid logon: company or user not found or not having correct permissions...");
                        return ReturnCode.InvalidLogon;
                    }

                    if (!ConfigManager.GetBoolean("BypassCredentials", false))
                    {
                        Garvidor.Common.Services.Authentication.Entities.BusinessRole businessRole = null;
                        switch (Garvidor.Common.Services.Authentication.AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, password, null, out businessRole))
                        {
                            case Garvidor.Common.Services.Authentication.AuthResult.AccountLockedOut:
                                LockUser(user.OBID, businessRole?.IncorrectLoginCount ?? -1, persistence);
                                persistence.Commit();
                                return ReturnCode.UserLocked;

                            case Garvidor.Common.Services.Authentication.AuthResult.PasswordExpired:
                                return ReturnCode.CredentialsManagement;

                            case Garvidor.Common.Services.Authentication.AuthResult.Success:
                                break;

                            default:
                                return ReturnCode.InvalidLogon;
                        }
                    }

                    ReturnCode returnValue = CheckUserStatus(user);

                    if (returnValue == ReturnCode.OK)
                    {
                        // Looks for an existing session with this user, company and exact system
                        // value.
                        GetActiveUserSession(persistence, user, companyOptions, system, out activeSession);

                        if (activeSession == null) // Si no existe session activa para el sistema
                        {
                            // The login count is reset and saved only when a new session is
                            // created.
                            user.IncorrectLoginCount = 0;
                            // The company is taken from the user entity rather than from
                            // companyOptions as in the other logons, and the session records the
                            // requested system.
                            activeSession = CreateActiveSessionEntity(
                                ipAddress,
                                clientInformation,
                                user.Company,
                                user,
                                system);
                            persistence.SaveEntity(user);
                            persistence.SaveEntity(activeSession);
                            // The commit sits inside this branch, so the already-active path
                            // commits nothing and its open transaction is aborted in the finally
                            // block.
                            persistence.Commit();
                        }
                        else
                        {
                            // The existing session is still handed back through session, so the
                            // caller can see or reuse it.
                            returnValue = ReturnCode.AmcAdminSessionAlreadyActive;
                        }
                        session = activeSession;
                    }
                    // The return happens inside the try block; the finally block still runs
                    // afterwards and closes the connection before control leaves.
                    return returnValue;
                }
                catch (Exception ex)
                {
                    throw new UserServicesException(ex);
                }
                finally
                {
                    try
                    {
                        if (persistence.IsInTransaction()) persistence.Abort();
                    }
                    finally
                    {
                        persistence.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Logs on an AmcProvisioningUser and returns the new session id through sessionID. The
        /// flow matches the internal logon, without filling any logon data.
        /// </summary>
        public static ReturnCode Logon_AmcProvisioningUser(string userName, string password, string ipAddress, string clientInformation, ref Guid sessionID)
        {
            AxTrace.TraceEnter();

            AeeActiveSession activeSession = null;
            ReturnCode returnValue;

            using (var persistence = new AEPersistence())
            {
                try
                {
                    persistence.OpenConnection();
                    persistence.Enlist(EnlistMethodEnum.CreateOrEnlist);

                    AeeBusRole user;
                    AeeCompanyOptions companyOptions;
                    WorkProvider provider;

                    GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.AmcProvisioningUser,
                        out user, out companyOptions, out provider);

                    if (user == null || companyOptions == null)
                    {
                        AxTrace.TraceMessage(
                            "Invalid logon: company or user not found or not having correct permissions...");
                        return ReturnCode.InvalidLogon;
                    }

                    if (!ConfigManager.GetBoolean("BypassCredentials", false))
                    {
                        Garvidor.Common.Services.Authentication.Entities.BusinessRole businessRole = null;
                        switch (Garvidor.Common.Services.Authentication.AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, password, null, out businessRole))
                        {
                            case Garvidor.Common.Services.Authentication.AuthResult.AccountLockedOut:
                                LockUser(user.OBID, businessRole?.IncorrectLoginCount ?? -1, persistence);
                                persistence.Commit();
                                return ReturnCode.UserLocked;

                            // As with internal users, an expired password is accepted and the
                            // logon goes on to the status check.
                            case Garvidor.Common.Services.Authentication.AuthResult.PasswordExpired:
                            case Garvidor.Common.Services.Authentication.AuthResult.Success:
                                break;

                            default:
                                return ReturnCode.InvalidLogon;
                        }
                    }

                    returnValue = CheckUserStatus(user);

                    if (returnValue == ReturnCode.OK)
                    {
                        // Inicializamos el valor de Login incorrecto y creamos la sesión.
                        user.IncorrectLoginCount = 0;
                        activeSession = CreateActiveSessionEntity(ipAddress, clientInformation, companyOptions.Company, user);
                        persistence.SaveEntity(user);
                        persistence.SaveEntity(activeSession);
                    }

                    // Commits whether or not the status check passed. Only the OK path has saved
                    // entities.
                    persistence.Commit();
                }
                catch (Exception ex)
                {
                    throw new UserServicesException(ex);
                }
                finally
                {
                    try
                    {
                        if (persistence.IsInTransaction()) persistence.Abort();
                    }
                    finally
                    {
                        persistence.CloseConnection();
                    }
                }

                if (returnValue == ReturnCode.OK)
                {
                    if (activeSession != null)
                    {
                        sessionID = activeSession.OID.OBID;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Maps the role's status to a logon result. Inactive gives InactiveUserAccount and Locked
        /// gives InvalidLogon rather than UserLocked. Every other status, including any added later
        /// to the enum, gives OK.
        /// </summary>
        public static ReturnCode CheckUserStatus(AeeBusRole userBusRole)
        {
            switch (userBusRole.AeeBusRoleStatus)
            {
                case AeeBusRoleStatusEnum.Inactive:
                    // El usuario no está activo.
                    AxTrace.TraceMessage("Login failed, User account inactive...");
                    return ReturnCode.InactiveUserAccount;
                case AeeBusRoleStatusEnum.Locked:
                    return ReturnCode.InvalidLogon;
            }

            // Correcto.
            return ReturnCode.OK;
        }

        /// <summary>
        /// Prefixes each regex metacharacter with a backslash so the user name is matched
        /// literally. For example, "a.b" becomes "a\.b", so the dot no longer matches any
        /// character. A null input returns null.
        /// </summary>
        private static string EscapeRegexPattern(string value)
        {
            if (value == null) return null;
            // Doubling the capacity covers the worst case, where every character needs a
            // backslash.
            var escaped = new StringBuilder(value.Length * 2);
            foreach (var c in value)
            {
                if ("\\.^$*+?()[]{}|".IndexOf(c) >= 0) escaped.Append('\\');
                escaped.Append(c);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Loads the role, company options and first linked work provider for a login name and role
        /// type. Each out value is null when its lookup finds nothing. A missing role stops the
        /// later lookups.
        /// </summary>
        public static void GetUserEntities(OraclePersistence persistence, string userName, AeeBusRoleTypeEnum busroleType, out AeeBusRole userBusRole, out AeeCompanyOptions companyOptions, out WorkProvider userWorkProvider)
        {
            userBusRole = null;
            companyOptions = null;
            userWorkProvider = null;

            var parameters = new Dictionary<string, object>();
            var query = new StringBuilder();

            // Oracle regexp_like with the 'i' flag makes the match case-insensitive. The pattern
            // is anchored with ^ and $ below, so "ADMIN" matches "admin" but not "admin2".
            query.AppendLine(" regexp_like(AeeBusRole.Login_Name, :LoginName, 'i') ");
            parameters.Add("LoginName", "^" + EscapeRegexPattern(userName) + "$");

            // Asking for the plain User type widens the match to nine user-like role types,
            // including InternalUser and AmcAdminUser. Any other type must match exactly.
            if (busroleType == AeeBusRoleTypeEnum.User)
            {
                query.AppendLine(" and AeeBusRole.AEEBUSROLETYPE_FK IN (:BusroleType_User, :BusroleType_InternalUser, :BusroleType_RecolectorUser, :BusroleType_BuyerUser, :BusroleType_AmcAdminUser, :BusroleType_PartSupplierUser, :BusroleType_InsuredUser, :BusroleType_SellerUser, :BusroleType_DocHandlerUser) ");
                parameters.Add("BusroleType_User", (int)AeeBusRoleTypeEnum.User);
                parameters.Add("BusroleType_InternalUser", (int)AeeBusRoleTypeEnum.InternalUser);
                parameters.Add("BusroleType_RecolectorUser", (int)AeeBusRoleTypeEnum.RecolectorUser);
                parameters.Add("BusroleType_BuyerUser", (int)AeeBusRoleTypeEnum. BuyerUser);
                parameters.Add("BusroleType_AmcAdminUser", (int)AeeBusRoleTypeEnum.AmcAdminUser);
                parameters.Add("BusroleType_PartSupplierUser", (int)AeeBusRoleTypeEnum.PartSupplierUser);
                parameters.Add("BusroleType_InsuredUser", (int)AeeBusRoleTypeEnum.InsuredUser);
                parameters.Add("BusroleType_SellerUser", (int)AeeBusRoleTypeEnum.SellerUser);
                parameters.Add("BusroleType_DocHandlerUser", (int)AeeBusRoleTypeEnum.DocumentHandlerUser);
            }
            else
            {
                query.AppendLine(" and AeeBusRole.AEEBUSROLETYPE_FK = :BusroleType ");
                parameters.Add("BusroleType", (int)busroleType);
            }

            EntityQuery eq =
                   new EntityQuery(typeof(AeeBusRole), query.ToString(), parameters.Keys.ToArray(), parameters.Values.ToArray());
            // The role's Company and permission associations are loaded with the query under the
            // aliases CO and CN. Later code reads Associated["Company"] and
            // Associated["AeeBusRolePermission"] from these.
            eq.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "Company", "CO"));
            eq.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "AeeBusRolePermission", "CN"));

            var results = eq.Execute(persistence);

            if (results == null || results.Count == 0)
            {
                return;
            }
            // When the regex finds more than one role, the search is repeated as a
            // case-insensitive equality on the name with the exact requested type. For User, that
            // drops the other eight types.
            if (results.Count > 1)
            {
                parameters.Clear();
                parameters.Add("LoginName", userName);
                parameters.Add("BusroleType", (int)busroleType);

                query.Clear();
                query.AppendLine(" UPPER(AeeBusRole.Login_Name) = UPPER(:LoginName) ");
                query.AppendLine(" and AeeBusRole.AEEBUSROLETYPE_FK = :BusroleType ");

                eq =
                    new EntityQuery(typeof(AeeBusRole), query.ToString(), parameters.Keys.ToArray(),
                                    parameters.Values.ToArray());
                eq.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "Company", "CO"));
                eq.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "AeeBusRolePermission", "CN"));

                results = eq.Execute(persistence);
            }

            // The second query may find nothing, for example a User-type request whose only
            // matches were of other types. The out values then stay null.
            if (results == null || results.Count == 0)
            {
                return;
            }
            // When several rows still match, the first one returned is used.
            userBusRole = (AeeBusRole)results[0];

            // The company key comes from the role's Company association as a byte array, which is
            // how keys are bound in these queries.
            eq =
                new EntityQuery(typeof(AeeCompanyOptions), "AeeCompanyOptions.COMPANY_FK = :CompanyFK",
                                new[] { "CompanyFK" },
                                new object[] { userBusRole.Associated["Company"].AssociationKey.OBID.ToByteArray() });
            eq.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "Company", "TID"));
            // DefaultCurrency is loaded here so the internal logon can copy it into logonResult
            // without another query.
            eq.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "DefaultCurrency", "CUR"));
            eq.AddAssociation(new QueryAssociation(typeof(AeeBusRole), "TID", "AeeBusRolePermission", "CN"));

            results = eq.Execute(persistence);

            if (results == null || results.Count == 0)
            {
                return;
            }
            // The first company options row is kept when a company has more than one.
            companyOptions = (AeeCompanyOptions)results[0];

            // The subquery binds the OBID of the role's Company association as busroleid, here as
            // a Guid rather than a byte array. The first WorkProvider returned is kept, with its
            // options loaded under the alias WPO.
            eq = new EntityQuery(typeof(WorkProvider), "WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)", new[] { "busroleid" }, new object[] { userBusRole.Associated["Company"].AssociationKey.OBID });
            eq.AddAssociation(new QueryAssociation(typeof(WorkProvider), null, "WorkProviderOptions", "WPO"));
            results = persistence.ExecuteQuery(eq);

            if (results != null && results.Count > 0)
            {
                userWorkProvider = (WorkProvider)results[0];
            }
        }

        /// <summary>
        /// Runs the public lookup and, when checkPermissions is true, keeps the role only if the
        /// company licenses AE or ATP_AE and the role holds the OBI permission. In Mobile mode, the
        /// Recolector permission also counts. Otherwise userBusRole comes back null while
        /// companyOptions and userWorkProvider stay filled.
        /// </summary>
        private static void GetUserEntities(OraclePersistence persistence, string userName, bool checkPermissions, AeeBusRoleTypeEnum busroleType, out AeeBusRole userBusRole, out AeeCompanyOptions companyOptions, out WorkProvider userWorkProvider, LoginPermissionType mobileMode)
        {
            GetUserEntities(persistence, userName, busroleType, out userBusRole, out companyOptions, out userWorkProvider);

            if (!checkPermissions || userBusRole == null) return;

            // Comprobamos los permisos si es necesario.
            var busRoleCopy = (AeeBusRole)userBusRole.CreateCopy();
            // The role is cleared before the checks, so any failed check leaves the caller with
            // null. Only the copy is handed back on success.
            userBusRole = null;

            // The role's permission rows are appended to the company's permission list. The check
            // further below reads the copy's own associated permissions instead.
            EntityQuery eq = new EntityQuery(typeof(AeeBusRolePermission), "AeeBusRolePermission.AeeBusRole_FK=:AeeBusRole", new[] { "AeeBusRole" }, new object[] { busRoleCopy.OBID.ToByteArray() });
            var roleList = eq.Execute(persistence);

            if (roleList != null && roleList.Count > 0)
            {
                foreach (AeeBusRolePermission right in roleList)
                {
                    companyOptions.Company.AeeBusRolePermission.Add(right);
                }
            }

            var hasPermissions = false;
            var hasPermissionsObi = false;

            // Compobamos si el usuario tiene permisos de acceso a Garvidor Enterprise.
            // de lo contrario no otorgamos acceso.
            var systemLicenses = (EntityList<SystemLicense>)persistence.Search("COMPANY_FK = :CompanyFK", null, typeof(SystemLicense),
                new[] { "CompanyFK" },
                new object[] { companyOptions.Company.OID.OBID.ToByteArray() }, 0);
            // Any one license row for AE or ATP_AE is enough. A company with no license rows fails
            // the check.
            foreach (var sl in systemLicenses)
            {
                if (sl.System == SystemEnum.AE || sl.System == SystemEnum.ATP_AE)
                {
                    hasPermissions = true;
                    break;
                }
            }

            // Comprobaciones de permisos de acceso.
            foreach (AeeBusRolePermission p in busRoleCopy.Associated["AeeBusRolePermission"].AsList)
            {
                // The && binds tighter than ||, so OBI passes in every mode, while Recolector
                // passes only when mobileMode is Mobile.
                if (p.PermissionType == PermissionTypeEnum.Permission_OBI ||
                    mobileMode == LoginPermissionType.Mobile && p.PermissionType == PermissionTypeEnum.Recolector)
                {
                    hasPermissionsObi = true;
                    break;
                }
            }

            if (hasPermissions && hasPermissionsObi)
            {
                userBusRole = busRoleCopy;
            }
        }

        /// <summary>
        /// Returns true when at least one AeeCompanyOptions row has this company code, and false
        /// for an empty result or a null result.
        /// </summary>
        public static bool CheckCompanyExists(OraclePersistence persistence, string companyCode)
        {
            bool returnValue = false;
            EntityQuery eq = new EntityQuery(typeof(AeeCompanyOptions), "AeeCompanyOptions.CompanyCode=:CompanyCode", new[] { "CompanyCode" }, new[] { companyCode });
            var result = eq.Execute(persistence);

            if (result != null && result.Count > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the role found by GetUserEntities for the name and type, or null. The company
        /// options and work provider it loads are discarded.
        /// </summary>
        public static AeeBusRole GetAeeBusRole(OraclePersistence persistence, string companyCode, string userName, AeeBusRoleTypeEnum busroleType)
        {
            AeeBusRole userBusRole;
            AeeCompanyOptions companyOptions;
            WorkProvider userWorkProvider;

            GetUserEntities(persistence, userName, busroleType, out userBusRole,
                out companyOptions, out userWorkProvider);
            return userBusRole;
        }

        /// <summary>
        /// Reads the options row for the user's company, loading DefaultCurrency with it and asking
        /// for at most one result. Returns null when none exists.
        /// </summary>
        public static AeeCompanyOptions GetCompanyOptions(AeeBusRole user, AEPersistence persistence)
        {
            var companyId = user.Associated["Company"].AssociationKey.OBID;
            var matchingOptions = persistence.Search(
                "COMPANY_FK = :CompanyID",
                null,
                typeof(AeeCompanyOptions),
                new[] { "DefaultCurrency" },
                new[] { "CompanyID" },
                new object[] { companyId },
                1);
            return matchingOptions.Count == 0 ? null : (AeeCompanyOptions)matchingOptions[0];
        }

        /// <summary>
        /// Finds an active session for the user and company on either the AE or the ATP_AE system.
        /// The parameter named Mobile carries AE and the one named AE carries ATP_AE. activeSession
        /// is null when none is found.
        /// </summary>
        [Obsolete("Method deprecated, please use GetActiveUserSession(Garvidor.Common.Persistence.OraclePersistence persistence, AeeBusRole userBusRole, AeeCompanyOptions companyOptions, SystemEnum system, out AeeActiveSession activeSession) instead.")]
        public static void GetActiveUserSession(OraclePersistence persistence, AeeBusRole userBusRole, AeeCompanyOptions companyOptions, out AeeActiveSession activeSession)
        {
            EntityList sessions = null;
            activeSession = null;

            sessions = persistence.Search(
                        "AEEBUSROLE_FK = :UserID and COMPANY_FK = :CompanyID and (SYSTEM_FK = :Mobile OR SYSTEM_FK = :AE)",
                        null,
                        typeof(AeeActiveSession),
                        new[] { "UserID", "CompanyID", "Mobile", "AE" },
                        new object[] { userBusRole.OID.OBID.ToByteArray(), companyOptions.Company.OID.OBID.ToByteArray(), (int)SystemEnum.AE, (int)SystemEnum.ATP_AE },
                        0);

            if (sessions != null && sessions.Count > 0)
            {
                activeSession = sessions[0] as AeeActiveSession;
            }
        }

        /// <summary>
        /// Finds an active session for the user and company on exactly the given system, returning
        /// the first match or null. The new Logon_AmcAdmin uses this to refuse a second session.
        /// </summary>
        public static void GetActiveUserSession(OraclePersistence persistence, AeeBusRole userBusRole, AeeCompanyOptions companyOptions, SystemEnum system, out AeeActiveSession activeSession)
        {
            EntityList sessions = null;
            activeSession = null;

            sessions = persistence.Search(
                        "AEEBUSROLE_FK = :UserID and COMPANY_FK = :CompanyID and (SYSTEM_FK = :Mobile)",
                        null,
                        typeof(AeeActiveSession),                        
                        new[] { "UserID", "CompanyID", "Mobile" },
                        new object[] { userBusRole.OID.OBID.ToByteArray(), companyOptions.Company.OID.OBID.ToByteArray(), (int)system},
                        0);

            if (sessions != null && sessions.Count > 0)
            {
                activeSession = sessions[0] as AeeActiveSession;
            }
        }


        /// <summary>
        /// Same search as the obsolete overload, matching AE or ATP_AE, but it takes the user and
        /// company ids directly, so no entities need to be loaded first.
        /// </summary>
        public static void GetActiveUserSession(OraclePersistence persistence, Guid userId, Guid companyId, out AeeActiveSession activeSession)
        {
            EntityList sessions = null;
            activeSession = null;

            sessions = persistence.Search(
                        "AEEBUSROLE_FK = :UserID and COMPANY_FK = :CompanyID and (SYSTEM_FK = :Mobile OR SYSTEM_FK = :AE)",
                        null,
                        typeof(AeeActiveSession),
                        new[] { "UserID", "CompanyID", "Mobile", "AE" },
                        new object[] { userId.ToByteArray(), companyId.ToByteArray(), (int)SystemEnum.AE, (int)SystemEnum.ATP_AE },
                        0);

            if (sessions != null && sessions.Count > 0)
            {
                activeSession = sessions[0] as AeeActiveSession;
            }
        }

    #endregion
    }
}
