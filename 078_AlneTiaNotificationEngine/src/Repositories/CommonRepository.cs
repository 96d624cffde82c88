/*
 * Reads users, roles, insurers and workflow status data through one injected AEPersistence
 * instance and turns the entity rows into small models for the notification engine. The three user
 * lookups and the supervisor lookup share one path: they resolve a company, load its active roles
 * with GetRoles, pick one role by its exact name, and then query the business roles that USER_ROLE
 * links to that role, building each display name with FormatUserName. GetAoResponsibleList,
 * GetAoSupervisorList and GetInsurerList resolve their company from the code "AUTO" through
 * GetCompanyIdFromCompanyCode. Status translation lookups chain together: a case supplies its
 * WFStatus, which is matched against the definition returned by GetAoWfDefinition. The only
 * instance state is the persistence handle, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using AlneTia.NotificationEngine.DataModels;

namespace AlneTia.NotificationEngine.Repositories
{
    /// <summary>
    /// Implements ICommonRepository. Each public method runs its own queries and builds new result
    /// lists on every call.
    /// </summary>
    public class CommonRepository : ICommonRepository
    {
        private const string LocationsPercent = "LocationPercNotification";

        /// <summary>
        /// Every search, scalar query and EntityQuery execution in this class goes through this
        /// handle. It is set once in the constructor and never replaced.
        /// </summary>
        private readonly AEPersistence _motorPersistence;

        public CommonRepository(AEPersistence motorPersistence)
        {
            _motorPersistence = motorPersistence;
        }

        /// <summary>
        /// Returns the users of the given company who hold the role named "INS - Total Loss
        /// Handler". It throws ApplicationException when the company has no active roles or none
        /// with that name. SingleOrDefault also throws if two active roles share the name.
        /// </summary>
        public List<ResponsibleUserModel> GetLotResponsibleList(Guid companyOBID)
        {
            var result = new List<ResponsibleUserModel>();

            // Only active roles are considered, so an inactive role with the right name still
            // leads to the second exception below.
            var rolesList = GetRoles(companyOBID, true).ToList();
            if (!rolesList.Any())
                throw new ApplicationException(string.Format("This company does not have roles! (companyOBID {0})", companyOBID));

            var role = rolesList.SingleOrDefault(x => x.RoleName == "INS - Total Loss Handler");
            if (role == null)
                throw new ApplicationException(string.Format("This company does not have a Role with name '{0}'! (companyOBID {1})", "INS - Total Loss Handler", companyOBID));

            // A Dictionary enumerates Keys and Values in the same order, which keeps the name and
            // value arrays passed to EntityQuery paired up.
            var listParameters = new Dictionary<string, object>();
            // The <> test excludes rows of type 2, and only rows with status 0 are kept. GUIDs are
            // bound as byte arrays to match the raw key columns.
            listParameters.Add("AEEBUSROLETYPE_FK", 2);
            listParameters.Add("AEXPRESSROLE_FK", role.RoleID.ToByteArray());
            listParameters.Add("COMPANY_FK", companyOBID.ToByteArray());
            listParameters.Add("AEEBUSROLESTATUS_FK", 0);

            var query = new StringBuilder();
            query.AppendLine("     (AEEBUSROLETYPE_FK <> :AEEBUSROLETYPE_FK)");
            query.AppendLine(" AND (COMPANY_FK = :COMPANY_FK)");
            query.AppendLine(" AND (AEEBUSROLESTATUS_FK = :AEEBUSROLESTATUS_FK)");
            // The subquery limits the result to business roles that USER_ROLE links to the chosen
            // role.
            query.AppendLine(" AND (OBID IN (SELECT AEEBUSROLE_FK FROM USER_ROLE WHERE AEXPRESSROLE_FK = :AEXPRESSROLE_FK))");

            var aBusRoleQuery = new Garvidor.Common.BaseEntities.EntityQuery(
                typeof(AeeBusRole),
                query.ToString(),
                listParameters.Keys.ToArray(),
                listParameters.Values.ToArray());

            var aeeBusRoleEntityList = (EntityList<AeeBusRole>)aBusRoleQuery.Execute(_motorPersistence);

            // select only users
            foreach (var aeeBusRole in aeeBusRoleEntityList.Where(x => x.AeeBusRoleType == AeeBusRoleTypeEnum.AeeUser))
            {
                // Description is passed only when it is not null on the entity; otherwise
                // FormatUserName builds the name from the first and last names. A null email
                // becomes an empty string, so Email is never null in the model.
                var name = FormatUserName(!aeeBusRole.IsNull.Description ? aeeBusRole.Description : null, aeeBusRole.Firstname, aeeBusRole.Lastname, aeeBusRole.Login_Name);

                result.Add(new ResponsibleUserModel
                {
                    Id = aeeBusRole.OBID.ToString(),
                    Name = name,
                    Email = aeeBusRole.IsNull.Email ? string.Empty : aeeBusRole.Email,
                });
            }

            return result;
        }

        /// <summary>
        /// Uses the same role name and query as GetLotResponsibleList, but it maps every returned
        /// business role and not only those of type AeeUser. Any non-excluded role type therefore
        /// appears in the result.
        /// </summary>
        public List<ResponsibleUserModel> GetInsurerResponsibleList(Guid companyOBID)
        {
            var result = new List<ResponsibleUserModel>();

            var rolesList = GetRoles(companyOBID, true).ToList();
            if (!rolesList.Any())
                throw new ApplicationException(string.Format("This company does not have roles! (companyOBID {0})", companyOBID));

            var role = rolesList.SingleOrDefault(x => x.RoleName == "INS - Total Loss Handler");
            if (role == null)
                throw new ApplicationException(string.Format("This company does not have a Role with name '{0}'! (companyOBID {1})", "INS - Total Loss Handler", companyOBID));

            var listParameters = new Dictionary<string, object>();
            listParameters.Add("AEEBUSROLETYPE_FK", 2);
            listParameters.Add("AEXPRESSROLE_FK", role.RoleID.ToByteArray());
            listParameters.Add("COMPANY_FK", companyOBID.ToByteArray());
            listParameters.Add("AEEBUSROLESTATUS_FK", 0);

            var query = new StringBuilder();
            query.AppendLine("     (AEEBUSROLETYPE_FK <> :AEEBUSROLETYPE_FK)");
            query.AppendLine(" AND (COMPANY_FK = :COMPANY_FK)");
            query.AppendLine(" AND (AEEBUSROLESTATUS_FK = :AEEBUSROLESTATUS_FK)");
            query.AppendLine(" AND (OBID IN (SELECT AEEBUSROLE_FK FROM USER_ROLE WHERE AEXPRESSROLE_FK = :AEXPRESSROLE_FK))");

            var aBusRoleQuery = new Garvidor.Common.BaseEntities.EntityQuery(
                typeof(AeeBusRole),
                query.ToString(),
                listParameters.Keys.ToArray(),
                listParameters.Values.ToArray());

            var aeeBusRoleEntityList = (EntityList<AeeBusRole>)aBusRoleQuery.Execute(_motorPersistence);

            foreach (var aeeBusRole in aeeBusRoleEntityList)
            {
                var name = FormatUserName(!aeeBusRole.IsNull.Description ? aeeBusRole.Description : null, aeeBusRole.Firstname, aeeBusRole.Lastname, aeeBusRole.Login_Name);

                result.Add(new ResponsibleUserModel
                {
                    Id = aeeBusRole.OBID.ToString(),
                    Name = name,
                    Email = aeeBusRole.IsNull.Email ? string.Empty : aeeBusRole.Email,
                });
            }

            return result;
        }

        /// <summary>
        /// Returns the users of the company with code "AUTO" who hold "AO - Total Loss Handler". It
        /// keeps only rows of type AeeUser, as GetLotResponsibleList does.
        /// </summary>
        public List<ResponsibleUserModel> GetAoResponsibleList()
        {
            var result = new List<ResponsibleUserModel>();

            // The scalar query yields the company key as a hex string, which is converted back
            // into a Guid before the role and user queries use it.
            var companyOBID = DataConversions.ConvertOracleRawToGuid(GetCompanyIdFromCompanyCode("AUTO"));

            var rolesList = GetRoles(companyOBID, true).ToList();
            if (!rolesList.Any())
                throw new ApplicationException(string.Format("This company does not have roles! (companyOBID {0})", companyOBID));

            var role = rolesList.SingleOrDefault(x => x.RoleName == "AO - Total Loss Handler");
            if (role == null)
                throw new ApplicationException(string.Format("This company does not have a Role with name '{0}'! (companyOBID {1})", "AO - Total Loss Handler", companyOBID));

            var listParameters = new Dictionary<string, object>();
            listParameters.Add("AEEBUSROLETYPE_FK", 2);
            listParameters.Add("AEXPRESSROLE_FK", role.RoleID.ToByteArray());
            listParameters.Add("COMPANY_FK", companyOBID.ToByteArray());
            listParameters.Add("AEEBUSROLESTATUS_FK", 0);

            var query = new StringBuilder();
            query.AppendLine("     (AEEBUSROLETYPE_FK <> :AEEBUSROLETYPE_FK)");
            query.AppendLine(" AND (COMPANY_FK = :COMPANY_FK)");
            query.AppendLine(" AND (AEEBUSROLESTATUS_FK = :AEEBUSROLESTATUS_FK)");
            query.AppendLine(" AND (OBID IN (SELECT AEEBUSROLE_FK FROM USER_ROLE WHERE AEXPRESSROLE_FK = :AEXPRESSROLE_FK))");

            var aBusRoleQuery = new Garvidor.Common.BaseEntities.EntityQuery(
                typeof(AeeBusRole),
                query.ToString(),
                listParameters.Keys.ToArray(),
                listParameters.Values.ToArray());

            var aeeBusRoleEntityList = (EntityList<AeeBusRole>)aBusRoleQuery.Execute(_motorPersistence);

            // select only users
            foreach (var aeeBusRole in aeeBusRoleEntityList.Where(x => x.AeeBusRoleType == AeeBusRoleTypeEnum.AeeUser))
            {
                var name = FormatUserName(!aeeBusRole.IsNull.Description ? aeeBusRole.Description : null, aeeBusRole.Firstname, aeeBusRole.Lastname, aeeBusRole.Login_Name);

                result.Add(new ResponsibleUserModel
                {
                    Id = aeeBusRole.OBID.ToString(),
                    Name = name,
                    Email = aeeBusRole.IsNull.Email ? string.Empty : aeeBusRole.Email,
                });
            }

            return result;
        }

        /// <summary>
        /// Works like GetAoResponsibleList but selects the "AO - Supervisor" role of the "AUTO"
        /// company.
        /// </summary>
        public List<ResponsibleUserModel> GetAoSupervisorList()
        {
            var result = new List<ResponsibleUserModel>();

            var companyOBID = DataConversions.ConvertOracleRawToGuid(GetCompanyIdFromCompanyCode("AUTO"));

            var rolesList = GetRoles(companyOBID, true).ToList();
            if (!rolesList.Any())
                throw new ApplicationException(string.Format("This company does not have roles! (companyOBID {0})", companyOBID));

            var role = rolesList.SingleOrDefault(x => x.RoleName == "AO - Supervisor");
            if (role == null)
                throw new ApplicationException(string.Format("This company does not have a Role with name '{0}'! (companyOBID {1})", "AO - Supervisor", companyOBID));

            var listParameters = new Dictionary<string, object>();
            listParameters.Add("AEEBUSROLETYPE_FK", 2);
            listParameters.Add("AEXPRESSROLE_FK", role.RoleID.ToByteArray());
            listParameters.Add("COMPANY_FK", companyOBID.ToByteArray());
            listParameters.Add("AEEBUSROLESTATUS_FK", 0);

            var query = new StringBuilder();
            query.AppendLine("     (AEEBUSROLETYPE_FK <> :AEEBUSROLETYPE_FK)");
            query.AppendLine(" AND (COMPANY_FK = :COMPANY_FK)");
            query.AppendLine(" AND (AEEBUSROLESTATUS_FK = :AEEBUSROLESTATUS_FK)");
            query.AppendLine(" AND (OBID IN (SELECT AEEBUSROLE_FK FROM USER_ROLE WHERE AEXPRESSROLE_FK = :AEXPRESSROLE_FK))");

            var aBusRoleQuery = new Garvidor.Common.BaseEntities.EntityQuery(
                typeof(AeeBusRole),
                query.ToString(),
                listParameters.Keys.ToArray(),
                listParameters.Values.ToArray());

            var aeeBusRoleEntityList = (EntityList<AeeBusRole>)aBusRoleQuery.Execute(_motorPersistence);

            // select only users
            foreach (var aeeBusRole in aeeBusRoleEntityList.Where(x => x.AeeBusRoleType == AeeBusRoleTypeEnum.AeeUser))
            {
                var name = FormatUserName(!aeeBusRole.IsNull.Description ? aeeBusRole.Description : null, aeeBusRole.Firstname, aeeBusRole.Lastname, aeeBusRole.Login_Name);

                result.Add(new ResponsibleUserModel
                {
                    Id = aeeBusRole.OBID.ToString(),
                    Name = name,
                    Email = aeeBusRole.IsNull.Email ? string.Empty : aeeBusRole.Email,
                });
            }

            return result;
        }

        /// <summary>
        /// Builds a display name from the trimmed description if present, otherwise from the
        /// trimmed first and last names, then adds the login in parentheses. Example: description
        /// null, firstname " First ", lastname "Last" and loginName "user1" give "First Last
        /// (user1)". With description "Desk" the result is "Desk (user1)", and with all inputs
        /// empty it is "".
        /// </summary>
        public string FormatUserName(string description, string firstname, string lastname, string loginName)
        {
            var name = new StringBuilder();

            if (!string.IsNullOrEmpty(description))
            {
                // Each part is prefixed with a space so no separator logic is needed; the final
                // Trim removes the leading space.
                name.AppendFormat(" {0}", description.Trim());
            }
            else
            {
                if (!string.IsNullOrEmpty(firstname))
                {
                    name.AppendFormat(" {0}", firstname.Trim());
                }

                if (!string.IsNullOrEmpty(lastname))
                {
                    name.AppendFormat(" {0}", lastname.Trim());
                }
            }

            if (!string.IsNullOrEmpty(loginName))
            {
                name.AppendFormat(" ({0})", loginName.Trim());
            }

            return name.ToString().Trim();
        }

        /// <summary>
        /// Returns the roles of the company's work provider. When that search finds none, it falls
        /// back to roles that have no company type and are linked through AEEBUSROLE_WORKPROVIDER.
        /// The result can be empty when both searches find nothing.
        /// </summary>
        public List<RoleModel> GetRoles(Guid companyID, bool onlyActives)
        {
            // NVL maps a null ISACTIVE to 0, so roles with no flag count as inactive when
            // onlyActives is true.
            var columnsCondition = onlyActives ? " AND NVL(ISACTIVE, 0) <> 0" : string.Empty;

            // search for roles linked to preferred workprovider
            var baseAExpressRoleList = (EntityList<AExpressRole>)_motorPersistence.Search(
                "WORKPROVIDER_FK IN (SELECT wp.OBID FROM WORKPROVIDER wp INNER JOIN AEECOMPANYOPTIONS co on (wp.CODE = co.WORKPROVIDERCODE) WHERE COMPANY_FK = :COMPANY_FK)" + columnsCondition,
                null,
                typeof(AExpressRole),
                (string[])null,
                new[] { "COMPANY_FK" },
                new object[] { companyID.ToByteArray() }, 0);

            // check if for this company not found roles, then find for custom companies (without company type)
            if (baseAExpressRoleList.Count == 0)
            {
                // The same company id bytes are bound under the COMPANY_FK name here, but they are
                // compared with AEEBUSROLE_FK in AEEBUSROLE_WORKPROVIDER.
                baseAExpressRoleList = (EntityList<AExpressRole>)_motorPersistence.Search(
                    "WORKPROVIDER_FK IN (SELECT WORKPROVIDER_FK FROM AEEBUSROLE_WORKPROVIDER WHERE AEEBUSROLE_FK = :COMPANY_FK) AND COMPANYTYPE_FK IS NULL" + columnsCondition,
                    null,
                    typeof(AExpressRole),
                    (string[])null,
                    new[] { "COMPANY_FK" },
                    new object[] { companyID.ToByteArray() }, 0);
            }

            var result = new List<RoleModel>();

            foreach (AExpressRole row in baseAExpressRoleList)
            {
                result.Add(new RoleModel
                {
                    RoleID = row.OBID,
                    RoleName = row.Name,
                    RoleDescription = row.Description
                });
            }

            return result;
        }

        /// <summary>
        /// Returns the company key as a hex string produced by RAWTOHEX, or an empty string when no
        /// row has that code.
        /// </summary>
        public string GetCompanyIdFromCompanyCode(string companyCode)
        {
            var query = " select RAWTOHEX(COMPANY_FK) from AEECOMPANYOPTIONS where CompanyCode = :companyCode";
            var idstring = _motorPersistence.ExecuteScalar(query, new[] { "companyCode" }, new object[] { companyCode });
            if (idstring != null)
                return idstring.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Returns the company options of companies linked as children of the "AUTO" company in
        /// AEEBUSROLERELATIONS, sorted by display name. The query excludes one fixed company OBID
        /// and requires type 2 (equality here, unlike the &lt;&gt; used in the user lookups) and
        /// status 0. It also requires either a work provider code whose options have user type 1,
        /// or a company type of 1.
        /// </summary>
        public List<InsurerModel> GetInsurerList()
        {
            var companyID = DataConversions.ConvertOracleRawToGuid(GetCompanyIdFromCompanyCode("AUTO"));
            var result = new List<InsurerModel>();
            try
            {
                var queryBuilder = new StringBuilder();
                queryBuilder.Append(@"  (br.OBID <> :GarvidortCompanyOBID)
                            AND (br.AEEBUSROLETYPE_FK = :AEEBUSROLETYPE_FK)
                            AND (br.AEEBUSROLESTATUS_FK = :AEEBUSROLESTATUS_FK)
                            AND (
                                    (AeeCompanyOptions.WORKPROVIDERCODE IN ( SELECT DISTINCT W2.CODE FROM WORKPROVIDEROPTIONS W1, WORKPROVIDER W2 WHERE W1.WORKPROVIDER_FK = W2.OBID AND W1.USERTYPE_FK = :USERTYPE_FK ))
                                    OR
                                    (AeeCompanyOptions.COMPANYTYPE_FK = :COMPANYTYPE_FK)
                            )
                            AND br.OBID IN (SELECT CHILD_FK FROM AEEBUSROLERELATIONS WHERE PARENT_FK = :companyID)");


                var parameters = new Dictionary<string, object>
                                 {
                                     {"GarvidortCompanyOBID", new Guid("00000050-0000-0000-0000-000000000000").ToByteArray()},
                                     {"AEEBUSROLETYPE_FK", 2},
                                     {"AEEBUSROLESTATUS_FK", 0},
                                     {"USERTYPE_FK", 1},
                                     {"COMPANYTYPE_FK", 1},
                                     {"companyID", companyID.ToByteArray()},
                                 };

                var query = new Garvidor.Common.BaseEntities.EntityQuery(typeof(AeeCompanyOptions), queryBuilder.ToString(), parameters.Keys.ToArray(), parameters.Values.ToArray());
                // This association joins each AeeCompanyOptions row to its Company business role
                // under the alias "br", which the br. conditions in the filter rely on.
                query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(AeeCompanyOptions), null, "Company", typeof(AeeBusRole), "br"));


                var entityList = (Garvidor.Common.BaseEntities.EntityList<AeeCompanyOptions>)query.Execute(_motorPersistence);

                foreach (var item in entityList)
                {
                    // Uses the company description when CompanyName is null, then appends the
                    // code. For example, CompanyName "Alpha" with code "A1" gives "Alpha (A1)".
                    string nameToShow = item.IsNull.CompanyName ? item.Company.Description : item.CompanyName;
                    nameToShow += string.Format(" ({0})", item.CompanyCode);

                    result.Add(new InsurerModel { Id = item.Company.OBID.ToString(), Name = nameToShow });
                }
            }
            catch (Exception ex)
            {
                // Traces the exception and rethrows it with a bare throw, which keeps the original
                // stack trace for callers.
                AxTrace.TraceException(ex);
                throw;
            }

            // Sorting uses the default string comparer on the composed name, including the code
            // suffix.
            return result.OrderBy(x => x.Name).ToList();
        }


        /// <summary>
        /// Loads the case by OBID with its WFStatus association and returns the translation for
        /// that status. It reads cases[0] without a count check, so it expects the case to exist.
        /// </summary>
        public WFStatusTransLation GetStatusTransLationByCaseId(Guid aoAssessmentObid)
        {
            //get the case
            var cases = (EntityList<AoAssessment>)
                        _motorPersistence.Search("AoAssessment.OBID=:key",
                                      "",
                                      typeof(AoAssessment),
                                      new[] { "WFStatus" },
                                      new[] { "key" },
                                      new object[] { aoAssessmentObid.ToByteArray() },
                                      0);

            return GetStatusTranslationByStatusId(cases[0].WFStatus.OBID);
        }

        /// <summary>
        /// Finds the translation row for a status within the definition from GetAoWfDefinition. It
        /// returns null when no row matches and takes only the first row if several do. It reads
        /// definiton.OBID, so it relies on that definition being found.
        /// </summary>
        public WFStatusTransLation GetStatusTranslationByStatusId(Guid wfStatus)
        {

            
            var definiton = GetAoWfDefinition();

            //get the status
            var stat = (EntityList<WFStatusTransLation>)
                       _motorPersistence.Search("WFSTATUS_FK=:status AND WFDEFINITION_FK=:wfobid",
                                     "",
                                     typeof(WFStatusTransLation),
                                     new[] { "WFStatus" },
                                     new[] { "status", "wfobid" },
                                     new object[] { wfStatus.ToByteArray(), definiton.OBID.ToByteArray() },
                                     0);

            if (stat.Count > 0)
                return stat[0];
            else return null;
        }


        /// <summary>
        /// Loads one workflow definition by a fixed OBID and returns the first match, or null when
        /// no row has that key.
        /// </summary>
        public WFDefinition GetAoWfDefinition()
        {

            WFDefinition definiton = null;

            var defintionId = new Guid("05A4D50D-5F09-F760-E053-743D420A2BA6");
            //get the definition
            var defs = (EntityList<WFDefinition>)
                       _motorPersistence.Search
                           ("OBID=:key", "",
                            typeof(WFDefinition),
                            new[] { "key" },
                            new object[] { defintionId.ToByteArray() },
                            0);

            if (defs.Count > 0)
            {
                definiton = defs[0];
            }

            return definiton;
        }
    }
}
