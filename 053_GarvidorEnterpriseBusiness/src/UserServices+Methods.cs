/*
 * Backoffice user services. The permission and control-set queries filter Permission and
 * CsAttributes rows through the ENTITIES_PERMISSION link table, keyed by role or user and by
 * system. The private helpers read configuration into a LogonData: a VAT rate, subscriber and
 * valuation options, VIN search flags and a cross-charge string. Rate relationships are merged in
 * layers so that the user's own rows win over the first user group's rows, which win over the
 * company's rows. The logon methods each open an AEPersistence transaction, resolve the user,
 * check credentials and status, create or reuse an AeeActiveSession and commit. Their finally
 * block aborts any transaction still open and closes the connection, so an early return discards
 * uncommitted work.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Oracle.DataAccess.Client;

using Permission = Garvidor.Enterprise.Entities.Permission;
namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Backoffice User Services
    /// </summary>
    public partial class UserServices
    {
        #region "Interface Methods"
        /// <summary>
        /// Gets all permissions assigned to the role for all known systems
        /// </summary>
        /// <param name="roleID">The role ID.</param>
        /// <param name="persistence">The persistence.</param>
        public static EntityList<Permission> GetAssignedPermissionsByRole(Guid roleID, AEPersistence persistence)
        {
            // Joins the integer value of every SystemEnum member with commas, so members valued 1
            // and 2 give "1,2". The list is inlined into the IN clause, which means adding an enum
            // member widens this filter with no other change.
            string systems = string.Join(",", Enumerable.ToList(Enumerable.Select(Enum.GetValues(typeof(SystemEnum)).Cast<SystemEnum>(), v => (int)v)));
            // Selects permissions that the ENTITIES_PERMISSION link table ties to the role. The
            // role Guid is bound as the 16-byte array from ToByteArray.
            EntityQuery query =
                new EntityQuery(typeof(Permission),
                                "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION" +
                                " ep where ep.AEXPRESSROLE_FK = :AEXPRESSROLE_FK) AND Permission.SYSTEM_FK IN(" + systems + ")",
                                new string[] { "AEXPRESSROLE_FK" },
                                new object[] { roleID.ToByteArray() });

            // Loads each permission's Parent under the alias "Parent", so callers can walk the
            // permission hierarchy without further queries.
            QueryAssociation assoc = new QueryAssociation(typeof(Permission),
                                                          null,
                                                          "Parent", "Parent");

            // Loads each permission's AExpressMenu under the alias "mnu".
            QueryAssociation assoc2 = new QueryAssociation(typeof(Permission),
                                                           null,
                                                           "AExpressMenu", "mnu");
            query.AddAssociation(assoc);
            query.AddAssociation(assoc2);

            // The cast relies on Execute returning a list typed for the query's entity,
            // Permission.
            return (EntityList<Permission>)query.Execute(persistence);
        }
        
        /// <summary>
        /// Gets the assigned permissions by user.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        /// <param name="system">the System</param>
        /// <param name="persistence">The persistence.</param>
        /// <returns></returns>
        static EntityList<Permission> GetAssignedPermissionsByUser(Guid userID, SystemEnum system, AEPersistence persistence)
        {
            // Same link-table filter as the role query, but keyed on USER_FK and restricted to one
            // system, whose enum value is bound as an int rather than inlined.
            EntityQuery query =
                new EntityQuery(typeof(Permission),
                                "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION" +
                                " ep where ep.USER_FK = :USER_FK) AND Permission.SYSTEM_FK = :SYSTEM_FK",
                                new string[] {"USER_FK", "SYSTEM_FK" },
                                new object[] { userID.ToByteArray(), (int)system });

            QueryAssociation assoc = new QueryAssociation(typeof(Permission),
                                                          null,
                                                          "Parent", "Parent");

            QueryAssociation assoc2 = new QueryAssociation(typeof(Permission),
                                                           null,
                                                           "AExpressMenu", "mnu");
            query.AddAssociation(assoc);
            query.AddAssociation(assoc2);

            return (EntityList<Permission>)query.Execute(persistence);
        }
        
        /// <summary>
        /// Keyed on USER_FK like the per-system overload, but spans every SystemEnum value through
        /// the same inlined IN list as GetAssignedPermissionsByRole.
        /// </summary>
        public static EntityList<Permission> GetAssignedPermissionsByUser(Guid userID, AEPersistence persistence)
        {
            string systems = string.Join(",", Enumerable.ToList(Enumerable.Select(Enum.GetValues(typeof(SystemEnum)).Cast<SystemEnum>(), v => (int)v)));
            EntityQuery query =
                new EntityQuery(typeof(Permission),
                                "Permission.OBID IN (select ep.permission_fk from ENTITIES_PERMISSION" +
                                " ep where ep.USER_FK = :USER_FK) AND Permission.SYSTEM_FK IN(" + systems + ")",
                                new string[] { "USER_FK" },
                                new object[] { userID.ToByteArray() });

            QueryAssociation assoc = new QueryAssociation(typeof(Permission),
                                                          null,
                                                          "Parent", "Parent");

            QueryAssociation assoc2 = new QueryAssociation(typeof(Permission),
                                                           null,
                                                           "AExpressMenu", "mnu");
            query.AddAssociation(assoc);
            query.AddAssociation(assoc2);

            return (EntityList<Permission>)query.Execute(persistence);
        }

        /// <summary>
        /// Gets the control set data for the companies control set
        /// </summary>
        /// <param name="roleID">The role ID.</param>
        /// <param name="persistence">The persistence.</param>
        /// <returns></returns>
        public static EntityList<ControlSet> GetControlSetByRole(Guid roleID, AEPersistence persistence)
        {
            // The filter uses the alias "ep", which only the third association below defines.
            // CSDEFINITION_FK IS NULL keeps just the attributes that have no definition link.
            EntityQuery query =
                new EntityQuery(typeof(CsAttributes),
                                "(CSDEFINITION_FK IS NULL AND ep.AEXPRESSROLE_FK = :AEXPRESSROLE_FK)",
                                new string[] { "AEXPRESSROLE_FK" },
                                new object[] { roleID.ToByteArray() });

            // Loads the CsElement that supplies the element type, label, parent URL and selector
            // copied into each ControlSet below.
            QueryAssociation assoc = new QueryAssociation(typeof(CsAttributes),
                                                          null,
                                                          "CsElement", "elem");

            QueryAssociation assoc2 = new QueryAssociation(typeof(CsAttributes),
                                                           null,
                                                           "Permission", "perm");

            // Defines the "ep" alias that the WHERE clause above uses to match AEXPRESSROLE_FK.
            // Without this association the role filter has no table to refer to.
            QueryAssociation assoc3 = new QueryAssociation(typeof(CsAttributes),
                                                           null,
                                                           "Entities_Permission", "ep");

            query.AddAssociation(assoc);
            query.AddAssociation(assoc2);
            query.AddAssociation(assoc3);

            // Execute returns an untyped EntityList here. The loop below casts each item to
            // CsAttributes.
            EntityList attrList = query.Execute(persistence);

            EntityList<ControlSet> returnList = new EntityList<ControlSet>(0);

            foreach (CsAttributes attr in attrList)
            {
                // Flattens one attribute and its element into a ControlSet. This reads
                // attr.CsElement directly, so a row whose element did not load would throw here.
                returnList.Add(new ControlSet
                {
                    AttributeName = attr.AttributeName,
                    AttributeValue = attr.AttributeValue,
                    Condition = attr.Condition,
                    ElementType = attr.CsElement.ElementType,
                    Label = attr.CsElement.Label,
                    ParentUrl = attr.CsElement.ParentUrl,
                    Selector = attr.CsElement.Selector
                });
            }

            return returnList;
        }

        #endregion "Interface Methods"

        #region "Private Methods"

        /// <summary>
        /// Returns the highest MOTORAPIVERSION in CHANGESHISTORY, or an empty string when the table
        /// has no rows.
        /// </summary>
        private static string GetSupportedMotorApiVersion(AEPersistence persistence)
        {
            string version = string.Empty;

            // The sort sits in the subquery because Oracle assigns ROWNUM before it applies ORDER
            // BY. Filtering rownum = 1 at the same level would take an arbitrary row instead of
            // the top one.
            const string sql = "select a.MOTORAPIVERSION from ( " +
                               "SELECT MOTORAPIVERSION " +
                               "FROM CHANGESHISTORY ORDER BY MOTORAPIVERSION DESC " +
                               ") a where rownum = 1";
            using (OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand(sql))
            {
                try
                {
                    cmd.CommandType = CommandType.Text;
                    // ExecuteScalar returns null when no row comes back. A DBNull value turns into
                    // an empty string through ToString, so both cases leave version empty.
                    object res = cmd.ExecuteScalar();

                    if (res != null)
                    {
                        version = res.ToString();
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any failure in UserServicesException, prefixing the driver's message
                    // and keeping the original as the inner exception.
                    throw new UserServicesException("Error validating MotorApiVersion: " + ex.Message, ex);
                }
            }

            return version;
        }


        private static void LoadVATRate(LogonData logonResult, AEPersistence persistence)
        {
            // Fetches at most one GenericConfig row whose Name is "VATRate".
            EntityList<GenericConfig> list = (EntityList<GenericConfig>)persistence.Search("Name=:name", null, typeof(GenericConfig), new string[] {"name"}, new object[] {"VATRate"}, 1);
            if (list != null && list.Count > 0)
            {
                string val = list[0].Data;
                double rate = 0.0;
                // double.TryParse uses the current culture, so "0.2" and "0,2" parse differently
                // by locale. On a parse failure or a missing row, VATRate keeps whatever value
                // logonResult already held.
                if (double.TryParse(val, out rate))
                    logonResult.VATRate = rate;
            }
        }

        /// <summary>
        /// Layers rate relationships from company, then the first user group, then the user. Each
        /// later layer is the higher priority in the merge. For example, company (WP "A",
        /// manufacturer "X") and user ("A", "X") leave only the user's row, while a company row
        /// ("B", "X") with no user match survives.
        /// </summary>
        private static EntityList<RateRelationship> GetPresetRates(AEPersistence persist, AeeBusRole userbusrole, AeeBusRole companybusrole)
        {

            // Starts at null so that the first merge takes the company's list as it is.
            EntityList<RateRelationship> AllRaterelations = null;
            int priority = 0;
            getRateRelationShip(ref AllRaterelations, companybusrole.OBID, persist, ref priority);

            // Opens a separate persistence to read the user's parent groups. Only the first group
            // returned takes part in the layering.
            ArrayList usergroups = GetUserGroup(userbusrole);

            if (usergroups.Count > 0)
            {
                // The ArrayList holds Guid values, and this round-trips one through ToString to
                // rebuild the Guid.
                getRateRelationShip(ref AllRaterelations, new Guid(usergroups[0].ToString()), persist, ref priority);
            }
            getRateRelationShip(ref AllRaterelations, userbusrole.OBID, persist, ref priority);

            return AllRaterelations;
        }

        /// <summary>
        /// Loads the RateRelationship rows for one bus role, attaches a matching AFRate to each
        /// preset, then merges them over the accumulator as the higher-priority set. It replaces
        /// AllRaterelations with the merged list and increments priority.
        /// </summary>
        private static void getRateRelationShip(ref EntityList<RateRelationship> AllRaterelations, Guid guid, AEPersistence persist, ref int priority)
        {
            // Binds the Guid object itself, unlike the ToByteArray binding used by the permission
            // queries.
            EntityQuery raterleations = new EntityQuery(typeof(RateRelationship), "aeebusrole_fk=:inputBusRole",
                                                        new string[] { "inputBusRole" },
                                                        new object[] { guid });

            EntityList<RateRelationship> raterelationshipList = new EntityList<RateRelationship>(0);
            // Loads PresetRate under the alias "PR" and WorkProvider under "WPR". The AFRate
            // lookup and the merge below both read these without further queries.
            raterleations.AddAssociation(new QueryAssociation(typeof(RateRelationship), null, "PresetRate", typeof(PresetRate), "PR"));
            raterleations.AddAssociation(new QueryAssociation(typeof(RateRelationship), null, "WorkProvider", typeof(WorkProvider), "WPR"));

            raterelationshipList = (EntityList<RateRelationship>)persist.ExecuteQuery(raterleations);

            foreach (RateRelationship raterel in raterelationshipList)
            {

                PresetRate preset = raterel.PresetRate;
                // Matches the AFRate whose obid is the preset's AFRate association key and whose
                // company_obid is the same bus role Guid. The preset must already carry an
                // "AFRate" association entry, or the indexer lookup here fails.
                EntityQuery afrateQuery = new EntityQuery(typeof(AFRate), "obid=:presetratefk and company_obid=:inputBusRole ",
                                                          new string[] { "presetratefk", "inputBusRole" },
                                                          new object[] { preset.Associated["AFRate"].AssociationKey.OBID, guid });
                EntityList<AFRate> afratelist = (EntityList<AFRate>)persist.ExecuteQuery(afrateQuery);
                // Only a matching AFRate replaces the association. With no match the preset keeps
                // the AFRate association it was loaded with.
                if (afratelist.Count > 0)
                {
                    AFRate afrate = afratelist[0];
                    preset.AddAssociated("AFRate", afrate);
                }

            }

            // Starts empty, but MergeRelationSetPriority always reassigns it, so this instance is
            // only a default.
            EntityList<RateRelationship> mergedrate = new EntityList<RateRelationship>(0);
            MergeRelationSetPriority(AllRaterelations, raterelationshipList, ref mergedrate);
            AllRaterelations = mergedrate;
            priority = priority + 1;
        }

        /// <summary>
        /// The merged result is the high-priority list itself. Low-priority items are appended only
        /// when no item in the result has the same WorkProvider code and a non-null, equal
        /// Manufacturer code on both sides. A row with a null Manufacturer is therefore never
        /// treated as a duplicate and is always kept.
        /// </summary>
        private static void MergeRelationSetPriority(EntityList<RateRelationship> lowpriority, EntityList<RateRelationship> highpriority, ref EntityList<RateRelationship> mergedraterelationship)
        {
            if (lowpriority == null)       //Add the raterelationship from the workprovider 
                mergedraterelationship = highpriority;
            else
            {
                // This shares the list instance rather than copying it, so the Add calls below
                // also grow the list passed in as highpriority.
                mergedraterelationship = highpriority;

                foreach (RateRelationship raterelobject in lowpriority)
                {
                    bool wpexist = false;
                    //See if the type already exist in the set.
                    foreach (RateRelationship objectraterel in mergedraterelationship)
                    {

                        // Reads WorkProvider.Code on both items without a null check, so every
                        // relationship needs its WorkProvider loaded. Each inner comparison also
                        // runs against low-priority items already appended.
                        if (raterelobject.WorkProvider.Code == objectraterel.WorkProvider.Code && raterelobject.PresetRate.Manufacturer != null && objectraterel.PresetRate.Manufacturer != null && raterelobject.PresetRate.Manufacturer.Code == objectraterel.PresetRate.Manufacturer.Code)
                        {
                            wpexist = true;
                        }
                    }
                    if (!wpexist)
                    {
                        mergedraterelationship.Add(raterelobject);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the non-null Parent_fk values that SQLGetUserGroups yields for the user,
        /// converted to Guids. The list is empty when nothing matches, and any failure is wrapped
        /// in UserServicesException.
        /// </summary>
        private static ArrayList GetUserGroup(AeeBusRole userbusrole)
        {
            OracleDataReader oReader = null;
            OPConnection oCon = null;
            ArrayList parentIds = null;

            try
            {

                using (AEPersistence persistance = new AEPersistence())
                {
                    oCon = persistance.OpenConnection();
                    OracleCommand cmd = new OracleCommand(SQLGetUserGroups, oCon.OracleConnection);
                    cmd.CommandType = CommandType.Text;
                    // Binds the user's OBID as raw bytes under the name userOBID, which must match
                    // the placeholder in SQLGetUserGroups.
                    cmd.Parameters.Add("userOBID", userbusrole.OBID.ToByteArray());
                    oReader = cmd.ExecuteReader();
                    parentIds = new ArrayList();

                    while (oReader.Read())
                    {
                        // Rows with a null Parent_fk are skipped, so the count can be lower than
                        // the number of rows read.
                        if (oReader["Parent_fk"] != DBNull.Value)
                            parentIds.Add(new Guid((byte[])oReader["Parent_fk"]));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new UserServicesException(ex);
            }
            finally
            {
                // The reader and the connection are closed here whether the read succeeded or
                // threw, and after the using block has already disposed the persistence.
                if (oReader != null)
                    oReader.Close();
                if (oCon != null)
                    oCon.Close();

            }
            return parentIds;
        }


        /// <summary>
        /// Sets TmisSubscriber from the site options of the role's TerminalId association. It is
        /// true only when TIMSubscriber is non-null and true. With no role or no options, the
        /// existing value stays as it is.
        /// </summary>
        private static void AddTimSubscriberSettingToLogonResult(OraclePersistence persistence, LogonData logonResult,
                                                                 AeeBusRole userBusRole)
        {
            if (userBusRole != null)
            {
                // Requires a "TerminalId" association entry on the role. The indexer lookup does
                // not check that it exists.
                SiteOptions termOptions = GetSiteOptions(persistence, userBusRole.Associated["TerminalId"].AssociationKey.OBID);
                if (termOptions != null)
                {
                    logonResult.TmisSubscriber = !termOptions.IsNull.TIMSubscriber && termOptions.TIMSubscriber;
                }
            }
        }

        /// <summary>
        /// A null DefaultValuationGuide maps to ValuationGuideEnum.Uninitialised rather than the
        /// enum's default value.
        /// </summary>
        private static void AddDefaultValuationSettingToLogonResult(LogonData logonResult, AeeCompanyOptions companyOptions)
        {
            if (!companyOptions.IsNull.DefaultValuationGuide)
                logonResult.DefaultValuationGuide = companyOptions.DefaultValuationGuide;
            else
                logonResult.DefaultValuationGuide = ValuationGuideEnum.Uninitialised;
        }

        private static void AddUseZendarexVINSearchSettingToLogonResult(LogonData logonResult, AEPersistence persistence, AeeCompanyOptions companyOptions)
        {
            // company setting
            logonResult.ZendarexVINRegSearchOnForCo = (
                  companyOptions.Attributes["UseZendarexVINRegSearch"].Value != null &&
                  companyOptions.UseZendarexVINRegSearch);

            bool foundGlobalSetting = false;

            // global setting
            EntityList systemSettings = persistence.Search("SYSTEM_FK=:system AND SETTING_FK=:setting", null, typeof(SystemSetting), new string[] { "system", "setting" },
                                                           new object[] { (int)SystemEnum.Aex2, (int)SystemSettingEnum.ZendarexVINRegSearchOn }, 0);

            // Only the first row is read. The global flag is true only for the exact text "1", and
            // any other text or a null value sets it to false. With no rows at all, the global
            // flag is left untouched.
            if (systemSettings != null && systemSettings.Count > 0)
            {
                SystemSetting setting = (SystemSetting)systemSettings[0];
                logonResult.ZendarexVINRegSearchOnGlobal = (
                        setting.Attributes["Value"].Value != null && setting.Value == "1");
                return;
            }
        }

        /// <summary>
        /// Prepares the Cross Charge string in the required format
        /// </summary>
        /// <param name="persist">The persistence.</param>
        /// <param name="userBusRole">The user BusRole.</param>
        /// <returns></returns>
        private static string GetCrossChargeConfig(IPersistence persist, AeeBusRole userBusRole)
        {
            StringBuilder crossChargeValue = new StringBuilder();

            EntityQuery assignedCCVC = new EntityQuery(typeof(CrossChargeDetail), "aeebusrole_fk=:userid",
                                                  new string[] { "userid" }, new object[] { userBusRole.OBID });

            // Both associations are needed, because the loop dereferences WorkProvider and
            // VirtualCode on every detail.
            assignedCCVC.AddAssociation(new QueryAssociation(typeof(CrossChargeDetail), null, "WorkProvider", "WP"));
            assignedCCVC.AddAssociation(new QueryAssociation(typeof(CrossChargeDetail), null, "VirtualCode", "VC"));
            EntityList<CrossChargeDetail> crosschargelist = (EntityList<CrossChargeDetail>)persist.ExecuteQuery(assignedCCVC);

            foreach(CrossChargeDetail details in crosschargelist)
                crossChargeValue.AppendLine(string.Format("{0}={1}", details.WorkProvider.Code, details.VirtualCode.CustomerNumber));

            return crossChargeValue.ToString();
        }


        #endregion "Private Methods"

        #region OverloadedLogons
        /// <summary>
        /// Forwards with allowStandardUserWithCreatePermission set to false.
        /// </summary>
        public static ReturnCode Logon_BackOffice(string userName, string password, string IPAddress,
                                                  string clientInformation, ref Guid sessionID, out LogonData logonResult)
        {
            return Logon_BackOffice(userName, password, IPAddress, clientInformation, false, ref sessionID, out logonResult);
        }

        /// <summary>
        /// Forwards with doNotChangeStandardUserToBackOfficeUser set to false.
        /// </summary>
        public static ReturnCode Logon_BackOffice(string userName, string password, string IPAddress,
                                                  string clientInformation,
                                                  bool allowStandardUserWithCreatePermission,
                                                  ref Guid sessionID, out LogonData logonResult)
        {
            return Logon_BackOffice(userName, password, IPAddress, clientInformation, allowStandardUserWithCreatePermission, false, ref sessionID, out logonResult);
        }


        /// <summary>
        /// Resolves the user, validates credentials, checks the user's status and, when the status
        /// is OK, saves a new session and resets the failed-login count, all in one transaction.
        /// The two bool flags are accepted but not read in this body. Session ID and expiry data
        /// are filled in only after the connection is closed.
        /// </summary>
        public static ReturnCode Logon_BackOffice(string userName, string password, string IPAddress,
                                                  string clientInformation,
                                                  bool allowStandardUserWithCreatePermission,
                                                  bool doNotChangeStandardUserToBackOfficeUser,
                                                  ref Guid sessionID, out LogonData logonResult)
        {
            // logonResult is always non-null, even on an early return or a thrown exception.
            logonResult = new LogonData();
            ReturnCode returnCode = ReturnCode.UsernameOrPasswordIncorrect;

            AxTrace.TraceEnter();

            AeeBusRole busRole = null;
            AeeCompanyOptions compOptions = null;
            AeeActiveSession activeSession = null;
            WorkProvider userWorkProvider = null;

            // The connection is opened outside the try, so a failure here skips the finally block
            // and throws unwrapped.
            AEPersistence persist = new AEPersistence();
            persist.OpenConnection();

            BusinessRole br = null;
                

            try
            {
                // Begins the transaction. Anything not committed before a return is aborted in the
                // finally block.
                persist.Enlist();

                GetUserEntities(persist, userName, AeeBusRoleTypeEnum.User,
                                out busRole, out compOptions, out userWorkProvider);

                // An unknown user name and missing company options both report
                // UsernameOrPasswordIncorrect, the same code as a wrong password.
                if (busRole == null || compOptions == null)
                {
                    return ReturnCode.UsernameOrPasswordIncorrect;
                }

                // When the BypassCredentials setting is true, password validation is skipped and
                // the flow goes straight to the status check.
                if (!ConfigManager.GetBoolean("BypassCredentials", false))
                {
               
                AuthResult authResult = AXAuthServices.ValidateUser(compOptions.CompanyCode, userName, password, null, out br);
                switch (authResult)
                {
                    case AuthResult.AccountLockedOut:
                            // Records the lock using the failed-login count from the returned
                            // BusinessRole, or 0 when none came back.
                            LockUser(busRole.OBID, br == null ? 0 : br.IncorrectLoginCount , persist);

                            // Commits before returning, so the lock survives the Abort in the
                            // finally block.
                            persist.Commit();
                        return ReturnCode.UserLocked;
                        // A suspended user gets the same code as a wrong password. MissingPassword
                        // also falls to the default case here.
                        case AuthResult.UserSuspended:
                        return ReturnCode.UsernameOrPasswordIncorrect;
                    case AuthResult.Success:
                        break;
                    default:
                        return ReturnCode.UsernameOrPasswordIncorrect;
                }
                }
            

                // Only an OK status creates a session. Other status codes still fill the offline
                // limits below and commit.
                returnCode = CheckUserStatus(busRole);

                if (returnCode == ReturnCode.OK)
                {
                    // Resetting the counter on the entity takes effect only through the SaveEntity
                    // call that follows.
                    busRole.IncorrectLoginCount = 0;
                    
                    activeSession = CreateActiveSessionEntity(IPAddress,
                                                              clientInformation,
                                                              compOptions.Company,
                                                              busRole);
                    persist.SaveEntity(busRole);
                    persist.SaveEntity(activeSession);
                }

                if (compOptions.DefaultCurrency != null)
                {
                    logonResult.DefaultCurrency = compOptions.DefaultCurrency;
                }

                // Reports -1 when the company option is null. The same mapping applies to
                // MaxDaysOffline below.
                if (compOptions.IsNull.MaxCalculationOffline)
                    logonResult.MaxCalculationOffline = -1;
                else
                    logonResult.MaxCalculationOffline = compOptions.MaxCalculationOffline;

                if (compOptions.IsNull.MaxDaysOffline)
                    logonResult.MaxDaysOffline = -1;
                else
                    logonResult.MaxDaysOffline = compOptions.MaxDaysOffline;

                // After this commit IsInTransaction returns false, so the Abort in the finally
                // block does nothing on success.
                persist.Commit();

            }
            catch (Exception ex)
            {
                // Every failure, including one thrown by Commit, reaches the caller as a
                // UserServicesException.
                throw new UserServicesException(ex);
            }
            finally
            {
                // The nested finally makes sure CloseConnection runs even if Abort throws.
                try
                {
                    if (persist.IsInTransaction())
                        persist.Abort();
                }
                finally
                {
                    persist.CloseConnection();
                }
            }

            // Runs after the connection is closed and uses only entities already loaded.
            if (returnCode == ReturnCode.OK)
            {
                if (activeSession != null)
                    sessionID = activeSession.OID.OBID;

                // Example: an expiry 3.5 days away with a 7-day notification window gives
                // AlmostExpired true and DaysUntilExpiry 3. An expiry 1.5 days past gives -1,
                // because Days truncates toward zero.
                TimeSpan timeToExpiry = busRole.PasswordExpiry - DateTime.Now;
                logonResult.AlmostExpired = timeToExpiry <=
                                            TimeSpan.FromDays(compOptions.PasswordExpiryNotification);

                logonResult.DaysUntilExpiry = (int)timeToExpiry.Days;
                logonResult.UserHasEmail = !string.IsNullOrEmpty(busRole.Email);

                logonResult.AeeBusRole = busRole;
            }

            return returnCode;
        }

        /// <summary>
        /// Like Logon_BackOffice, but it also maps MissingPassword, rejects an inactive company and
        /// handles an existing session for the given system. It can resume that session, overwrite
        /// it when overwriteSession is true, or refuse.
        /// </summary>
        public static ReturnCode LogonBackOffice(string userName, string password, string IPAddress,
                                                 string clientInformation,
                                                 bool overwriteSession,
                                                 ref Guid sessionID,
                                                 out LogonData logonResult,
                                                 SystemEnum system = SystemEnum.Aex2)
        {
            logonResult = new LogonData();

            ReturnCode returnCode = ReturnCode.UsernameOrPasswordIncorrect;

            AxTrace.TraceEnter();

            AeeBusRole busRole = null;
            AeeCompanyOptions compOptions = null;
            AeeActiveSession activeSession = null;
            WorkProvider userWorkProvider = null;

            AEPersistence persist = new AEPersistence();
            persist.OpenConnection();

            BusinessRole br = null;
            try
            {
                // CreateOrEnlist joins an ambient transaction if one exists, or starts a new one,
                // instead of always starting a new one.
                persist.Enlist(EnlistMethodEnum.CreateOrEnlist);

                GetUserEntities(persist, userName, AeeBusRoleTypeEnum.User,
                                out busRole, out compOptions, out userWorkProvider);

                if (busRole == null || compOptions == null)
                {
                    return ReturnCode.UsernameOrPasswordIncorrect;
                }

                if (!ConfigManager.GetBoolean("BypassCredentials", false))
                {
                AuthResult authResult = AXAuthServices.ValidateUser(compOptions.CompanyCode, userName, password, null, out br);
                switch (authResult)
                {
                    case AuthResult.AccountLockedOut:
                            LockUser(busRole.OBID, br == null ? 0 : br.IncorrectLoginCount, persist);

                        persist.Commit();
                        return ReturnCode.UserLocked;
                    case AuthResult.MissingPassword:
                        return ReturnCode.PasswordMissing;
                    case AuthResult.UserSuspended:
                        return ReturnCode.UsernameOrPasswordIncorrect;
                    case AuthResult.Success:
                        break;
                    default:
                        return ReturnCode.UsernameOrPasswordIncorrect;
                }
                    }
                    
                // The company status is checked only after the credentials pass, so a bad password
                // at an inactive company still reports incorrect credentials.
                if (compOptions.Company.AeeBusRoleStatus != AeeBusRoleStatusEnum.Active)
                {
                    AxTrace.TraceMessage("Logon failed, Company not active...");
                    return ReturnCode.CompanyNotActive;
                }

                returnCode = CheckUserStatus(busRole);

                if (returnCode == ReturnCode.OK)
                {
                    // Looks for a session the user already holds for this system. activeSession
                    // stays null when there is none.
                    GetActiveUserSession(persist, busRole, compOptions, system, out activeSession);

                    // With no existing session, a new one is saved and the result is
                    // VerificationOK rather than OK.
                    if (activeSession == null)
                    {
                        busRole.IncorrectLoginCount = 0;

                        activeSession = CreateActiveSessionEntity(IPAddress,
                                                                  clientInformation,
                                                                  compOptions.Company,
                                                                  busRole,
                                                                  system);
                        persist.SaveEntity(busRole);
                        persist.SaveEntity(activeSession);

                        returnCode = ReturnCode.VerificationOK;
                    }
                    else
                    {
                        // The caller's sessionID matches the existing session, so only the reset
                        // counter is saved. ResumeSession skips the block after the finally, which
                        // leaves sessionID and the expiry fields of logonResult unset.
                        if (activeSession.OID.OBID == sessionID)
                        {
                            AxTrace.TraceMessage("User currently logged on, matching session ID, resuming session...");

                            busRole.IncorrectLoginCount = 0;

                            persist.SaveEntity(busRole);

                            returnCode = ReturnCode.ResumeSession;
                        }
                        else if (overwriteSession)
                        {
                            // Replaces the other session by deleting it and creating a new one
                            // inside the same transaction. If the later commit fails, both steps
                            // roll back together.
                            Guid obidOfActiveSession = activeSession.OID.OBID;
                            AxTrace.TraceMessage("Deleting existing session (oracle format){0}",
                                                 DataConversions.ConvertGuidToOracleRaw(obidOfActiveSession));

                            DeleteActiveSession(persist, activeSession);
                            

                            busRole.IncorrectLoginCount = 0;

                            activeSession = CreateActiveSessionEntity(IPAddress,
                                                                      clientInformation,
                                                                      compOptions.Company,
                                                                      busRole,
                                                                      system);

                            persist.SaveEntity(busRole);
                            persist.SaveEntity(activeSession);

                            returnCode = ReturnCode.VerificationOK;
                        }
                        else
                        {
                            // Nothing is saved in this branch, but the option values below are
                            // still copied and the commit still runs.
                            AxTrace.TraceMessage("User currently logged on, non matching session ID, not overwriting session, returning!");
                            returnCode = ReturnCode.NotOverwritingActiveSession;
                        }
                    }
                }
               

                if (compOptions.DefaultCurrency != null)
                {
                    logonResult.DefaultCurrency = compOptions.DefaultCurrency;
                }

                if (compOptions.IsNull.MaxCalculationOffline)
                    logonResult.MaxCalculationOffline = -1;
                else
                    logonResult.MaxCalculationOffline = compOptions.MaxCalculationOffline;

                if (compOptions.IsNull.MaxDaysOffline)
                    logonResult.MaxDaysOffline = -1;
                else
                    logonResult.MaxDaysOffline = compOptions.MaxDaysOffline;

                persist.Commit();

            }
            catch (Exception ex)
            {
                throw new UserServicesException(ex);
            }
            finally
            {
                try
                {
                    if (persist.IsInTransaction())
                        persist.Abort();
                }
                finally
                {
                    persist.CloseConnection();
                }
            }

            // Only a newly created session, VerificationOK, returns its ID and expiry data.
            // ResumeSession and the refusal codes leave them unset.
            if (returnCode == ReturnCode.VerificationOK)
            {
                if (activeSession != null)
                    sessionID = activeSession.OID.OBID;

                TimeSpan timeToExpiry = busRole.PasswordExpiry - DateTime.Now;
                logonResult.AlmostExpired = timeToExpiry <=
                                            TimeSpan.FromDays(compOptions.PasswordExpiryNotification);

                logonResult.DaysUntilExpiry = (int)timeToExpiry.Days;
                logonResult.UserHasEmail = !string.IsNullOrEmpty(busRole.Email);

                logonResult.AeeBusRole = busRole;
            }

            return returnCode;
        }

        /// <summary>
        /// Forwards with allowStandardUserWithCreatePermission set to false.
        /// </summary>
        public static ReturnCode Logon_InternalUser(string userName, string password, string IPAddress,
                                                    string clientInformation, ref Guid sessionID,
                                                    out LogonData logonResult)
        {
            return Logon_InternalUser(userName, password, IPAddress, clientInformation, false, ref sessionID,
                                      out logonResult);
        }

        public static ReturnCode Logon_InternalUser(string userName, string password, string IPAddress,
                                                    string clientInformation,
                                                    bool allowStandardUserWithCreatePermission,
                                                    ref Guid sessionID, out LogonData logonResult)
        {
            // Forwards with the extra bool argument set to false.
            return Logon_InternalUser(userName, password, IPAddress, clientInformation,
                                      allowStandardUserWithCreatePermission, false,
                                      ref sessionID, out logonResult);
        }
        #endregion //OverloadedLogons
    }
}
