/*
 * Gathers and prepares company setup data for a user services layer. It returns the business roles
 * and company structure visible to a session's user, calls stored procedures that set up an
 * insurer, and builds manufacturer permission strings, random passwords, configuration listings
 * and user lists. Most public methods open their own connection in an AEPersistence block, turn
 * failures into UserServicesException and close the connection in a finally block. The
 * transaction-taking CustomizeInsurerSetup overload and most private helpers instead work on a
 * connection or persistence object the caller owns and leaves open. Many lookups keep only the
 * first matching row and leave their outputs null or empty when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;
using Oracle.DataAccess.Client;
using Garvidor.Enterprise.Business.UserServicesTypes;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Configuration;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Business Rules
    /// </summary>
    public partial class UserServices
    {
        /// <summary>
        /// For a valid session, fills busRoles with one flat array that mixes three kinds of
        /// SimpleBusRole, told apart by BusRoleType. Users and groups from
        /// SQLGetVisibleBusRolesExtended come first, followed by every structure node from
        /// SQLGetStructure. An invalid session does not throw: it returns InvalidSessionID with a
        /// zero-length array. Any database error comes back as UserServicesException.
        /// </summary>
        public static ReturnCode GetVisibleBusRolesExtended(Guid SessionID,
            int Version,
            out SimpleBusRole[] busRoles)
        {
            AxTrace.TraceEnter();

            AeeBusRole user;
            ArrayList array = new ArrayList();
            // Set only on rows that carry a user and read only in the user branch below, so each
            // user entry gets the description from its own row.
            String tempUserDescr = "";
            ReturnCode returnCode = ReturnCode.Success;
            using (AEPersistence persistence = new AEPersistence())
            {
                OPConnection cnn = persistence.OpenConnection();

                try
                {
                    // The validated user supplies two keys: its own OBID for the visibility query
                    // and its Company association for the structure query.
                    if (IsSessionIdValid(SessionID, out user, persistence))
                    {
                        OracleCommand cmd = new OracleCommand(SQLGetVisibleBusRolesExtended, cnn.OracleConnection);
                        cmd.CommandType = CommandType.Text;
                        // The Guid is sent as its byte array, the same form the reader later turns
                        // back into Guids with new Guid(byte[]).
                        cmd.Parameters.Add("UserID", user.OID.OBID.ToByteArray());

                        OracleDataReader dr = cmd.ExecuteReader();
                        try
                        {
                            while (dr.Read())
                            {
                                //add the group
                                Guid groupOBID = new Guid((byte[])dr["GROUP_OBID"]);
                                String groupDescr = dr["GROUP_DESCRIPTION"].ToString();
                                Guid userOBID;
                                // A row counts as a user only when USER_OBID is neither DBNull nor
                                // renders as an empty string; otherwise the row stands for the
                                // group itself and userOBID becomes Guid.Empty.
                                if ((dr["USER_OBID"] != DBNull.Value) && (dr["USER_OBID"].ToString() != ""))
                                {
                                    userOBID = new Guid((byte[])dr["USER_OBID"]);
                                    tempUserDescr = dr["USER_DESCRIPTION"].ToString();
                                }
                                else
                                {
                                    userOBID = Guid.Empty;
                                }

                                // Example: a row with GROUP_OBID G and USER_OBID U gives
                                // SimpleBusRole(U, user description, G, User), so the group is
                                // stored as the user's parent. A row with a null USER_OBID gives
                                // SimpleBusRole(G, group description, Guid.Empty, Group).
                                if (userOBID != Guid.Empty)
                                {
                                    array.Add(new SimpleBusRole(userOBID, tempUserDescr, groupOBID, BusRoleType.User));
                                }
                                else
                                {
                                    array.Add(new SimpleBusRole(groupOBID, groupDescr, Guid.Empty, BusRoleType.Group));
                                }
                            }
                        }
                        finally
                        {
                            // The first reader is closed before the second command runs on the
                            // same connection.
                            dr.Close();
                        }

                        //fetch the company structure
                        OracleCommand cmd2 = cnn.CreateOracleCommand(SQLGetStructure);
                        cmd2.CommandType = CommandType.Text;
                        // Structure rows belong to the user's company, not to the user, so every
                        // valid session in one company sees the same structure part.
                        cmd2.Parameters.Add("CompanyID", user.Associated["Company"].AssociationKey.OBID.ToByteArray());
                        OracleDataReader dr2 = cmd2.ExecuteReader();
                        try
                        {
                            while (dr2.Read())
                            {
                                Guid OBID = new Guid((byte[])dr2["OBID"]);
                                String Description = dr2["Description"].ToString();
                                // A null Parent_FK marks a top-level node and is stored as
                                // Guid.Empty, matching how group entries above mark "no parent".
                                Guid ParentFK = (dr2["Parent_FK"] == DBNull.Value) ? Guid.Empty : new Guid((byte[])dr2["Parent_FK"]);
                                array.Add(new SimpleBusRole(OBID, Description, ParentFK, BusRoleType.Structure));
                            }
                        }
                        finally
                        {
                            dr2.Close();
                        }


                    }
                    //if SessionID is not valid
                    else
                    {
                        // The array stays empty on this path, so callers receive an empty
                        // busRoles, not null, together with this code.
                        returnCode = ReturnCode.InvalidSessionID;
                    }

                }
                catch (Exception ex)
                {
                    // Session and query errors all arrive here, including a failed cast of a
                    // non-byte[] OBID column.
                    throw new UserServicesException(ex);
                }
                finally
                {
                    cnn.Close();
                }
            }

            // Built after the persistence block ends, so both readers and the connection are
            // closed before the result exists.
            busRoles = (SimpleBusRole[])array.ToArray(typeof(SimpleBusRole));

            AxTrace.TraceExit();

            return returnCode;
        }

        /// <summary>
        /// used by Garvidor Estimating Server
        /// </summary>
        /// <param name="insurerObid"></param>
        /// <param name="engineersSiteObid"></param>
        /// <param name="remoteAssessorsSiteObid"></param>
        /// <param name="engineersTerminalIdObid"></param>
        /// <param name="remoteAssessorsTerminalIdObid"></param>
        /// <param name="analystsSiteObid"></param>
        /// <param name="analystsTerminalIdObid"></param>
        public static void CustomizeInsurerSetup(Guid insurerObid, Guid engineersSiteObid, Guid remoteAssessorsSiteObid,
            Guid engineersTerminalIdObid, Guid remoteAssessorsTerminalIdObid,
            Guid analystsSiteObid, Guid analystsTerminalIdObid)
        {
            // Runs the CustomizeInsurerSetup stored procedure on a connection it opens and closes
            // itself, passing seven Guids as RAW values.
            AxTrace.TraceEnter();
            using (AEPersistence persistence = new AEPersistence())
            {
                OPConnection cnn = persistence.OpenConnection();
                try
                {

                    // ODP.NET binds parameters by position unless BindByName is set, so the order
                    // of the Add calls below must match the procedure's parameter order.
                    OracleCommand cmd = new OracleCommand("CustomizeInsurerSetup", cnn.OracleConnection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OracleParameter prm;
                    prm = cmd.Parameters.Add(new OracleParameter("AEEBUSROLE_Insurer", OracleDbType.Raw));
                    prm.Value = insurerObid.ToByteArray();

                    prm = cmd.Parameters.Add(new OracleParameter("MASTERLIST_InsurerENGSite", OracleDbType.Raw));
                    prm.Value = engineersSiteObid.ToByteArray();

                    prm = cmd.Parameters.Add(new OracleParameter("MASTERLIST_InsurerRASite", OracleDbType.Raw));
                    prm.Value = remoteAssessorsSiteObid.ToByteArray();

                    prm = cmd.Parameters.Add(new OracleParameter("TERMINALID_Insurer_Engineers", OracleDbType.Raw));
                    prm.Value = engineersTerminalIdObid.ToByteArray();

                    prm = cmd.Parameters.Add(new OracleParameter("TERMINALID_Insurer_RemoteAss", OracleDbType.Raw));
                    prm.Value = remoteAssessorsTerminalIdObid.ToByteArray();

                    prm = cmd.Parameters.Add(new OracleParameter("MASTERLIST_INSURERANASITE", OracleDbType.Raw));
                    prm.Value = analystsSiteObid.ToByteArray();

                    prm = cmd.Parameters.Add(new OracleParameter("TERMINALID_INSURER_ANALYSTS", OracleDbType.Raw));
                    prm.Value = analystsTerminalIdObid.ToByteArray();

                    // No result is read back. Success is only the absence of an exception, and any
                    // failure is rethrown as UserServicesException.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new UserServicesException(ex);
                }
                finally
                {
                    cnn.Close();
                }
            }

            AxTrace.TraceExit();
        }


        /// <summary>
        /// Uses the passed in transaction's connection, or the passed in connection when there is no transaction
        /// </summary>
        /// <param name="insurerObid"></param>
        /// <param name="siteObid"></param>
        /// <param name="remoteAssessorsObid"></param>
        /// <param name="engineersObid"></param>
        /// <param name="analystsObid"></param>
        /// <param name="transaction"></param>
        /// <param name="connection"></param>
        public static void CustomizeInsurerSetup(Guid insurerObid, Guid siteObid,
             Guid remoteAssessorsObid, Guid engineersObid,
             Guid analystsObid, OracleTransaction transaction, OracleConnection connection)
        {
            // Runs CustomizeInsurerSetupAmc on a connection the caller owns: it is neither opened
            // nor closed here, so the caller controls commit, rollback and cleanup.
            AxTrace.TraceEnter();
            try
            {
                // When a transaction is given, its Connection is used and the connection argument
                // is ignored. The connection argument is used only when transaction is null.
                OracleCommand cmd = transaction != null ? new OracleCommand("CustomizeInsurerSetupAmc", transaction.Connection)
                    : new OracleCommand("CustomizeInsurerSetupAmc", connection);

                cmd.CommandType = CommandType.StoredProcedure;

                // As in the other overload, parameters bind in the order they are added, so this
                // sequence must follow the procedure's parameter list.
                OracleParameter prm = cmd.Parameters.Add(new OracleParameter("AEEBUSROLE_Insurer", OracleDbType.Raw));
                prm.Value = insurerObid.ToByteArray();

                prm = cmd.Parameters.Add(new OracleParameter("MASTERLIST_Site", OracleDbType.Raw));
                prm.Value = siteObid.ToByteArray();

                prm = cmd.Parameters.Add(new OracleParameter("GROUPID_Insurer_RemoteAss", OracleDbType.Raw));
                prm.Value = remoteAssessorsObid.ToByteArray();

                prm = cmd.Parameters.Add(new OracleParameter("GROUPID_Insurer_Engineers", OracleDbType.Raw));
                prm.Value = engineersObid.ToByteArray();

                prm = cmd.Parameters.Add(new OracleParameter("GROUPID_Insurer_Analysts", OracleDbType.Raw));
                prm.Value = analystsObid.ToByteArray();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new UserServicesException(ex);
            }
            AxTrace.TraceExit();
        }


        /// <summary>
        /// Emails a users password
        /// </summary>
        /// <param name="userOBID">The OBID of the user whose password needs to be emailed</param>
        /// <param name="password">The Password</param>
        /// <param name="cnn">OPConnection</param>
        private static void EmailPasswordToUser(Guid userOBID, String password, OPConnection cnn)
        {
            // Hands the user id and the plain-text password to the
            // AE_USERSERVICES.EMAILPASSWORDTOUSER procedure on the caller's connection, which
            // stays open afterwards.
            AxTrace.TraceEnter();

            try
            {
                OracleCommand cmd = new OracleCommand("AE_USERSERVICES.EMAILPASSWORDTOUSER", cnn.OracleConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                OracleParameter prm;
                prm = cmd.Parameters.Add(new OracleParameter("INUSERID", OracleDbType.Varchar2));
                prm.Direction = ParameterDirection.Input;
                // The Guid goes through DataConversions.ConvertGuidToOracleRaw and is bound as
                // Varchar2, unlike the byte-array RAW binding used elsewhere in this class.
                prm.Value = DataConversions.ConvertGuidToOracleRaw(userOBID);
                prm = cmd.Parameters.Add(new OracleParameter("INPASSWORD", OracleDbType.Varchar2));
                prm.Direction = ParameterDirection.Input;
                prm.Value = password;
                cmd.ExecuteNonQuery();
            }
            catch (Exception x)
            {
                // The inner message is copied into the new message, and the original exception is
                // kept as the inner exception.
                throw new UserServicesException("Error emailing password: " + x.Message, x);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Builds an eight-character password that alternates digit and lowercase letter, starting
        /// with a digit, for example "4k7a0q2z". NextRandom's upper bound is exclusive, so 0x30 to
        /// 0x3A yields 0x30 to 0x39 ('0' to '9'), and 0x61 to 0x7B yields 0x61 to 0x7A ('a' to
        /// 'z'). The generator is disposed when the using block ends.
        /// </summary>
        private static String GenerateRandomPassword()
        {
            using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider())
            {
                char[] chr = new char[8];
                chr[0] = (char)NextRandom(r, 0x30, 0x3A);
                chr[1] = (char)NextRandom(r, 0x61, 0x7B);
                chr[2] = (char)NextRandom(r, 0x30, 0x3A);
                chr[3] = (char)NextRandom(r, 0x61, 0x7B);
                chr[4] = (char)NextRandom(r, 0x30, 0x3A);
                chr[5] = (char)NextRandom(r, 0x61, 0x7B);
                chr[6] = (char)NextRandom(r, 0x30, 0x3A);
                chr[7] = (char)NextRandom(r, 0x61, 0x7B);
                return new String(chr);
            }
        }

        /// <summary>
        /// Returns a value in [minValue, maxValue). It reads four random bytes as a uint and takes
        /// the remainder by the range width. Example: with min 0x30 and max 0x3A the width is 10,
        /// so a raw value of 1234567 gives 7 and the result is 0x37. maxValue must exceed minValue;
        /// equal bounds make the width zero and the modulo throws DivideByZeroException.
        /// </summary>
        private static int NextRandom(RandomNumberGenerator r, int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            r.GetBytes(buffer);
            uint value = BitConverter.ToUInt32(buffer, 0);
            return minValue + (int)(value % (uint)(maxValue - minValue));
        }



        /// <summary>
        /// Deletes the session
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="session"></param>
        private static void DeleteActiveSession(OraclePersistence persistence, AeeActiveSession session)
        {
            // The entity is marked with Delete first, and then the same object is given to
            // SaveEntity on the supplied persistence.
            session.Delete();
            persistence.SaveEntity(session);
        }

        /// <summary>
        /// Builds comma-separated manufacturer code lists for cars, motorcycles and commercial
        /// vehicles. All three start empty and stay empty when the company's BusCategory is null.
        /// Broker and insurer companies get the single marker "INSURER" in the car list, with the
        /// other two lists left empty. Other companies get each linked manufacturer's code once per
        /// link, provided that manufacturer has at least one model of the link's vehicle type.
        /// Example: car links to manufacturers with codes A and B, each with a car model, give
        /// "A,B".
        /// </summary>
        private static void GenerateManufPermissions(out string manufPermissionsCar, out string manufPermissionsBike, out string manufPermissionsCommercial, AeeBusRole user, AeeCompanyOptions compoptions, AEPersistence persistence)
        {
            Garvidor.Common.AxTrace.TraceEnter();
            manufPermissionsCar = "";
            manufPermissionsBike = "";
            manufPermissionsCommercial = "";
            try
            {

                if (!compoptions.IsNull.BusCategory)
                {
                    BusCategoryEnum busCategory = compoptions.BusCategory;

                    bool proceedWithPermission = true;
                    // The check is by category only: no manufacturer data is read for brokers or
                    // insurers.
                    if (busCategory == BusCategoryEnum.Broker || busCategory == BusCategoryEnum.Insurer)
                        proceedWithPermission = false;
                    if (!proceedWithPermission)
                    {
                        manufPermissionsCar = "INSURER";
                    }
                    else
                    {

                        Guid companyOBID = user.Associated["Company"].AssociationKey.OBID;
                        // Reads every manufacturer link of the user's company; the association on
                        // the next line loads the Manuf entity, so comp.Manuf is available without
                        // another query.
                        EntityQuery query = new EntityQuery(typeof(Manuf_Company), "company_fk=:obid", new string[] { "obid" }, new Object[] { companyOBID });
                        query.AddAssociation(new QueryAssociation(typeof(Manuf_Company), null, "Manuf", typeof(BMSManufacturer), "BMSManufacturer"));
                        EntityList list = persistence.ExecuteQuery(query);
                        foreach (Manuf_Company comp in list)
                        {
                            // Links with no vehicle type are skipped entirely, and so are types
                            // other than the three handled in the switch.
                            if (!comp.IsNull.VehicleType)
                            {
                                VehicleTypeEnum vehicleType = comp.VehicleType;
                                BMSManufacturer mm = comp.Manuf;
                                Guid manufid = mm.OBID;
                                EntityQuery q2 = new EntityQuery(typeof(BMSModel), "bmsmanufacturer_fk=:manfid", new string[] { "manfid" }, new Object[] { manufid });
                                EntityList l2 = persistence.ExecuteQuery(q2);
                                // Reset for each link, so each link can add its manufacturer's
                                // code at most once.
                                int permCount = 0;
                                foreach (BMSModel m in l2)
                                {
                                    // The link's type decides which list may grow, and the model's
                                    // type must equal it. A car link whose manufacturer has only
                                    // motorcycle models adds nothing.
                                    switch (vehicleType)
                                    {
                                        case VehicleTypeEnum.AXFullCar:
                                            if (m.VehicleType == VehicleTypeEnum.AXFullCar)
                                            {
                                                // The first code is stored without a leading comma;
                                                // later codes are appended after a comma.
                                                if (manufPermissionsCar == "")
                                                    manufPermissionsCar = mm.Code;
                                                else
                                                    manufPermissionsCar += "," + mm.Code;
                                                permCount++;
                                            }
                                            break;
                                        case VehicleTypeEnum.AXFullCV:
                                            if (m.VehicleType == VehicleTypeEnum.AXFullCV)
                                            {
                                                if (manufPermissionsCommercial == "")
                                                    manufPermissionsCommercial = mm.Code;
                                                else
                                                    manufPermissionsCommercial += "," + mm.Code;
                                                permCount++;
                                            }
                                            break;
                                        case VehicleTypeEnum.AXFullMotorcycle:
                                            if (m.VehicleType == VehicleTypeEnum.AXFullMotorcycle)
                                            {
                                                if (manufPermissionsBike == "")
                                                    manufPermissionsBike = mm.Code;
                                                else
                                                    manufPermissionsBike += "," + mm.Code;
                                                permCount++;
                                            }
                                            break;
                                    }
                                    // Stops scanning models after the first match. Any match has
                                    // already appended the code, so a manufacturer linked twice
                                    // for the same type would appear twice in that list.
                                    if (permCount != 0)
                                        break; //make sure we only get one model availability
                                }
                            }
                        }
                    }

                }
            }//try
            finally
            {
                Garvidor.Common.AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Returns the first AeeCompanyOptions row whose COMPANY_FK matches the Guid bytes, or null
        /// when there is none. The company id is bound as a byte array.
        /// </summary>
        private static AeeCompanyOptions GetCompanyCode(Guid companyId)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                OPConnection cnn = persistence.OpenConnection();
                string query = "COMPANY_FK = :COMPANY_FK";
                EntityQuery CompanyQuery = new EntityQuery(typeof(AeeCompanyOptions), query, new string[] { "COMPANY_FK" }, new Object[] { companyId.ToByteArray() });
                EntityList CompanyQueryList = persistence.ExecuteQuery(CompanyQuery);

                if (CompanyQueryList != null && CompanyQueryList.Count > 0)
                {
                    return (AeeCompanyOptions)CompanyQueryList[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the overload above, but it yields only CompanyCode and leaves
        /// string.Empty when no options row exists.
        /// </summary>
        private static void GetCompanyCode(Guid companyId,
            out string companyCode)
        {
            companyCode = string.Empty;
            using (AEPersistence persistence = new AEPersistence())
            {
                OPConnection cnn = persistence.OpenConnection();
                string query = "COMPANY_FK = :COMPANY_FK";
                EntityQuery CompanyQuery = new EntityQuery(typeof(AeeCompanyOptions), query, new string[] { "COMPANY_FK" }, new Object[] { companyId.ToByteArray() });
                EntityList CompanyQueryList = persistence.ExecuteQuery(CompanyQuery);

                if (CompanyQueryList != null && CompanyQueryList.Count > 0)
                {
                    companyCode = (CompanyQueryList[0] as AeeCompanyOptions).CompanyCode;
                }
            }
        }

        /// <summary>
        /// Reports the login name and role type of the first bus role in the company that passes
        /// the fixed type and status filter. No ordering is given, so which role counts as first is
        /// up to the database. The outputs stay string.Empty and AeeBusRoleTypeEnum.None when
        /// nothing matches.
        /// </summary>
        private static void GetValidUserLoginName(Guid companyId, out string loginName, out AeeBusRoleTypeEnum busroleType)
        {
            loginName = string.Empty;
            busroleType = AeeBusRoleTypeEnum.None;
            using (AEPersistence persistence = new AEPersistence())
            {
                OPConnection cnn = persistence.OpenConnection();
                string query = "COMPANY_FK = :COMPANY_FK AND AEEBUSROLETYPE_FK IN (0,3) AND AEEBUSROLESTATUS_FK = 0";
                EntityQuery CompanyQuery = new EntityQuery(typeof(AeeBusRole), query, new string[] { "COMPANY_FK" }, new Object[] { companyId.ToByteArray() });
                EntityList CompanyQueryList = persistence.ExecuteQuery(CompanyQuery);

                if (CompanyQueryList != null && CompanyQueryList.Count > 0)
                {
                    loginName = (CompanyQueryList[0] as AeeBusRole).Login_Name;
                    busroleType = (CompanyQueryList[0] as AeeBusRole).AeeBusRoleType;
                }
            }
        }


        /// <summary>
        /// Returns every string-valued setting from all providers built from the ConfigurationPath
        /// app setting, in provider order. An invalid session yields an empty list and no error, so
        /// callers cannot tell it apart from a configuration with no string settings.
        /// </summary>
        public static List<ConfigItem> LoadConfig(Guid sessionId)
        {
            List<ConfigItem> list = new List<ConfigItem>();
            using (AEPersistence persistence = new AEPersistence())
            {
                OPConnection cnn = persistence.OpenConnection();
                try
                {
                    //validate the session
                    if (IsSessionIdValid(sessionId, (OraclePersistence)persistence))
                    {
                        //retrieves the ConfigurationPath from the application settings from the configuration file
                        String configPath = System.Configuration.ConfigurationManager.AppSettings["ConfigurationPath"];
                        if (configPath == null)
                        {
                            // Thrown inside the try, so the catch below wraps it in a second
                            // UserServicesException; this message ends up as the inner exception's
                            // message.
                            throw new UserServicesException("The ConfigurationPath application setting has not been set");
                        }
                        //returns a list of all ISettingsProviders built from the configuration file
                        RootConfigProviderFactory rootFactory = ConfigRegistry.GetRootFactory();
                        // GetProviders is given the raw path string from the app setting, and the
                        // providers are copied into a list before they are iterated.
                        List<ISettingsProvider> providers = new List<ISettingsProvider>(rootFactory.GetProviders(configPath));
                        //iterate all the providers
                        foreach (ISettingsProvider provider in providers)
                        {
                            //returns all configuration information for the ISettingsProviders
                            Dictionary<string, object> Settings = provider.Settings;
                            //iterate the dictionary and convert each string to a key-value pair
                            foreach (KeyValuePair<string, object> item in Settings)
                            {
                                // Non-string values are dropped. A key defined by two providers is
                                // added once per provider, so duplicate keys can appear in the
                                // result.
                                if (item.Value is string)
                                    list.Add(new ConfigItem(item.Key, (string)item.Value));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new UserServicesException(ex);
                }
                finally
                {
                    cnn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Resolves, step by step, the options of the company with this code, that company's first
        /// BackOfficeService bus role, and the first work provider linked through
        /// aeebusrole_workprovider. Each out value is set only if the step before it succeeded, so
        /// a caller can get options with a null user, or a user with a null work provider.
        /// </summary>
        private static void GetFirstBackOfficeUserForUsersCompany(OraclePersistence persistence, string companyCode,
            out AeeBusRole userBusRole, out AeeCompanyOptions companyOptions, out WorkProvider userWorkProvider)
        {
            userBusRole = null;
            companyOptions = null;
            userWorkProvider = null;

            EntityQuery query = new EntityQuery(typeof(AeeCompanyOptions), "AeeCompanyOptions.CompanyCode=:CompanyCode",
                new string[] { "CompanyCode" }, new string[] { companyCode });
            // The aliases TID and CUR load the Company and DefaultCurrency associations with the
            // options, so Associated["Company"] is filled for the bus role search that follows.
            query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "Company", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "DefaultCurrency", "CUR"));
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), "TID", "AeeBusRolePermission", "CN"));
            EntityList list = query.Execute(persistence);

            // An unknown company code leaves all three outputs null.
            if (list == null || list.Count == 0)
                return;
            companyOptions = (AeeCompanyOptions)list[0];

            list = persistence.Search("COMPANY_FK = :CompanyFK and AEEBUSROLETYPE_FK = :BusroleType",
                null, typeof(AeeBusRole), new String[] { "AeeBusRolePermission" },
                new String[] { "CompanyFK", "BusroleType" },
                new Object[] { companyOptions.Associated["Company"].AssociationKey.OBID.ToByteArray(), (int)AeeBusRoleTypeEnum.BackOfficeService },
                0);

            if (list == null || list.Count == 0)
                return;
            userBusRole = (AeeBusRole)list[0];

            list = persistence.Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)",
                "", typeof(WorkProvider), new string[] { "WorkProviderOptions" }, new string[] { "busroleid" },
                new object[] { userBusRole.Associated["Company"].AssociationKey.OBID.ToByteArray() },
                0);

            if (list != null && list.Count > 0)
            {
                userWorkProvider = (WorkProvider)list[0];
            }
        }

        /// <summary>
        /// Public form of the lookup above without the work provider step: it yields the company
        /// options and the first BackOfficeService bus role of that company, each null when its
        /// step finds nothing.
        /// </summary>
        public static void GetFirstBackOfficeUserForUsersCompany(OraclePersistence persistence, string companyCode,
            out AeeBusRole userBusRole, out AeeCompanyOptions companyOptions)
        {
            userBusRole = null;
            companyOptions = null;

            EntityQuery query = new EntityQuery(typeof(AeeCompanyOptions), "AeeCompanyOptions.CompanyCode=:CompanyCode",
                 new string[] { "CompanyCode" }, new string[] { companyCode });
            query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "Company", "TID"));
            query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "DefaultCurrency", "CUR"));
            query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), "TID", "AeeBusRolePermission", "CN"));
            EntityList list = query.Execute(persistence);

            if (list == null || list.Count == 0)
                return;
            // Only the first options row is used, so the lookup assumes the company code
            // identifies a single company.
            companyOptions = (AeeCompanyOptions)list[0];

            list = persistence.Search("COMPANY_FK = :CompanyFK and AEEBUSROLETYPE_FK = :BusroleType",
                null, typeof(AeeBusRole), new String[] { "AeeBusRolePermission" },
                new String[] { "CompanyFK", "BusroleType" },
                new Object[] { companyOptions.Associated["Company"].AssociationKey.OBID.ToByteArray(), (int)AeeBusRoleTypeEnum.BackOfficeService },
                0);

            if (list == null || list.Count == 0)
                return;
            userBusRole = (AeeBusRole)list[0];
        }

        /// <summary>
        /// Retrieve a SiteOptions object from a TerminalId
        /// </summary>
        /// <param name="persistence">persistence layer to use in retrieving SiteOptions</param>
        /// <param name="terminalIdObid">TerminalId to retrieve SiteOptions for</param>
        /// <returns></returns>
        private static SiteOptions GetSiteOptions(OraclePersistence persistence, Guid terminalIdObid)
        {
            // Walks TerminalId to MasterTerminalId to SiteId to SiteOptions, with all three links
            // loaded by associations in this one query.
            EntityQuery query = new EntityQuery(typeof(TerminalId), "TerminalId.OBID = :TheOBID",
                new string[] { "TheOBID" }, new Object[] { terminalIdObid });
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), null, "MasterTerminalId", typeof(MasterList_TerminalId), "ML"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "SiteId", typeof(MasterList_SiteId), "MSL"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_SiteId), "MSL", "SiteOptions", typeof(SiteOptions), "SO"));
            EntityList killlist = persistence.ExecuteQuery(query);

            try
            {
                // A terminal that is not found (an empty list) or a missing link in the chain
                // throws here, and the error is rethrown with the terminal id in the message.
                return ((TerminalId)killlist[0]).MasterTerminalId.SiteId.SiteOptions;
            }
            catch (Exception ex2)
            {
                throw new UserServicesException(string.Format("Error retrieving SiteOptions for TerminalID {0}", terminalIdObid), ex2);
            }
        }

        /// <summary>
        /// Get the CompanyOptions object for a given User
        /// </summary>
        /// <param name="user">User to retrieve CompanyOptions for</param>
        /// <param name="persistence">OraclePersistence layer</param>
        /// <returns>CompanyOptions assigned to given User</returns>
        public static AeeCompanyOptions GetCompanyOptions(AeeBusRole user, OraclePersistence persistence)
        {
            // The user must carry a Company association; without one this line throws before any
            // query runs.
            Guid companyId = user.Associated["Company"].AssociationKey.OBID;
            EntityList list = persistence.Search("COMPANY_FK = :CompanyID",
                null,
                typeof(AeeCompanyOptions),
                new String[] { "DefaultCurrency" },
                new String[] { "CompanyID" },
                new object[] { companyId },
                1);
            // Yields the first options row with DefaultCurrency loaded, or null when the company
            // has none.
            return list.Count == 0 ? null : (AeeCompanyOptions)list[0];
        }

        /// <summary>
        /// Fills dataTable with one row per pairing of a user and a parent group in the company
        /// with this code, so a user in two groups appears twice with different GroupName values.
        /// An extra LASTPASSWORDCHANGEDDATE column is added and filled from the authentication
        /// service.
        /// </summary>
        public static void GetUsersByCompany(string CompanyCode, out DataTable dataTable)
        {
            using (AEPersistence persistence = new AEPersistence(Guid.NewGuid()))
            {
                OPConnection cnn = persistence.OpenConnection();
                StringBuilder query = new StringBuilder();
                // ABR.* returns every bus role column. The join on GRP.COMPANY_FK keeps only
                // parent groups from the same company, and the type filter on ABR limits the rows
                // to one role type.
                query.Append(@"SELECT GRP.DESCRIPTION AS GroupName, ABR.*  FROM    AEEBUSROLE ABR
                        INNER JOIN AEECOMPANYOPTIONS ACO ON ABR.COMPANY_FK = ACO.COMPANY_FK
                        INNER JOIN AEEBUSROLERELATIONS  REL ON  REL.CHILD_FK = ABR.OBID
                        INNER JOIN AEEBUSROLE GRP ON REL.PARENT_FK = GRP.OBID AND ABR.COMPANY_FK =  GRP.COMPANY_FK
                        WHERE  ABR.AEEBUSROLETYPE_FK = 0 AND ACO.COMPANYCODE = :companyCode");

                try
                {
                    string[] parameterNames = new string[] { "companyCode" };
                    object[] parameterValues = new object[] { CompanyCode };
                    dataTable = persistence.ExecuteQuery(query.ToString(), parameterNames, parameterValues);
                    // add a column for password change date
                    DataColumn dateCol = dataTable.Columns.Add("LASTPASSWORDCHANGEDDATE", typeof(string));
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {

                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Makes one authentication lookup per row, keyed by company code and
                            // LOGIN_NAME, so a user listed under two groups is looked up twice.
                            BusinessRole br = AXAuthServices.GetBusinessRole(CompanyCode, row["LOGIN_NAME"].ToString());
                            if (br != null && !br.IsNull.PasswordChangedDate)
                            {
                                row["LASTPASSWORDCHANGEDDATE"] = br.PasswordChangedDate;
                            }
                        }
                    }

                }
                catch (Exception exp)
                {
                    // Unlike the other methods, the original exception is rethrown unchanged after
                    // the connection is closed and the persistence is aborted, so callers see the
                    // raw exception type here.
                    AxTrace.TraceException(exp);
                    persistence.CloseConnection();
                    persistence.Abort();
                    throw;
                }
            }
        }
    }
}
