/*
 * Looks up a company's active internal-user business role, classifies role types, recognises a
 * fixed set of company codes, maintains stored session records, maps a repair number (WAN) to its
 * secure company, and reads or writes user signatures. Each database method opens its own
 * AEPersistence inside a using block, so no connection or transaction is shared between calls. The
 * role lookups all filter on role type 7 and status 0 and bind the company Guid as its ToByteArray
 * bytes. The two signature methods validate the session id on the same persistence before touching
 * data, and leave their return code at ArgumentNullOrEmpty when that check fails.
 */
using System;
using System.Text;
using System.Configuration;
using Garvidor.Enterprise.Database;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using System.Collections.Generic;
using Garvidor.Common;
using Oracle.DataAccess.Client;


namespace Garvidor.Enterprise.Business
{
    public partial class UserServices
    {
        /// <summary>
        /// Both out parameters get defaults before the query runs, so when no role matches the
        /// caller still receives an empty login name and InternalUser as the type.
        /// </summary>
        private static void GetInternalUserLoginName(Guid companyId, out string loginName, out AeeBusRoleTypeEnum busroleType)
        {
            loginName = string.Empty;
            busroleType = AeeBusRoleTypeEnum.InternalUser;
            using (AEPersistence persistence = new AEPersistence())
            {
                persistence.OpenConnection();
                // The company id is bound as Guid.ToByteArray bytes, so a row matches only if
                // COMPANY_FK holds the Guid in that same byte order.
                EntityQuery query = new EntityQuery(typeof(AeeBusRole),
                    "COMPANY_FK = :COMPANY_FK AND AEEBUSROLETYPE_FK = 7 AND AEEBUSROLESTATUS_FK = 0",
                    new string[1] { "COMPANY_FK" },
                    new object[1] { companyId.ToByteArray() });

                EntityList roles = persistence.ExecuteQuery(query);
                if (roles != null && roles.Count > 0)
                {
                    // When several roles match, only the first returned is used; the query sets no
                    // ordering, so which one that is depends on the database.
                    loginName = (roles[0] as AeeBusRole).Login_Name;
                    busroleType = (roles[0] as AeeBusRole).AeeBusRoleType;
                }
            }
        }

        /// <summary>
        /// The connection string is read from the configuration entry named by country; an unknown
        /// name makes the indexer return null, and reading ConnectionString then throws
        /// NullReferenceException before any connection opens.
        /// </summary>
        private static AeeBusRole GetInternalUserLoginName(Guid companyId,string country)
        {
            string strConnectionString = ConfigurationManager.ConnectionStrings[country].ConnectionString;
            using (AEPersistence persistence = new AEPersistence())
            {
                // The connection string has to be assigned before OpenConnection so the connection
                // goes to the selected database rather than the default one.
                persistence.ConnectionString = strConnectionString;
                persistence.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(AeeBusRole),
                    "COMPANY_FK = :COMPANY_FK AND AEEBUSROLETYPE_FK = 7 AND AEEBUSROLESTATUS_FK = 0",
                    new string[1] { "COMPANY_FK" },
                    new object[1] { companyId.ToByteArray() });

                EntityList roles = persistence.ExecuteQuery(query);
                if (roles != null && roles.Count > 0)
                {
                    return roles[0] as AeeBusRole;
                }
            }
            // Returns null when nothing matches, unlike GetInternalUser, which returns an empty
            // entity.
            return null;
        }

        /// <summary>
        /// Never returns null: on no match the caller gets a freshly constructed AeeBusRole, so
        /// callers must test its fields rather than compare with null.
        /// </summary>
        public static AeeBusRole GetInternalUser(System.Guid companyId)
        {
			AeeBusRole aeebusRole = new AeeBusRole();
            using (AEPersistence persistence = new AEPersistence())
            {
                persistence.OpenConnection();
                // Columns are qualified with AeeBusRole here because the query also brings in
                // Company, and the filter is meant to apply to the role's own columns.
                EntityQuery query = new EntityQuery(typeof(AeeBusRole),
                    "AeeBusRole.COMPANY_FK = :COMPANY_FK AND AeeBusRole.AEEBUSROLETYPE_FK = 7 AND AeeBusRole.AEEBUSROLESTATUS_FK = 0",
                    new string[1] { "COMPANY_FK" },
                    new object[1] { companyId.ToByteArray() });
                // Loads the associated Company, under the alias CO, together with the role in the
                // same query.
                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "Company", "CO"));

                EntityList roles = persistence.ExecuteQuery(query);
                if (roles != null && roles.Count > 0)
                {
                    aeebusRole = roles[0] as AeeBusRole;
                }
            }
            return aeebusRole;
        }

        /// <summary>
        /// Same filter as GetInternalUser, but also loads the role's AeeBusRolePermission
        /// association under alias CN, and returns null rather than an empty entity when no role
        /// matches.
        /// </summary>
        private static AeeBusRole GetInternalUserLoginName(Guid companyId)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                persistence.OpenConnection();
                EntityQuery query = new EntityQuery(typeof(AeeBusRole),
                    "AeeBusRole.COMPANY_FK = :COMPANY_FK AND AeeBusRole.AEEBUSROLETYPE_FK = 7 AND AeeBusRole.AEEBUSROLESTATUS_FK = 0",
                    new string[1] { "COMPANY_FK" },
                    new object[1] { companyId.ToByteArray() });
                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "Company", "CO"));
                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "AeeBusRolePermission", "CN"));

                EntityList roles = persistence.ExecuteQuery(query);
                if (roles != null && roles.Count > 0)
                {
                    return roles[0] as AeeBusRole;
                }
            }
            return null;
        }

        public static bool IsUser(AeeBusRoleTypeEnum roleType)
        {
            // Nine role types count as users; User, Repairer and InternalUser are users here but
            // are not external in IsExternalUser.
            return (roleType == AeeBusRoleTypeEnum.User ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumInsurance ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumRepairer ||
                   roleType == AeeBusRoleTypeEnum.InternalUser ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumHota ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumInsurer ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumVehicleSupplier ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumInsurerVehicleSupplier ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumManual); 
        }

        public static bool IsExternalUser(AeeBusRoleTypeEnum roleType)
        {
            // The six external types are exactly the user types from IsUser minus User, Repairer
            // and InternalUser.
            return (roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumInsurance ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumHota ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumInsurer ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumVehicleSupplier ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumInsurerVehicleSupplier ||
                   roleType == AeeBusRoleTypeEnum.AeeBusRoleTypeEnumManual); 
        }

        /// <summary>
        /// Returns true if company is part of special companies for logged in external users
        /// </summary>
        /// <param name="companyCode">company code to check for specialness</param>
        /// <returns></returns>
        public static bool IsSpecialCompanyForExternalUsers(string companyCode)
        {
            // The match is exact and case-sensitive; a null code falls to the default branch and
            // yields false.
            switch (companyCode)
            {
                case "ATXCOLEC":    // Insurer
                case "ATXBUYER":    // Vehicle Supplier
                case "ATXPSUP":     // Insurer >> Vehicle Supplier
                case "ATXINSUR":    // Personal Leasing 
                case "ATXSELLE":    // HOTA
                case "ATXDOCHA":    // Manual Compensation
                    return true;
                default:
                    return false;
            }
        }

        ///Updates the LastAccessed on the session to keep it active, and tell
        ///us when it was last used. So that we know how long it has been idle etc.
        public static bool UpdateRefreshTimeActiveSession(AeeActiveSession activeSession)
        {
           // Returns true when the save succeeds; any failure is rethrown, so the method never
           // returns false.
           using (AEPersistence persistence = new AEPersistence())
           {
               try
               {
                   // LastAccessed is stamped with local time from DateTime.Now, so idle-time
                   // comparisons elsewhere need to use the same clock.
                   activeSession.LastAccessed = System.DateTime.Now;
                   // Forcing the state to Dirty makes the save write the new LastAccessed back as
                   // a modified record.
                   activeSession.PersistenceHelper.RestoreState(Entity.EntityState.Dirty, true);
                   persistence.SaveEntity(activeSession);
                   return true;
               }
               catch (Exception ex)
               {
                   throw ex;
               }
           }
        }

        ///deletes the session stored in the database
        ///WARNING: this is different from the connection that is maintained on application servers
        ///during interactions with ADACs. Those connections must be closed some other way, perhaps
        ///by timing out.
        public static void DeleteActiveSession(System.Guid sessionId)
        {
            // open a database connection
            using (AEPersistence persistence = new AEPersistence())
            {
                // open connection
                persistence.OpenConnection();
                // Any exception from building or deleting the record is swallowed, so callers get
                // no sign that the delete failed.
                try
                {
                    // get the session out by its id
                    AeeActiveSession currentActiveSession = new AeeActiveSession();
                    // A stub entity carrying only the id is marked deleted and saved instead of
                    // loading the row first; the save issues the delete by that id.
                    currentActiveSession.OID.OBID = sessionId;
                    // mark it deleted
                    currentActiveSession.Delete();
                    // save marked for deletion entity (which will delete it)
                    persistence.SaveEntity(currentActiveSession);
                }
                catch (Exception)
                {
                    //catch exception do nothing.
                }
                finally
                {
                    // close database connection
                    persistence.CloseConnection();
                }
            }
        }

        ///deletes the sessions stored in the database for a given user and system.
        ///WARNING: this is different from the connection that is maintained on application servers
        public static void DeleteActiveSessions(AeeBusRole aeebusRole, SystemEnum system)
        {
            // Removes all stored sessions of one role for one system in a single stored-procedure
            // call; as in DeleteActiveSession, errors, including a null role, are swallowed.
            using (AEPersistence persistence = new AEPersistence())
            {
                try
                {
                    // The OracleConnection opened by the persistence is reused for the command, so
                    // it lives until the outer finally closes it.
                    using (OracleCommand cmd = new OracleCommand("AMC_SERVICES.DeleteActiveSessions", persistence.OpenConnection().OracleConnection))
                    {
                        try
                        {
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            // The role id is passed as Raw bytes from Guid.ToByteArray, and the
                            // system as the integer value of SystemEnum.
                            OracleParameter param = cmd.Parameters.Add(new OracleParameter("inUserId", OracleDbType.Raw));
                            param.Value = aeebusRole.OBID.ToByteArray();
                            param = cmd.Parameters.Add(new OracleParameter("inSystem", OracleDbType.Int32));
                            param.Value = (int)system;
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            // Each parameter is disposed after execution whether or not
                            // ExecuteNonQuery succeeded.
                            foreach (OracleParameter p in cmd.Parameters)
                                p.Dispose();
                        }
                    }
                }
                catch (Exception)
                {
                    //catch exception do nothing.
                }
                finally
                {
                    // Runs after a swallowed exception too, so the connection is closed on every
                    // path.
                    persistence.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Get owner / secure company
        /// </summary>
        /// <param name="vsWAN">Repair number / WAN</param>
        /// <param name="ogSecureCompanyID">id of owner</param>
        public static void GetSecureCompanyIDFromWAN(string vsWAN, out Guid ogSecureCompanyID)
        {
            // The persistence is constructed with a newly generated Guid, not a caller-supplied
            // session id.
            using (AEPersistence poPersistence = new AEPersistence(Guid.NewGuid()))
            {
                poPersistence.OpenConnection();

                System.Text.StringBuilder poSql = new System.Text.StringBuilder();
                System.Data.DataTable poDataTable = null;

                poSql.Append("SELECT A.SECURE_COMPANY_FK ");
                poSql.Append("FROM T_ASSESSMENTSUMMARY A ");
                // The always-true condition lets every real condition be appended starting with
                // AND.
                poSql.Append("WHERE 1 = 1 ");
                poSql.Append("AND A.WAN = :inWAN ");

                try
                {
                    // The WAN is bound as a parameter rather than concatenated into the SQL text.
                    poDataTable = poPersistence.ExecuteQuery(poSql.ToString(), new string[] { "inWAN" },
                                                                                new object[] { vsWAN });

                    // If several assessments share the WAN, only the first returned row is used;
                    // no row gives Guid.Empty.
                    if ((poDataTable != null) && (poDataTable.Rows.Count > 0))
                    {
                        System.Data.DataRow poDataRow = poDataTable.Rows[0];

                        if (Convert.IsDBNull(poDataRow["SECURE_COMPANY_FK"]) == false)
                        {
                            // A non-byte[] value turns into null through the as cast, and the Guid
                            // constructor then throws; that exception is traced, the persistence
                            // aborted and the error rethrown.
                            ogSecureCompanyID = new Guid(poDataRow["SECURE_COMPANY_FK"] as byte[]);
                        }
                        else
                        {
                            // A NULL SECURE_COMPANY_FK is reported the same way as a missing row,
                            // as Guid.Empty.
                            ogSecureCompanyID = Guid.Empty;
                        }
                    }
                    else
                    {
                        ogSecureCompanyID = Guid.Empty;
                    }
                }
                catch (Exception poExc)
                {
                    AxTrace.TraceException(poExc);
                    // Abort is called before rethrowing, and the finally block still closes the
                    // connection afterwards.
                    poPersistence.Abort();
                    throw;
                }
                finally
                {
                    poPersistence.CloseConnection();
                }
            }
        }

        #region IAssignSignature Members
        #region UserSign

        public ReturnCode GetUserSignatureById(Guid sessionId, Guid userId, out byte[] signature)
        {
            // Starts as ArgumentNullOrEmpty so that an invalid session returns that code with a
            // null signature and no exception.
            ReturnCode returnCode = ReturnCode.ArgumentNullOrEmpty;
            signature = null;

            using (AEPersistence poPersistence = new AEPersistence(sessionId))
            {
                poPersistence.OpenConnection();

                try
                {
                    if (IsSessionIdValid(sessionId, poPersistence) == true)
                    {
                        // ISSIGNATURE is compared with Convert.ToInt16(false), which is 0, so only
                        // header rows whose flag is nonzero are found for the user.
                        string whereClause = "AEEBUSROLE_FK = :p_UserId AND ISSIGNATURE != :p_IsAssignature";
                        string[] parameters = new string[] { "p_UserId", "p_IsAssignature" };
                        object[] values = new object[] { userId.ToByteArray(), Convert.ToInt16(false) };

                        // The ZendarexImageContent association is loaded with each header so the
                        // image bytes are available without a second query.
                        EntityList entityList = poPersistence.Search(whereClause, null, typeof(ZendarexImageHeader), new string[] { "ZendarexImageContent" }, parameters, values, 0);
                        if (entityList.Count > 0)
                        {
                            ZendarexImageHeader zendarexImageHeader = (ZendarexImageHeader)entityList[0];
                            // A header without content, like no header at all, gives
                            // ArgumentNullOrEmpty rather than an exception.
                            if (zendarexImageHeader.ZendarexImageContent != null)
                            {
                                ZendarexImageContent imgContent = zendarexImageHeader.ZendarexImageContent;
                                // The image is copied into a new array of the same length, so the
                                // caller receives its own buffer rather than the entity's array.
                                signature = new byte[imgContent.Image.Length];
                                imgContent.Image.CopyTo(signature, 0);
                                returnCode = ReturnCode.Ok;
                            }
                            else
                                returnCode = ReturnCode.ArgumentNullOrEmpty;
                        }
                        else
                            returnCode = ReturnCode.ArgumentNullOrEmpty;
                    }
                }
                catch (Exception exc)
                {
                    AxTrace.TraceException(exc);
                    // Errors are traced and rethrown unchanged; the finally block still closes the
                    // connection.
                    throw;
                }
                finally
                {
                    // close database connection
                    poPersistence.CloseConnection();
                }
            }

            return (returnCode);
        }

        /// <summary>
        /// Stores the given signature bytes on the damage evaluation found by assmntDamageEvalId,
        /// after the session check passes.
        /// </summary>
        public ReturnCode UpdateUserSignature(Guid sessionId, Guid assmntDamageEvalId, byte[] signature)
        {
            ReturnCode returnCode = ReturnCode.ArgumentNullOrEmpty;

            using (AEPersistence poPersistence = new AEPersistence(sessionId))
            {
                poPersistence.OpenConnection();

                try
                {
                    if (IsSessionIdValid(sessionId, poPersistence) == true)
                    {
                        // Looks the evaluation up by its id wrapped in an OID; a null result means
                        // no such record.
                        AssmntDamageEval assmntDamageEval = poPersistence.Find<AssmntDamageEval>(new OID(assmntDamageEvalId), false);
                        if (assmntDamageEval != null)
                        {
                            assmntDamageEval.UserSignature = signature;
                            poPersistence.SaveEntity(assmntDamageEval);
                            returnCode = ReturnCode.Ok;
                        }
                        else
                        {
                            // A missing evaluation is reported by throwing KeyNotFoundException,
                            // which the catch below traces and rethrows, rather than through the
                            // return code.
                            throw new KeyNotFoundException();
                        }
                    }
                }
                catch (Exception exc)
                {
                    AxTrace.TraceException(exc);
                    throw;
                }
                finally
                {
                    // close database connection
                    poPersistence.CloseConnection();
                }
            }

            // Ok only after a successful save; ArgumentNullOrEmpty means the session check failed
            // and nothing was written.
            return (returnCode);
        }


        #endregion

        #endregion
    }
}
