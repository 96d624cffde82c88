using System;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.Authentication;

using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Class to provide authentication and authorization methods
    /// </summary>
    public partial class UserServices
    {
        #region Issue 6774 - Selecting correct company

        /// <summary>
        /// Sql statement for the busroles of type 1 of a company
        /// </summary>
        private const String SQLGetStructure = "select   " +
                                                "OBID,   " +
                                                "Parent_FK,   " +
                                                "AeeBusRoleType_Fk,   " +
                                                "Description " +
                                            "from   " +
                                                "AEEBUSROLE " +
                                            "where   " +
                                                "Company_Fk = :CompanyID   " +
                                                "and AeeBusRoleType_FK = 1 ";
        #endregion

        /// <summary>
        /// SQL statement for visible user threads (including extended version), User is input
        /// Issue 8097 - Added extended version
        /// </summary>
        private const String SQLGetVisibleBusRolesExtended =
                                "Select   " +
                                "BR1.OBID as Group_OBID,   " +
                                "BR1.Description as Group_Description,   " +
                                "BR2.OBID as User_OBID,   " +
                                "BR2.Description as User_Description " +
                                "from   " +
                                "Aeebusrole BR1,   " +
                                "AeeBusrole BR2,   " +
                                "(    " +
                                    "Select " +
                                    "distinct      " +
                                    "AR.TargetGroup_FK as TargetGroup_FK, " +
                                    "\t :UserID as TargetUser_FK    " +
                                    "From      " +
                                    "AeeAssignmentRights AR, " +
                                    "\t AeeBusroleRelations BRR    " +
                                    "where      " +
                                    "BRR.Child_FK = :UserID and " +
                                    "\t AR.SourceBusRole_FK = BRR.Parent_FK and " +
                                    "\t NVL(AR.CanAssignToSelf,0) <> 0 and " +
                                    "\t ((NVL(AR.MustBeAdministrator,0) <> 0 and NVL(BRR.IsAdministrator,0) <>0) or (NVL(AR.MustBeAdministrator,0) = 0))    " +
                                    "Union    " +
                                    "Select " +
                                    "distinct      " +
                                    "AR.TargetGroup_FK, " +
                                    "\t Null    " +
                                    "From      " +
                                    "AeeAssignmentRights AR, " +
                                    "\t AeeBusroleRelations BRR    " +
                                    "where      " +
                                    "BRR.Child_FK = :UserID and " +
                                    "\t AR.SourceBusRole_FK = BRR.Parent_FK and " +
                                    "\t NVL(AR.CanAssignToGroup,0) <> 0 and " +
                                    "\t ((NVL(AR.MustBeAdministrator,0) <> 0 and NVL(BRR.IsAdministrator,0) <>0) or (NVL(AR.MustBeAdministrator,0) = 0))    " +
                                    "Union    " +
                                    "Select " +
                                    "Distinct      " +
                                    "BRR.PARENT_FK as Group_FK, " +
                                    "\t BRR_Child.Child_FK    " +
                                    "From      " +
                                    "AeeAssignmentRights AR, " +
                                    "\t AeeBusroleRelations BRR, " +
                                    "\t AeeBusRoleRelations BRR_Child    " +
                                    "where      " +
                                    "BRR.Child_FK = :UserID and " +
                                    "\t AR.SourceBusRole_FK = BRR.Parent_FK and " +
                                    "\t ((NVL(AR.MustBeAdministrator,0) <> 0 and NVL(BRR.IsAdministrator,0) <>0) or (NVL(AR.MustBeAdministrator,0) = 0)) and " +
                                    "\t NVL(AR.IncludeGroupUsers,0) <> 0 and " +
                                    "\t AR.TargetGroup_FK = BRR_CHild.Parent_FK   " + // (ISS 13082)
                                ") ILV1 " +
                                "Where   " +
                                "BR1.OBID = ILV1.TargetGroup_FK and   " +
                                "BR2.OBID(+) = ILV1.TargetUser_FK and   " +
                                "decode(BR2.AeeBusRoleType_FK, 0, BR2.AeeBusRoleStatus_FK, 0) in (0,3) ";

        private const string SQLGetUserGroups = "Select Child_fk,Parent_fk from AeeBusroleRelations a where a.child_fk= :userOBID";

        /// <summary>
        /// Retrieves the busrole type and user code type of a busrole.
        /// For user code type, the value is retrieved from the workprovider of the busrole.
        /// </summary>
        /// <param name="busRoleId">OBID of the busrole/user</param>
        /// <param name="busRoleType">busrole type of the given busrole</param>
        /// <param name="userType"> user type of the user for whom the call is made</param>
        public static void GetBusRoleTypeDetails(Guid busRoleId, out AeeBusRoleTypeEnum? busRoleType, out UserCodeTypeEnum? userType)
        {
            busRoleType = null;
            userType = null;
            try
            {
                using (AEPersistence persist = new AEPersistence())
                {
                    // Get the busrole type from busrole

                    EntityList<AeeBusRole> ents = (EntityList<AeeBusRole>)persist.Search("OBID=:obid", null, typeof(AeeBusRole),
                                                        new string[] { "obid" }, new object[] { busRoleId.ToByteArray() }, 0);

                    if (ents != null && ents.Count > 0)
                    {
                        AeeBusRole aeeBusRole = ents[0];

                        if (aeeBusRole.Attributes["AeeBusRoleType"].Value != null)
                            busRoleType = aeeBusRole.AeeBusRoleType;
                        else
                            throw new UserServicesException(string.Format("Null value found in AeeBusRoleType for AeeBusRole:{0}", busRoleId));
                    }
                }

                // Getting the company of the user to get the user code type

                WorkProvider wp = GetCompanyWorkProvider(busRoleId);

                if (wp != null && wp.WorkProviderOptions != null)
                {
                    userType = wp.WorkProviderOptions.UserType;
                }
            }
            catch (Exception exp)
            {
                throw new UserServicesException(exp);
            }
        }

        /// <summary>
        /// Gets the workprovider related to a busrole/user
        /// </summary>
        /// <param name="busRoleId">OBID of the busrole/user</param>
        /// <returns>workprovider of the user</returns>
        public static WorkProvider GetCompanyWorkProvider(Guid busRoleId)
        {
            WorkProvider wp = null;
            try
            {
                using (AEPersistence persist = new AEPersistence())
                {
                    EntityList ents = persist.Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)",
                        "", typeof(WorkProvider), new string[] { "WorkProviderOptions" }, new string[] { "busroleid" }, new object[] { busRoleId.ToByteArray() }, 0);

                    if (ents != null && ents.Count > 0)
                    {
                        wp = (WorkProvider)ents[0];
                    }
                }
            }
            catch (Exception exp)
            {
                throw new UserServicesException(exp);
            }
            return wp;
        }

        /// <summary>
        /// Returns all the workproviders to which the busrole belongs to (the busrole is associated to the workprovider)
        /// </summary>
        /// <param name="busRoleId">OBID of the busrole/user</param>
        /// <returns>A workprovider entity list</returns>
        public static EntityList<WorkProvider> GetCompanyWorkProviders(Guid busRoleId)
        {
            try
            {
                using (AEPersistence persist = new AEPersistence())
                {
                    EntityList<WorkProvider> wps = (EntityList<WorkProvider>)persist.Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)",
                        string.Format("{0} DESC", "Description"), typeof(WorkProvider), null, new string[] { "busroleid" }, new object[] { busRoleId.ToByteArray() }, 0);
                    return wps;
                }
            }
            catch (Exception exp)
            {
                throw new UserServicesException(exp);
            }
        }

        public static MasterList_SiteId GetSiteForBusRole(Guid busRoleId)
        {
            MasterList_SiteId site = null;
            try
            {
                using (AEPersistence persist = new AEPersistence())
                {
                    EntityQuery query = new EntityQuery(typeof(AeeBusRole), "OBID=:obid", new string[] { "obid" }, new object[] { busRoleId.ToByteArray() });

                    query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "TI"));
                    query.AddAssociation(new QueryAssociation(typeof(TerminalId), "TI", "MasterTerminalId", "MT"));
                    query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "MT", "SiteId", "SI"));

                    EntityList ents = query.Execute(persist);

                    if (ents != null && ents.Count > 0)
                    {
                        site = (MasterList_SiteId)ents[0];
                    }
                }
            }
            catch (Exception ex)
            {
                throw new UserServicesException(ex);
            }

            return site;
        }

        /// <summary>
        /// Create a dataservice session for a given company and user/busrole
        /// </summary>
        /// <param name="terminalId">the terminal Id</param>
        /// <param name="sessionID">the generated session id</param>
        /// <param name="logonResult">LogonData struct that holde rights when logon was successull</param>
        /// <returns></returns>
        public static ReturnCode CreateDataServiceSession(string terminalId, out Guid sessionID, out LogonData logonResult)
        {
            logonResult = new LogonData(); // on success the busrole entity will be defined otherwise it is NULLALERT
            sessionID = Guid.Empty;
            ReturnCode logonReturnCode = ReturnCode.NoSuchUserOrWrongPassword;

            Guid guCompanyId = GetCompanyIdForTerminalId(terminalId);

            if (guCompanyId != Guid.Empty)
            {
                return CreateDataServiceSession(guCompanyId, out sessionID, out logonResult);
            }
            else
            {
                AxTrace.TraceMessage(String.Format("Invalid logon: company id is an empty Guid for terminal id {0}...", terminalId));
            }

            return logonReturnCode;
        }

        private static LogonData GetLogonDataFromEntities(AeeCompanyOptions aeecomanyopt, AeeBusRole aeebusrole)
        {
            LogonData logondata = new LogonData();
            //On success fill up the struct (logondata) that is a pass by reference (out) parameter
            logondata = new LogonData();

            if (aeecomanyopt.DefaultCurrency != null)
            {
                logondata.DefaultCurrency = aeecomanyopt.DefaultCurrency;
            }

            if (aeecomanyopt.IsNull.MaxCalculationOffline)
                logondata.MaxCalculationOffline = -1;
            else
                logondata.MaxCalculationOffline = aeecomanyopt.MaxCalculationOffline;

            if (aeecomanyopt.IsNull.MaxDaysOffline)
                logondata.MaxDaysOffline = -1;
            else
                logondata.MaxDaysOffline = aeecomanyopt.MaxDaysOffline;

            TimeSpan timeUntilNotification = aeebusrole.PasswordExpiry - DateTime.Now;

            logondata.AlmostExpired = timeUntilNotification <= TimeSpan.FromDays(aeecomanyopt.PasswordExpiryNotification);
            logondata.DaysUntilExpiry = timeUntilNotification.Days;
            logondata.UserHasEmail = !string.IsNullOrEmpty(aeebusrole.Email);
            logondata.AeeBusRole = aeebusrole;

            return logondata;
        }

        /// <summary>
        /// Create a dataservice session for a given company and user/busrole
        /// </summary>
        /// <param name="companyId">OBID of the company</param>
        /// <param name="sessionID">the generated session id</param>
        /// <param name="logonResult">LogonData struct that holde rights when logon was successull</param>
        /// <returns></returns>
        public static ReturnCode CreateDataServiceSession(Guid companyId, out Guid sessionID, out LogonData logonResult)
        {
            logonResult = new LogonData(); // on success the busrole entity will be defined otherwise it is NULLALERT
            sessionID = Guid.Empty;
            ReturnCode logonReturnCode = ReturnCode.NoSuchUserOrWrongPassword;

            AeeCompanyOptions aeecompanyopt = GetCompanyCode(companyId);
            AeeBusRole aeebusrole = null;
            AeeActiveSession aeeactivesession = null;

            if (aeecompanyopt != null) // a valid company code
            {
                aeebusrole = GetInternalUserLoginName(companyId); //Issue 7557 - this talks to the database each time.

                if (aeebusrole != null && !String.IsNullOrWhiteSpace(aeebusrole.Login_Name))
                {
                    using (AEPersistence persist = new AEPersistence())
                    {
                        //we didnt populate all the fields (due to performance) so we are only setting the OBID here.  Issue 7557
                        AeeBusRole tempaeeBusRole = new AeeBusRole();
                        tempaeeBusRole.OID.OBID = companyId;
                        aeecompanyopt.AddAssociated("Company", tempaeeBusRole);

                        // Issue - 6309
                        GetActiveUserSession(persist, aeebusrole, aeecompanyopt, SystemEnum.ABSServer, out aeeactivesession);
                        if (aeeactivesession != null)
                        {
                            sessionID = aeeactivesession.OBID;

                            logonResult = GetLogonDataFromEntities(aeecompanyopt, aeebusrole);

                            logonReturnCode = ReturnCode.Success;
                        }
                        else
                        {
                            return CreateDataServiceSession(persist, aeecompanyopt, aeebusrole, aeebusrole.AeeBusRoleType, out sessionID, out logonResult);
                        }
                    }
                }
                else
                {
                    AxTrace.TraceMessage(String.Format("Invalid logon: login name is an empty string for Company id {0}...", companyId.ToString()));
                }
            }
            else
            {
                AxTrace.TraceMessage(string.Format("Invalid logon: company code is an empty string for Company Id {0}...", companyId.ToString()));
            }

            return logonReturnCode;
        }

        /// <summary>
        /// Overload function available to applications that invent their own xml formats without using company as Login id.  For instance the core uses
        /// createdataservicesession function to communicate with the database with the following xml format:
        /// <company_id>a92f71ce1ab3a74b865e2bc9a49e7f51</company_id> <login>888</login> <password></password>
        /// in which company_id is not required or used.
        /// </summary>
        /// <param name="CompanyCode"></param>
        /// <param name="LoginName"></param>
        /// <param name="sessionID"></param>
        /// <param name="logonResult"></param>
        /// <returns></returns>
        public static ReturnCode CreateDataServiceSession(string CompanyCode, string LoginName, out Guid sessionID, out LogonData logonResult)
        {
            return CreateDataServiceSession(CompanyCode, LoginName, AeeBusRoleTypeEnum.User, out sessionID, out logonResult);
        }

        /// <summary>
        /// Create a dataservice session for a given company and user/busrole
        /// </summary>
        /// <param name="CompanyCode">Company Code (login id)</param>
        /// <param name="LoginName">User Login name</param>
        /// <param name="busroleType">Type of busrole</param>
        /// <param name="sessionID">the generated session id</param>
        /// <param name="logonResult">LogonData struct that holde rights when logon was successull</param>
        /// <returns></returns>
        public static ReturnCode CreateDataServiceSession(string CompanyCode, string LoginName, AeeBusRoleTypeEnum busroleType, out Guid sessionID, out LogonData logonResult)
        {
            AeeCompanyOptions aeecompanyopt = null;
            AeeBusRole aeebusrole = null;
            AeeActiveSession aeeactivesession = null;
            WorkProvider workProvider = null;

            logonResult = new LogonData(); // on success the busrole entity will be defined otherwise it is NULLALERT
            sessionID = Guid.Empty;
            ReturnCode logonReturnCode = ReturnCode.NoSuchUserOrWrongPassword;

            AEPersistence persist = new AEPersistence();
            persist.OpenConnection();

            try
            {
                persist.Enlist();

                GetUserEntities(persist, LoginName, busroleType, out aeebusrole, out aeecompanyopt, out workProvider);

                if (aeebusrole == null || aeecompanyopt == null)
                {
                    AxTrace.TraceMessage("Invalid logon: company or user not found...");

                    return ReturnCode.NoSuchUserOrWrongPassword;
                }

                /* Check for an existing active session for this busrole.  If one exists, then simply return this session ID  */
                GetActiveUserSession(persist, aeebusrole, aeecompanyopt, SystemEnum.ABSServer, out aeeactivesession);
                if (aeeactivesession != null)
                {
                    sessionID = aeeactivesession.OBID;

                    logonResult = GetLogonDataFromEntities(aeecompanyopt, aeebusrole);

                    logonReturnCode = ReturnCode.Success;
                }
                else
                    return CreateDataServiceSession(persist, aeecompanyopt, aeebusrole, aeebusrole.AeeBusRoleType, out sessionID, out logonResult);
            }
            catch (Exception exp)
            {
                throw new UserServicesException(exp);
            }
            finally
            {
                //Issue 6301
                try
                {
                    // Just abort if there is something in the persitence manager.  the rest should not be logged.
                    if (persist.IsInTransaction())
                        persist.Abort();
                }
                finally
                {
                    persist.CloseConnection();
                }
            }

            return logonReturnCode;
        }


        private static ReturnCode CreateDataServiceSession(AEPersistence persistence, AeeCompanyOptions companyOptions, AeeBusRole userBusRole, AeeBusRoleTypeEnum busroleType, out Guid sessionID, out LogonData logonResult)
        {
            logonResult = new LogonData(); // on success the busrole entity will be defined otherwise it is NULLALERT
            sessionID = Guid.Empty;
            ReturnCode logonReturnCode = ReturnCode.NoSuchUserOrWrongPassword;

            AxTrace.TraceEnter();

            AeeActiveSession aeeactivesession = null;

            try
            {
                if (userBusRole == null || companyOptions == null)
                {
                    AxTrace.TraceMessage("Invalid logon: company or user not found...");

                    return ReturnCode.NoSuchUserOrWrongPassword;
                }

                userBusRole.IncorrectLoginCount = 0;

                if (userBusRole.Company == null)
                {
                    userBusRole.AddAssociated("Company", companyOptions.Company);
                }

                aeeactivesession = CreateActiveSessionEntity(null, null, companyOptions.Company, userBusRole, SystemEnum.ABSServer);

                persistence.SaveEntity(userBusRole);
                persistence.SaveEntity(aeeactivesession);

                if (companyOptions.DefaultCurrency != null)
                {
                    logonResult.DefaultCurrency = companyOptions.DefaultCurrency;
                }

                if (companyOptions.IsNull.MaxCalculationOffline)
                    logonResult.MaxCalculationOffline = -1;
                else
                    logonResult.MaxCalculationOffline = companyOptions.MaxCalculationOffline;

                if (companyOptions.IsNull.MaxDaysOffline)
                    logonResult.MaxDaysOffline = -1;
                else
                    logonResult.MaxDaysOffline = companyOptions.MaxDaysOffline;

                // Issue - 2097
                persistence.Commit();

                logonReturnCode = ReturnCode.Success;
            }
            catch (Exception ex)
            {
                throw new UserServicesException(ex);
            }

            // Issue - 18479 - Moved this outside of the transaction.

            if (logonReturnCode == ReturnCode.Success)
            {
                //On success fill up the guid and struct that is a pass by reference (out) parameter
                sessionID = aeeactivesession.OID.OBID;

                TimeSpan timeUntilNotification = userBusRole.PasswordExpiry - DateTime.Now;

                logonResult.AlmostExpired = timeUntilNotification <= TimeSpan.FromDays(companyOptions.PasswordExpiryNotification);
                logonResult.DaysUntilExpiry = timeUntilNotification.Days;
                logonResult.UserHasEmail = !string.IsNullOrEmpty(userBusRole.Email);
                logonResult.AeeBusRole = userBusRole;
            }

            return logonReturnCode;
        }

        /// <summary>
        /// Create a dataservice session for a given company and user/busrole
        /// </summary>
        /// <param name="CompanyCode">Company Code (login id)</param>
        /// <param name="LoginName">User Login name</param>
        /// <param name="busroleType">Type of busrole</param>
        /// <param name="sessionID">the generated session id</param>
        /// <param name="logonResult">LogonData struct that holde rights when logon was successull</param>
        /// <returns></returns>
        public static ReturnCode CreateDataServiceSessionABS(string CompanyCode, string LoginName, AeeBusRoleTypeEnum busroleType, out Guid sessionID, out LogonData logonResult)
        {
            logonResult = new LogonData(); // on success the busrole entity will be defined otherwise it is NULLALERT
            sessionID = Guid.Empty;
            ReturnCode logonReturnCode = ReturnCode.NoSuchUserOrWrongPassword;

            AxTrace.TraceEnter();

            AeeCompanyOptions aeeComanyOpt = null;
            AeeBusRole aeeBusRole = null;
            AeeSessionHistory aeeSessionHistory = null;
            WorkProvider workProvider = null;

            AEPersistence persist = new AEPersistence();
            persist.OpenConnection();

            try
            {
                persist.Enlist();

                GetUserEntities(persist, LoginName, busroleType, out aeeBusRole, out aeeComanyOpt, out workProvider);

                if (aeeBusRole == null || aeeComanyOpt == null)
                {
                    AxTrace.TraceMessage("Invalid logon: company or user not found...");

                    return ReturnCode.NoSuchUserOrWrongPassword;
                }

                aeeBusRole.IncorrectLoginCount = 0;

                if (aeeBusRole.Company == null)
                    aeeBusRole.AddAssociated("Company", aeeComanyOpt.Company);

                aeeSessionHistory = CreateSessionHistoryEntity(null, null, aeeComanyOpt.Company, aeeBusRole);

                persist.SaveEntity(aeeBusRole);
                persist.SaveEntity(aeeSessionHistory);


                if (aeeComanyOpt.DefaultCurrency != null)
                {
                    logonResult.DefaultCurrency = aeeComanyOpt.DefaultCurrency;
                }

                if (aeeComanyOpt.IsNull.MaxCalculationOffline)
                    logonResult.MaxCalculationOffline = -1;
                else
                    logonResult.MaxCalculationOffline = aeeComanyOpt.MaxCalculationOffline;

                if (aeeComanyOpt.IsNull.MaxDaysOffline)
                    logonResult.MaxDaysOffline = -1;
                else
                    logonResult.MaxDaysOffline = aeeComanyOpt.MaxDaysOffline;

                // Issue - 2097
                persist.Commit();

                logonReturnCode = ReturnCode.Success;
            }
            catch (Exception exp)
            {
                throw new UserServicesException(exp);
            }
            finally
            {
                //Issue 6301
                try
                {
                    // Just abort if there is something in the persitence manager.  the rest should not be logged.
                    if (persist.IsInTransaction())
                        persist.Abort();
                }
                finally
                {
                    persist.CloseConnection();
                }
            }

            // Issue - 18479 - Moved this outside of the transaction.

            if (logonReturnCode == ReturnCode.Success)
            {
                //On success fill up the guid and struct that is a pass by reference (out) parameter
                sessionID = aeeSessionHistory.OID.OBID;

                TimeSpan timeUntilNotification = aeeBusRole.PasswordExpiry - DateTime.Now;

                logonResult.AlmostExpired = timeUntilNotification <= TimeSpan.FromDays(aeeComanyOpt.PasswordExpiryNotification);
                logonResult.DaysUntilExpiry = timeUntilNotification.Days;
                logonResult.UserHasEmail = !string.IsNullOrEmpty(aeeBusRole.Email);
                logonResult.AeeBusRole = aeeBusRole;
            }

            return logonReturnCode;
        }

        /// <summary>
        /// Verify if a session id exists as an actuve session or a session history.
        /// </summary>
        /// <param name="aSessionId"></param>
        /// <param name="aSessionBusRole"></param>
        /// <param name="aMustBeActive"></param>
        /// <param name="aPersist"></param>
        /// <returns></returns>
        public static bool IsSessionIdValid(Guid aSessionId, out AeeBusRole aSessionBusRole, bool aMustBeActive, OraclePersistence aPersist)
        {
            bool bIsValidGuid = false;
            aSessionBusRole = null;

            try
            {
                EntityList ents = null;

                OID sessionOid = new OID(aSessionId, 0);

                if (aMustBeActive)
                    ents = aPersist.Search("AeeBusRole.obid = (select aeebusrole_fk from aeeactivesession sess where sess.obid = :SessionID)",
                                        null, typeof(AeeBusRole), new string[] { "Company", "AeeBusRolePermission" }, new string[] { "SessionID" }, new object[] { aSessionId.ToByteArray() }, 0);
                else
                    ents = aPersist.Search("AeeBusRole.obid = (select aeebusrole_fk from aeesessionhistory sess where sess.obid = :SessionID)",
                                        null, typeof(AeeBusRole), new string[] { "Company", "AeeBusRolePermission" }, new string[] { "SessionID" }, new object[] { aSessionId.ToByteArray() }, 0);

                if (ents != null && ents.Count > 0)
                {
                    bIsValidGuid = true;

                    aSessionBusRole = ents[0] as AeeBusRole;
                }
            }
            catch (Exception exp)
            {
                throw new UserServicesException(exp);
            }

            return bIsValidGuid;
        }

        /// <summary>
        /// Verify if a session id exists as an actuve session.
        /// </summary>
        /// <param name="aSessionId"></param>
        /// <param name="aSessionBusRole"></param>
        /// <param name="aPersistence"></param>
        /// <returns></returns>
        public static bool IsSessionIdValid(Guid aSessionId, out AeeBusRole aSessionBusRole, OraclePersistence aPersistence)
        {
            return IsSessionIdValid(aSessionId, out aSessionBusRole, true, aPersistence);
        }

        /// <summary>
        /// Verify if a session id exists as an actuve session.
        /// </summary>
        /// <param name="aSessionId"></param>
        /// <param name="aPersistence"></param>
        /// <returns></returns>
        public static bool IsSessionIdValid(Guid aSessionId, OraclePersistence aPersistence)
        {
            AeeBusRole aSessionBusRole = null;

            return IsSessionIdValid(aSessionId, out aSessionBusRole, aPersistence);
        }


        /// <summary>
        /// Logon a user with password. Check additionally permissions for web access.
        /// </summary>
        /// <param name="userName">Name of user (LoginName)</param>
        /// <param name="password">Password of user</param>
        /// <param name="IPAddress">IP address of the Client</param>
        /// <param name="clientInformation">additional information about the client</param>
        /// <param name="overwriteSession">Overwite previous session if true</param>
        /// <param name="sessionID">Return session ID</param>
        /// <param name="logonResult"></param>
        /// <param name="mobileMode"> Mobile mode </param>
        /// <returns>ReturnCode</returns>
        public static ReturnCode LogonWithPermission(string userName, string password, string IPAddress, string clientInformation, bool overwriteSession, ref Guid sessionID, out LogonData logonResult, LoginPermissionType mobileMode, out String returnMessage)
        {
            SystemEnum system = mobileMode == LoginPermissionType.Mobile ? SystemEnum.ABSServer : SystemEnum.ADMWEB;

            return LogonWithPermission(userName, password, IPAddress, clientInformation, overwriteSession, system, ref sessionID, out logonResult, out returnMessage);
        }
    }
}
