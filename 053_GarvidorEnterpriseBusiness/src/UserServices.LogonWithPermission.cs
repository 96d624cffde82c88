using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.XPath;
using Garvidor.Common;
using static Garvidor.Common.AxTrace;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Enterprise.Business.Messages;
using Garvidor.Enterprise.Business.UserServicesTypes;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Handling;
using Garvidor.Persistence.OraclePersistence;
using OracleClient = Oracle.DataAccess.Client;
using Garvidor.Enterprise.Common.Backup;

using Permission = Garvidor.Enterprise.Entities.Permission;
namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// This is the public class of the assembly, the entry point of Logon/Logoff methods
    /// </summary>
    public partial class UserServices
    {
        // NOTE: if you add a new version of LogonWithPermission(), make sure
        // you fix the same method on Garvidor.BMS.Business.UserServices!!!!

        /// <summary>
        /// Verifies(reads-out) the user name and password, clears any remaining active sessions of this 
        /// user and saves an active session for the new login. Depending on the overwriteSession flag 
        /// another currently active session might be deleted or the login fails. After successful validation 
        /// the userPermissions are returned.
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="password">Clear text password</param>
        /// <param name="IPAddress">dotted decimal format</param>
        /// <param name="clientInformation">xml format with client machine name</param>
        /// <param name="overwriteSession">False: Existing session with different session id will be returned, 
        ///                                       ReturnCode: ExistingSession. 
        ///                                True: If session exists then it will be deleted ,if session with different session id then it will be deleted and a new session created.</param>
        /// <param name="system">Sets the user access to the given application (e.g. Claims)</param>
        /// <returns>ReturnCode</returns>
        /// <remarks>
        /// Preconditions     : solution-ID must still exist. If the given ID is not valid, a new GUID is created.
        /// Sideeffects       : none
        /// Postconditions    : (1)If ID given by the client: same session ID is returned 
        ///                       and overwrite flag is set = ReturnCode.LoggedOn. 
        ///                       A row in AEEACTIVESESSION is updated
        ///                   (2)If ID given by the client: a different session ID is returned
        ///                       and overwrite flag is set = ReturnCode.LoggedOn.
        ///                       A row in AEEACTIVESESSION is deleted, a new row is created.
        ///                   (3)If new ID(as the client did not provide a valid session ID): 
        ///                       a new session ID is returned and the overwrite flag is set = ReturnCode.LoggedOn 
        ///                       A new row is created
        ///                   (4)Overwrite flag is not set = ReturnCode.ExistingSession 
        ///                       Row in AEEACTIVESESSION is not altered
        ///
        /// </remarks>
        public static ReturnCode LogonWithPermission(string userName, string password, string IPAddress, string clientInformation, bool overwriteSession, SystemEnum system, ref Guid sessionID, out LogonData logonResult, out string returnMessage)
        {
            logonResult = new LogonData();
            logonResult.ClientVersionSupported = 1;
            logonResult.UseSoftwareUpdates = true;
            ReturnCode result = ReturnCode.InvalidUser;
            returnMessage = string.Empty;
            using (TraceFlowHelper traceFlowHelper = TraceFlow())
            {
                AeeBusRole aeeBusRole = null;
                AeeCompanyOptions companyOptions = null;
                AeeActiveSession activeSession = null;
                WorkProvider wp = null;
                var pwd = Garvidor.Common.Encryption.DecryptString(password, userName);
                AEPersistence persistence = new AEPersistence();
                persistence.OpenConnection();
                BusinessRole businessRole = null;
                try
                {
                    persistence.Enlist();

                    // Check that this is a client that we support, see MotorAPIVersion in CHANGEHISTORY for more details
                    if (!ConfigManager.GetBoolean("BypassClientVersionCheck", false) && (system == SystemEnum.ZendarexPad || system == SystemEnum.NotSet))
                    {
                        try
                        {
                            bool clientVersionSupported = false;
                            var xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(clientInformation);
                            var motorApiVersion = xmlDoc.SelectSingleNode("/ClientMachineInfo/LocalData/MotorApiVersion");
                            if (motorApiVersion != null)
                            {
                                string clientMAPIVersion = motorApiVersion.InnerText;
                                string serverMAPIVersion = GetSupportedMotorApiVersion(persistence);
                                if (String.IsNullOrEmpty(serverMAPIVersion))
                                {
                                    throw new InvalidOperationException("The 'CHANGESHISTORY' table was empty or unavailable. Unable to check the MotorApiVersion.");
                                }
                                int iVersionComparisonResult = String.Compare(clientMAPIVersion, serverMAPIVersion,
                                                                              StringComparison.OrdinalIgnoreCase);
                                clientVersionSupported = (iVersionComparisonResult >= 0);
                            }
                            if (!clientVersionSupported)
                            {
                                returnMessage = ConfigManager.Get<string>("UrlForSoftwareUpgrade");
                                return ReturnCode.ClientVersionNotSupported;
                            }
                        }
                        catch (Exception e)
                        {
                            throw new UserServicesException("Error checkin that the client version is supported: " + e.Message, e);
                        }
                    }

                    GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.User, out aeeBusRole, out companyOptions, out wp);
                    if (aeeBusRole == null || companyOptions == null)
                    {
                        AxTrace.TraceMessage("Invalid logon: company or user not found or not having correct permissions...");
                        return ReturnCode.InvalidUser;
                    }

                    if (!ConfigManager.GetBoolean("BypassCredentials", false))
                    {
                        AuthResult authResult = AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, pwd, ApplicationNames.GetName(system), out businessRole);
                        logonResult.AeeCompanyOptions = companyOptions;
                        switch (authResult)
                        {
                            case AuthResult.AccountLockedOut:
                                // User has failed to get in after the max number of attempts
                                LockUser(aeeBusRole.OBID, businessRole != null ? businessRole.IncorrectLoginCount : -1, persistence);
                                persistence.Commit();
                                return ReturnCode.MaximumLoginAttemptsReached;
                            case AuthResult.PasswordExpired:
                                return ReturnCode.PasswordExpired;
                            case AuthResult.Success:
                                break;
                            case AuthResult.ServerConnectionError:
                                return ReturnCode.AuthDbServer_NoConnection;
                            default:
                                return ReturnCode.InvalidUser;
                        }
                    }
                    if (companyOptions.Company.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active)
                    {
                        AxTrace.TraceMessage("Logon failed, Company not active...");
                        return ReturnCode.CompanyNotActive;
                    }
                    result = CheckUserStatus(aeeBusRole);
                    if (ConfigManager.GetBoolean("UseRegionCodes", false))
                    {
                        string regionCode = null;
                        GetRegioncode(persistence, aeeBusRole, out regionCode);
                        logonResult.RegionCode = regionCode;
                    }

                    if (ConfigManager.GetBoolean("UsePresetRates", false))
                    {
                        EntityList<RateRelationship> presetRates = GetPresetRates(persistence, aeeBusRole, companyOptions.Company);
                        if (presetRates != null && presetRates.Count > 0)
                            logonResult.RateRelationship.AddEntities(presetRates);
                    }

                    if (result == ReturnCode.OK)
                    {
                        if (ConfigManager.GetBoolean("SupportCrossCharging", false))
                            logonResult.CrossChargeConfig = GetCrossChargeConfig(persistence, aeeBusRole);
                        GetActiveUserSession(persistence, aeeBusRole, companyOptions, out activeSession);

                        if (activeSession == null)
                        {
                            //session is not active 
                            aeeBusRole.IncorrectLoginCount = 0;
                            activeSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, aeeBusRole);
                            persistence.SaveEntity(aeeBusRole);
                            persistence.SaveEntity(activeSession);
                            result = ReturnCode.LoggedOn;
                        }
                        else
                        {
                            //session is still active 
                            if (activeSession.OID.OBID == sessionID)
                            {
                                AxTrace.TraceMessage("User currently logged on, matching session ID, resuming session...");
                                aeeBusRole.IncorrectLoginCount = 0;
                                persistence.SaveEntity(aeeBusRole);
                                result = ReturnCode.ExistingSession;
                            }
                            else
                            {
                                if (overwriteSession)
                                {
                                    Guid obid = activeSession.OID.OBID;
                                    AxTrace.TraceMessage("Deleting existing session (oracle format){0}", new object[] { DataConversions.ConvertGuidToOracleRaw(obid) });
                                    DeleteActiveSession(persistence, activeSession);
                                    aeeBusRole.IncorrectLoginCount = 0;
                                    activeSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, aeeBusRole);
                                    persistence.SaveEntity(aeeBusRole);
                                    persistence.SaveEntity(activeSession);
                                    result = ReturnCode.LoggedOn;
                                }
                                else
                                {
                                    AxTrace.TraceMessage("User currently logged on, non matching session ID, not overwriting session, returning!");
                                    result = ReturnCode.ExistingSession;
                                }
                            }
                        }
                    }
                    if (companyOptions.DefaultCurrency != null)
                    {
                        logonResult.DefaultCurrency = companyOptions.DefaultCurrency;
                    }
                    if (companyOptions.IsNull.MaxCalculationOffline) logonResult.MaxCalculationOffline = -1;
                    else logonResult.MaxCalculationOffline = companyOptions.MaxCalculationOffline;
                    if (companyOptions.IsNull.MaxDaysOffline) logonResult.MaxDaysOffline = -1;
                    else logonResult.MaxDaysOffline = companyOptions.MaxDaysOffline;

                    //return Session ID 
                    if (activeSession != null && result != ReturnCode.ExistingSession)
                        sessionID = activeSession.OID.OBID;
                    else sessionID = Guid.Empty;

                    //copy the permissions from the cached companyoptions
                    foreach (AeeBusRolePermission permission in companyOptions.Company.AeeBusRolePermission)
                    {
                        UserPermission up = (UserPermission)logonResult.AddAssociated("UserPermission");
                        up.PermissionType = permission.PermissionType;
                    }

                    if (companyOptions.Attributes["UseSoftwareUpdates"].Value != null)
                        logonResult.UseSoftwareUpdates = companyOptions.UseSoftwareUpdates;
                    if (companyOptions.Attributes["AllMailNonAxAvailable"].Value != null)
                        logonResult.AllMailNonAxAvailable = companyOptions.AllMailNonAxAvailable;
                    else logonResult.AllMailNonAxAvailable = false;

                    if (companyOptions.Attributes["UseCompanyOnAuthorityNote"].Value != null)
                        logonResult.UseCompanyOnAuthorityNote = companyOptions.UseCompanyOnAuthorityNote;
                    else logonResult.UseCompanyOnAuthorityNote = false;

                    AddUseZendarexVINSearchSettingToLogonResult(logonResult, persistence, companyOptions);
                    AddDefaultValuationSettingToLogonResult(logonResult, companyOptions);
                    if (!companyOptions.IsNull.EnableValuationRef)
                        logonResult.EnableValuationRef = companyOptions.EnableValuationRef;

                    if (aeeBusRole != null)
                    {
                        string customernumber;
                        string terminalID;
                        string originator;
                        string[] headerlines;

                        GetCustomerNumberAndTerminalID(persistence, aeeBusRole, out customernumber, out terminalID, out originator, out headerlines);
                        logonResult.CustomerNumber = customernumber;
                        logonResult.TerminalId = terminalID;
                        logonResult.Originator = originator;
                        if (headerlines != null && headerlines.Length == 4)
                        {
                            logonResult.HeaderLine01 = headerlines[0];
                            logonResult.HeaderLine02 = headerlines[1];
                            logonResult.HeaderLine03 = headerlines[2];
                            logonResult.HeaderLine04 = headerlines[3];
                        }

                        TimeSpan daysUntilExpiry = aeeBusRole.PasswordExpiry - DateTime.Now;

                        if (companyOptions != null)
                        {
                            logonResult.AlmostExpired = daysUntilExpiry <= TimeSpan.FromDays(companyOptions.PasswordExpiryNotification);
                        }

                        logonResult.DaysUntilExpiry = daysUntilExpiry.Days;

                        logonResult.UserHasEmail = !string.IsNullOrEmpty(aeeBusRole.Email);
                        logonResult.AeeBusRole = aeeBusRole;
                    }
                    if (wp != null)
                    {
                        logonResult.UserCode = wp.Code;
                        if (wp.WorkProviderOptions != null)
                        {
                            logonResult.WorkProviderOptions = wp.WorkProviderOptions;
                        }
                    }
                    if (ConfigManager.GetBoolean("CheckManufPermissions", false))
                    {
                        string carManuf = "";
                        string bikeManuf = "";
                        string comManuf = "";
                        GenerateManufPermissions(out carManuf, out bikeManuf,
                                                 out comManuf, aeeBusRole, companyOptions, persistence);
                        logonResult.ManufPermissionsCar = carManuf;
                        logonResult.ManufPermissionsBike = bikeManuf;
                        logonResult.ManufPermissionsCommercial = comManuf;
                    }
                    LoadVATRate(logonResult, persistence);
                    logonResult.AeeCompanyOptions = companyOptions;
                    //The workprovider of a user doesn't have UserAccess in the database 
                    //(income claims are created with internet agent workprovider, never assigned to user)
                    if (wp != null)
                    {
                        //Access-Rights: determine the user rights
                        bool hasCustomizedPermission;
                        logonResult.UserAccessList.AddEntities(GetUserAccess(aeeBusRole.OBID, wp.OBID, out hasCustomizedPermission, persistence));

                        try
                        {
                            EntityList<AExpressRole> roles = GetUserRoles(aeeBusRole.OBID, wp.OBID, persistence);
                            if (roles.Count != 0)
                                logonResult.ControlSets.AddEntities(GetControlSetByRole(roles[0].OBID, persistence));
                        }
                        catch (Exception e)
                        {
                            AxTrace.TraceWarning(e.Message);
                        }
                    }
                    persistence.Commit();
                }
                catch (ApplicationException e)
                {
                    AxTrace.TraceException(e);
                    if (e.Message.Contains("login permission"))
                        return ReturnCode.IncorrectApplicationPermissionSet;
                    persistence.Abort();
                    throw new UserServicesException("Error logging in: " + e.Message, e);
                }
                catch (Exception e)
                {
                    AxTrace.TraceException(e);
                    persistence.Abort();
                    throw new UserServicesException("Error logging in: " + e.Message, e);
                }
                finally
                {
                    if (persistence.IsInTransaction())
                        persistence.Abort();
                    persistence.CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Verifies(reads-out) the user name and password, clears any remaining active sessions of this 
        /// user and saves an active session for the new login. Depending on the overwriteSession flag 
        /// another currently active session might be deleted or the login fails. After successful validation 
        /// the userPermissions are returned.
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="password">Clear text password</param>
        /// <param name="IPAddress">dotted decimal format</param>
        /// <param name="clientInformation">xml format with client machine name</param>
        /// <param name="overwriteSession">False: Existing session with different session id will be returned, 
        ///                                       ReturnCode: ExistingSession. 
        ///                                True: If session exists then it will be deleted ,if session with different session id then it will be deleted and a new session created.</param>
        /// <param name="system">Sets the user access to the given application (e.g. Claims)</param>
        /// <returns>ReturnCode</returns>
        /// <remarks>
        /// Preconditions     : solution-ID must still exist. If the given ID is not valid, a new GUID is created.
        /// Sideeffects       : none
        /// Postconditions    : (1)If ID given by the client: same session ID is returned 
        ///                       and overwrite flag is set = ReturnCode.LoggedOn. 
        ///                       A row in AEEACTIVESESSION is updated
        ///                   (2)If ID given by the client: a different session ID is returned
        ///                       and overwrite flag is set = ReturnCode.LoggedOn.
        ///                       A row in AEEACTIVESESSION is deleted, a new row is created.
        ///                   (3)If new ID(as the client did not provide a valid session ID): 
        ///                       a new session ID is returned and the overwrite flag is set = ReturnCode.LoggedOn 
        ///                       A new row is created
        ///                   (4)Overwrite flag is not set = ReturnCode.ExistingSession 
        ///                       Row in AEEACTIVESESSION is not altered
        ///
        /// </remarks>
        public static ReturnCode LogonWithPermissionNET(string userName, string password, string IPAddress, string clientInformation, bool overwriteSession, SystemEnum system, ref Guid sessionID, out LogonData logonResult, out string returnMessage)
        {
            logonResult = new LogonData();
            logonResult.ClientVersionSupported = 1;
            logonResult.UseSoftwareUpdates = true;
            ReturnCode result = ReturnCode.InvalidUser;
            returnMessage = string.Empty;
            using (TraceFlowHelper traceFlowHelper = TraceFlow())
            {
                AeeBusRole aeeBusRole = null;
                AeeCompanyOptions companyOptions = null;
                AeeActiveSession activeSession = null;
                WorkProvider wp = null;
                var pwd = password;
                AEPersistence persistence = new AEPersistence();
                persistence.OpenConnection();
                BusinessRole businessRole = null;
                try
                {
                    persistence.Enlist();

                    // Check that this is a client that we support, see MotorAPIVersion in CHANGEHISTORY for more details
                    if (!ConfigManager.GetBoolean("BypassClientVersionCheck", false) && (system == SystemEnum.ZendarexPad || system == SystemEnum.NotSet))
                    {
                        try
                        {
                            bool clientVersionSupported = false;
                            var xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(clientInformation);
                            var motorApiVersion = xmlDoc.SelectSingleNode("/ClientMachineInfo/LocalData/MotorApiVersion");
                            if (motorApiVersion != null)
                            {
                                string clientMAPIVersion = motorApiVersion.InnerText;
                                string serverMAPIVersion = GetSupportedMotorApiVersion(persistence);
                                if (String.IsNullOrEmpty(serverMAPIVersion))
                                {
                                    throw new InvalidOperationException("The 'CHANGESHISTORY' table was empty or unavailable. Unable to check the MotorApiVersion.");
                                }
                                int iVersionComparisonResult = String.Compare(clientMAPIVersion, serverMAPIVersion,
                                                                              StringComparison.OrdinalIgnoreCase);
                                clientVersionSupported = (iVersionComparisonResult >= 0);
                            }
                            if (!clientVersionSupported)
                            {
                                returnMessage = ConfigManager.Get<string>("UrlForSoftwareUpgrade");
                                return ReturnCode.ClientVersionNotSupported;
                            }
                        }
                        catch (Exception e)
                        {
                            throw new UserServicesException("Error checkin that the client version is supported: " + e.Message, e);
                        }
                    }

                    GetUserEntities(persistence, userName, AeeBusRoleTypeEnum.User, out aeeBusRole, out companyOptions, out wp);
                    if (aeeBusRole == null || companyOptions == null)
                    {
                        AxTrace.TraceMessage("Invalid logon: company or user not found or not having correct permissions...");
                        return ReturnCode.InvalidUser;
                    }

                    if (!ConfigManager.GetBoolean("BypassCredentials", false))
                    {
                        AuthResult authResult = AXAuthServices.ValidateUser(companyOptions.CompanyCode, userName, pwd, ApplicationNames.GetName(system), out businessRole);
                        logonResult.AeeCompanyOptions = companyOptions;
                        switch (authResult)
                        {
                            case AuthResult.AccountLockedOut:
                                // User has failed to get in after the max number of attempts
                                LockUser(aeeBusRole.OBID, businessRole != null ? businessRole.IncorrectLoginCount : -1, persistence);
                                persistence.Commit();
                                return ReturnCode.MaximumLoginAttemptsReached;
                            case AuthResult.PasswordExpired:
                                return ReturnCode.PasswordExpired;
                            case AuthResult.Success:
                                break;
                            case AuthResult.ServerConnectionError:
                                return ReturnCode.AuthDbServer_NoConnection;
                            default:
                                return ReturnCode.InvalidUser;
                        }
                    }
                    if (companyOptions.Company.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active)
                    {
                        AxTrace.TraceMessage("Logon failed, Company not active...");
                        return ReturnCode.CompanyNotActive;
                    }
                    result = CheckUserStatus(aeeBusRole);
                    if (ConfigManager.GetBoolean("UseRegionCodes", false))
                    {
                        string regionCode = null;
                        GetRegioncode(persistence, aeeBusRole, out regionCode);
                        logonResult.RegionCode = regionCode;
                    }

                    if (ConfigManager.GetBoolean("UsePresetRates", false))
                    {
                        EntityList<RateRelationship> presetRates = GetPresetRates(persistence, aeeBusRole, companyOptions.Company);
                        if (presetRates != null && presetRates.Count > 0)
                            logonResult.RateRelationship.AddEntities(presetRates);
                    }

                    if (result == ReturnCode.OK)
                    {
                        if (ConfigManager.GetBoolean("SupportCrossCharging", false))
                            logonResult.CrossChargeConfig = GetCrossChargeConfig(persistence, aeeBusRole);
                        GetActiveUserSession(persistence, aeeBusRole, companyOptions, system, out activeSession);

                        if (activeSession == null)
                        {
                            //session is not active 
                            aeeBusRole.IncorrectLoginCount = 0;
                            activeSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, aeeBusRole, system);
                            persistence.SaveEntity(aeeBusRole);
                            persistence.SaveEntity(activeSession);
                            result = ReturnCode.LoggedOn;
                        }
                        else
                        {
                            //session is still active 
                            if (activeSession.OID.OBID == sessionID)
                            {
                                AxTrace.TraceMessage("User currently logged on, matching session ID, resuming session...");
                                aeeBusRole.IncorrectLoginCount = 0;
                                persistence.SaveEntity(aeeBusRole);
                                result = ReturnCode.ExistingSession;
                            }
                            else
                            {
                                if (overwriteSession)
                                {
                                    Guid obid = activeSession.OID.OBID;
                                    AxTrace.TraceMessage("Deleting existing session (oracle format){0}", new object[] { DataConversions.ConvertGuidToOracleRaw(obid) });
                                    DeleteActiveSession(persistence, activeSession);
                                    aeeBusRole.IncorrectLoginCount = 0;
                                    activeSession = CreateActiveSessionEntity(IPAddress, clientInformation, companyOptions.Company, aeeBusRole, system);
                                    persistence.SaveEntity(aeeBusRole);
                                    persistence.SaveEntity(activeSession);
                                    result = ReturnCode.LoggedOn;
                                }
                                else
                                {
                                    AxTrace.TraceMessage("User currently logged on, non matching session ID, not overwriting session, returning!");
                                    result = ReturnCode.ExistingSession;
                                }
                            }
                        }
                    }
                    if (companyOptions.DefaultCurrency != null)
                    {
                        logonResult.DefaultCurrency = companyOptions.DefaultCurrency;
                    }
                    if (companyOptions.IsNull.MaxCalculationOffline) logonResult.MaxCalculationOffline = -1;
                    else logonResult.MaxCalculationOffline = companyOptions.MaxCalculationOffline;
                    if (companyOptions.IsNull.MaxDaysOffline) logonResult.MaxDaysOffline = -1;
                    else logonResult.MaxDaysOffline = companyOptions.MaxDaysOffline;

                    //return Session ID 
                    if (activeSession != null && result != ReturnCode.ExistingSession)
                        sessionID = activeSession.OID.OBID;
                    else sessionID = Guid.Empty;

                    //copy the permissions from the cached companyoptions
                    foreach (AeeBusRolePermission permission in companyOptions.Company.AeeBusRolePermission)
                    {
                        UserPermission up = (UserPermission)logonResult.AddAssociated("UserPermission");
                        up.PermissionType = permission.PermissionType;
                    }

                    if (companyOptions.Attributes["UseSoftwareUpdates"].Value != null)
                        logonResult.UseSoftwareUpdates = companyOptions.UseSoftwareUpdates;
                    if (companyOptions.Attributes["AllMailNonAxAvailable"].Value != null)
                        logonResult.AllMailNonAxAvailable = companyOptions.AllMailNonAxAvailable;
                    else logonResult.AllMailNonAxAvailable = false;

                    if (companyOptions.Attributes["UseCompanyOnAuthorityNote"].Value != null)
                        logonResult.UseCompanyOnAuthorityNote = companyOptions.UseCompanyOnAuthorityNote;
                    else logonResult.UseCompanyOnAuthorityNote = false;

                    AddUseZendarexVINSearchSettingToLogonResult(logonResult, persistence, companyOptions);
                    AddDefaultValuationSettingToLogonResult(logonResult, companyOptions);
                    if (!companyOptions.IsNull.EnableValuationRef)
                        logonResult.EnableValuationRef = companyOptions.EnableValuationRef;

                    if (aeeBusRole != null)
                    {
                        string customernumber;
                        string terminalID;
                        string originator;
                        string[] headerlines;

                        GetCustomerNumberAndTerminalID(persistence, aeeBusRole, out customernumber, out terminalID, out originator, out headerlines);
                        logonResult.CustomerNumber = customernumber;
                        logonResult.TerminalId = terminalID;
                        logonResult.Originator = originator;
                        if (headerlines != null && headerlines.Length == 4)
                        {
                            logonResult.HeaderLine01 = headerlines[0];
                            logonResult.HeaderLine02 = headerlines[1];
                            logonResult.HeaderLine03 = headerlines[2];
                            logonResult.HeaderLine04 = headerlines[3];
                        }

                        TimeSpan daysUntilExpiry = aeeBusRole.PasswordExpiry - DateTime.Now;

                        if (companyOptions != null)
                        {
                            logonResult.AlmostExpired = daysUntilExpiry <= TimeSpan.FromDays(companyOptions.PasswordExpiryNotification);
                        }

                        logonResult.DaysUntilExpiry = daysUntilExpiry.Days;

                        logonResult.UserHasEmail = !string.IsNullOrEmpty(aeeBusRole.Email);
                        logonResult.AeeBusRole = aeeBusRole;
                    }
                    if (wp != null)
                    {
                        logonResult.UserCode = wp.Code;
                        if (wp.WorkProviderOptions != null)
                        {
                            logonResult.WorkProviderOptions = wp.WorkProviderOptions;
                        }
                    }
                    if (ConfigManager.GetBoolean("CheckManufPermissions", false))
                    {
                        string carManuf = "";
                        string bikeManuf = "";
                        string comManuf = "";
                        GenerateManufPermissions(out carManuf, out bikeManuf,
                                                 out comManuf, aeeBusRole, companyOptions, persistence);
                        logonResult.ManufPermissionsCar = carManuf;
                        logonResult.ManufPermissionsBike = bikeManuf;
                        logonResult.ManufPermissionsCommercial = comManuf;
                    }
                    LoadVATRate(logonResult, persistence);
                    logonResult.AeeCompanyOptions = companyOptions;
                    //The workprovider of a user doesn't have UserAccess in the database 
                    //(income claims are created with internet agent workprovider, never assigned to user)
                    if (wp != null)
                    {
                        //Access-Rights: determine the user rights
                        bool hasCustomizedPermission;
                        logonResult.UserAccessList.AddEntities(GetUserAccess(aeeBusRole.OBID, wp.OBID, out hasCustomizedPermission, persistence));

                        try
                        {
                            EntityList<AExpressRole> roles = GetUserRoles(aeeBusRole.OBID, wp.OBID, persistence);
                            if (roles.Count != 0)
                                logonResult.ControlSets.AddEntities(GetControlSetByRole(roles[0].OBID, persistence));
                        }
                        catch (Exception e)
                        {
                            AxTrace.TraceWarning(e.Message);
                        }
                    }
                    persistence.Commit();
                }
                catch (ApplicationException e)
                {
                    AxTrace.TraceException(e);
                    if (e.Message.Contains("login permission"))
                        return ReturnCode.IncorrectApplicationPermissionSet;
                    throw new UserServicesException("Error logging in: " + e.Message, e);
                }
                catch (Exception e)
                {
                    AxTrace.TraceException(e);
                    throw new UserServicesException("Error logging in: " + e.Message, e);
                }
                finally
                {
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
            return result;
        }

        private static void LockUser(Guid userOBID, int incorrectLoginCount, AEPersistence persistence)
        {
            AeeBusRole aeeBusRole = persistence.Find<AeeBusRole>(new OID(userOBID), false);
            aeeBusRole.AeeBusRoleStatus = AeeBusRoleStatusEnum.Locked;
            aeeBusRole.IncorrectLoginCount = incorrectLoginCount;
            persistence.SaveEntity(aeeBusRole);
        }

        /// <summary>
        /// Returns a list of user-rights
        /// </summary>
        /// <param name="userID">OBID of User to get permission for</param>
        /// <param name="workProviderID">OBID of WorkProvider of User </param>
        /// <param name="hasCustomizedPermissions">flag customized: Gets the indication that user has 
        ///     customized/differing permissions from role. If there is no linking to a role, returns false.</param>
        /// <param name="system">Sets the user access to the given application (e.g. Claims)</param>
        /// <returns>EntityList of Permission</returns>
        public static EntityList<Permission> GetUserAccess(Guid userID, Guid workProviderID, out bool hasCustomizedPermissions, SystemEnum? system, AEPersistence persistence)
        {
            hasCustomizedPermissions = false;
            EntityList<Permission> permissionsAssignedToUser;
            if (system == null)
                permissionsAssignedToUser = GetAssignedPermissionsByUser(userID, persistence);
            else permissionsAssignedToUser = GetAssignedPermissionsByUser(userID, (SystemEnum)system, persistence);
            if (permissionsAssignedToUser.Count > 0)
            {
                hasCustomizedPermissions = true;
                return permissionsAssignedToUser;
            }

            //no permission assigned to user -> get permission of role
            EntityList<AExpressRole> roles = GetUserRoles(userID, workProviderID, persistence);

            if (roles.Count != 0) //Default Permissions per Role of User
            {
                if (system == null)
                    return GetAssignedPermissionsByRole(roles[0].OBID, persistence);
                else return GetAssignedPermissionsByRole(roles[0].OBID, (SystemEnum)system, persistence);
            }

            return new EntityList<Permission>(0);
        }

        /// <summary>
        /// Returns a list of user-rights
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="workProviderID"></param>
        /// <param name="hasCustomizedPermissions">flag customized: Gets the indication that user has 
        ///     customized/differing permissions from role. If there is no linking to a role, returns false.</param>
        /// <returns>EntityList of Permission</returns>
        public static EntityList<Permission> GetUserAccess(Guid userID, Guid workProviderID, out bool hasCustomizedPermissions, AEPersistence persistence)
        {
            return GetUserAccess(userID, workProviderID, out hasCustomizedPermissions, null, persistence);
        }

        /// <summary>
        /// Gets the roles the user is related to. The workprovider must be assigned to the role too
        /// </summary>
        /// <param name="userID">Id of the user</param>
        /// <param name="workProviderID">Id of the workprovider</param>
        /// <returns>EntityList with roles of the user</returns>       
        public static EntityList<AExpressRole> GetUserRoles(Guid userID, Guid workProviderID, AEPersistence persistence)
        {
            string[] paramNames = new string[] { "USERID", "WORKPROVIDER_FK" };
            object[] paramValues = new object[] { userID.ToByteArray(), workProviderID.ToByteArray() };

            EntityList<AExpressRole> roles = (EntityList<AExpressRole>)persistence.Search("AExpressRole.OBID IN " +
                     "(SELECT U.AEXPRESSROLE_FK " +
                     "   FROM USER_ROLE U INNER JOIN AEXPRESSROLE A ON (U.AEXPRESSROLE_FK = A.OBID) "    +
                     "   WHERE U.AEEBUSROLE_FK = :USERID AND A.WORKPROVIDER_FK = :WORKPROVIDER_FK)", null, typeof(AExpressRole), paramNames, paramValues, 1);

           return roles;
        }

        // WARNING!!!!, if you change this method, fix the one on the BMS Business project
        // (Garvidor.BMS.Business.UserServices class)
        public static EntityList<Permission> GetAssignedPermissionsByRole(Guid roleID, SystemEnum system, AEPersistence persistence)
        {
            var query = new EntityQuery(typeof(Permission), 
                "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION ep where ep.AEXPRESSROLE_FK = :AEXPRESSROLE_FK) AND Permission.SYSTEM_FK = :SYSTEM_FK",
                new string[] { "AEXPRESSROLE_FK" , "SYSTEM_FK" },
                new object[] { roleID.ToByteArray() , (int)system});

            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "Parent", "Parent"));
            query.AddAssociation(new QueryAssociation(typeof(Permission), null, "AExpressMenu", "mnu"));
            return (EntityList<Permission>)query.Execute(persistence);
        }

    }

}
