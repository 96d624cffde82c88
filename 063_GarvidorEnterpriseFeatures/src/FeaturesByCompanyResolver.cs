/*
 * Works out which features apply to a company by layering rows tied to that company over default
 * rows, which have a null AEEBUSROLE_FK. Most callers pass a work provider OBID. ResolveCompanyId
 * maps it to a company OBID, first through the aeebusrole_workprovider link table and then, if
 * that finds nothing, through AeeCompanyOptions matched on the work provider's code. Each public
 * method opens its own AEPersistence and disposes it before returning. GetRuleGroup and
 * GetRuleGroupEntity first call GetFeatureByCompany and then query the RuleGroupFeatures row
 * linked to the chosen feature row. GetFeatureSets, GetFeature and GetFeatureByCompany catch
 * ApplicationException, trace it as a warning and return partial or null results instead.
 */
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using System.Collections.Generic;
using Garvidor.Enterprise.Database;
using System.Text;
using System;
using System.Linq;

namespace Garvidor.Enterprise.Features
{
    /// <summary>
    /// Keeps no state beyond SessionId; no connection is held between calls.
    /// </summary>
    public class FeaturesByCompanyResolver : Features.IFeaturesByCompanyResolver
    {
        /// <summary>
        /// Read only by ValidateSession, which only GetFeatureSets calls.
        /// </summary>
        public Guid SessionId { get; set; }

        public FeaturesByCompanyResolver(Guid sessionId)
        {
            this.SessionId = sessionId;
        }

        /// <summary>
        /// For callers that do not use GetFeatureSets, the only method that reads SessionId.
        /// </summary>
        public FeaturesByCompanyResolver()
        {
        }

        /// <summary>
        /// Returns one FeatureSets per feature code. Default rows are read first, then the
        /// company's own rows overwrite any default with the same code. Example: defaults A=x and
        /// B=y plus a company row B=z give A=x and B=z. InvalidSoltaRexSessionException is not
        /// caught here and reaches the caller.
        /// </summary>
        public FeatureSets[] GetFeatureSets(Guid workProviderObid, bool onlyActive)
        {
            // Keyed by feature code so that a company row can replace the default for the same
            // code.
            Dictionary<string, FeatureSets> features = new Dictionary<string, FeatureSets>();

            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    // Runs before any query; an invalid session throws
                    // InvalidSoltaRexSessionException, which is not an ApplicationException and so
                    // escapes the catch below.
                    this.ValidateSession(persistence);

                    StringBuilder stringBuilder = new StringBuilder();
                    // First pass: default rows, which belong to no company.
                    stringBuilder.AppendLine("    (AEEBUSROLE_FK IS NULL)");

                    if (onlyActive)
                    {
                        // fdef is the alias the association below gives the joined Features table.
                        // NVL turns a null ISACTIVE into 0, so a row counts as active only if both
                        // the company row and the feature definition have a non-zero flag.
                        stringBuilder.AppendLine("AND (NVL(FeaturesByCompany.ISACTIVE, 0) <> 0) AND (NVL(fdef.ISACTIVE, 0) <> 0)");
                    }
                    EntityQuery query = new EntityQuery(typeof(FeaturesByCompany), stringBuilder.ToString(), null, null);
                    // Joins each FeaturesByCompany to its Features definition under alias fdef,
                    // which the where clause refers to and which supplies Code and Name.
                    query.AddAssociation(new QueryAssociation(typeof(FeaturesByCompany), null, "Features", typeof(Entities.Features), "fdef"));

                    EntityList<FeaturesByCompany> defaultFeaturesByCompany = (EntityList<FeaturesByCompany>)query.Execute((IPersistence)persistence);
                    foreach (FeaturesByCompany featureByCompany in defaultFeaturesByCompany)
                    {
                        // If several default rows share a code, only the first one returned is
                        // kept.
                        if (!features.ContainsKey(featureByCompany.Features.Code))
                        {
                            features.Add(featureByCompany.Features.Code, new FeatureSets()
                            {
                                Code = featureByCompany.Features.Code,
                                Name = featureByCompany.Features.Name,
                                Value = featureByCompany.CustomData
                            });
                        }
                    }

                    // Throws ApplicationException when no company can be found; the catch below
                    // handles it, so the method then returns just the defaults already gathered.
                    Guid workProviderObidCompany = this.ResolveCompanyId(persistence, workProviderObid);
                    stringBuilder = new StringBuilder();
                    // Second pass: rows owned by the resolved company, with the same active
                    // filter.
                    stringBuilder.AppendLine("    (AEEBUSROLE_FK = :AEEBUSROLE_FK)");

                    if (onlyActive)
                    {
                        stringBuilder.AppendLine("AND (NVL(FeaturesByCompany.ISACTIVE, 0) <> 0) AND (NVL(fdef.ISACTIVE, 0) <> 0)");
                    }
                    query = new EntityQuery(typeof(FeaturesByCompany), stringBuilder.ToString(), new string[] { "AEEBUSROLE_FK" }, new object[] { workProviderObidCompany });
                    query.AddAssociation(new QueryAssociation(typeof(FeaturesByCompany), null, "Features", typeof(Entities.Features), "fdef"));

                    EntityList<FeaturesByCompany> workProviderFeaturesByCompany = (EntityList<FeaturesByCompany>)query.Execute((IPersistence)persistence);
                    foreach (var featureByCompany in workProviderFeaturesByCompany)
                    {
                        // Unlike the default pass, a company row replaces an existing entry, so
                        // the company value wins; if the company has duplicate rows for one code,
                        // the last one returned wins.
                        if (!features.ContainsKey(featureByCompany.Features.Code))
                            features.Add(featureByCompany.Features.Code, new FeatureSets()
                            {
                                Code = featureByCompany.Features.Code,
                                Name = featureByCompany.Features.Name,
                                Value = featureByCompany.CustomData
                            });
                        else
                            features[featureByCompany.Features.Code] = new FeatureSets()
                            {
                                Code = featureByCompany.Features.Code,
                                Name = featureByCompany.Features.Name,
                                Value = featureByCompany.CustomData
                            };
                    }
                }

            }
            catch (ApplicationException ex)
            {
                // Failures are only traced; the caller still receives whatever entries were
                // gathered before the failure.
                AxTrace.TraceWarning(ex.Message);
            }

            return features.Values.ToArray();
        }

        /// <summary>
        /// Throws unless UserServices accepts SessionId on this connection, which is cast to
        /// OraclePersistence for the check.
        /// </summary>
        private void ValidateSession(AEPersistence persistence)
        {
            if (!UserServices.IsSessionIdValid((Guid)this.SessionId, (OraclePersistence)persistence))
                throw new InvalidSoltaRexSessionException(this.SessionId);
        }

        /// <summary>
        /// Maps a work provider OBID to the OBID of its company business role. The link table is
        /// tried first. When it returns no row, the method loads the WorkProvider, finds the
        /// AeeCompanyOptions whose WORKPROVIDERCODE equals its Code, and takes the Company
        /// association of the first match. Throws ApplicationException when either the work
        /// provider or the options row is missing.
        /// </summary>
        private Guid ResolveCompanyId(AEPersistence persistence, Guid workProviderObid)
        {
            // The Guid is bound as its byte array to match the raw OBID column; only the first
            // returned row is used.
            var dt = persistence.ExecuteQuery(@"select RawToGuid(br.obid) as OBID from aeebusrole br 
                            inner join aeebusrole_workprovider rel on (br.obid = rel.aeebusrole_fk)
                            inner join workprovider wp  on (wp.obid = rel.workprovider_fk)
                            where wp.OBID = :workProviderObid", new[] { "workProviderObid" }, new object[] { workProviderObid.ToByteArray() });

            if (dt.Rows.Count == 0)
            {
                var workProvider = persistence.Find<WorkProvider>(new OID(workProviderObid), false);
                if (workProvider == null)
                    throw new ApplicationException(string.Format("WorkProvider '{0}' not found!", workProviderObid));

                EntityQuery query = new EntityQuery(typeof(AeeCompanyOptions), string.Format("AeeCompanyOptions.WORKPROVIDERCODE = :WORKPROVIDERCODE"), new[] { "WORKPROVIDERCODE" }, new object[] { workProvider.Code });
                EntityList<AeeCompanyOptions> list = (EntityList<AeeCompanyOptions>)query.Execute((IPersistence)persistence);

                if (list.Count == 0)
                    throw new ApplicationException("Cannot resolve the CompanyOBID for workProviderObid: " + workProviderObid);

                // If several options rows match, only the first one's company is used.
                return ((AeeCompanyOptions)list[0]).Associated["Company"].AssociationKey.OBID;
            }
            else
                return DataConversions.ConvertOracleRawToGuid(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// Resolves the company first, then fetches rows for the code that belong either to that
        /// company or to no company. A single row is returned as is. With several rows, one
        /// carrying a company role is preferred over the default. With none, the result is null.
        /// </summary>
        public FeaturesByCompany GetFeature(Guid workProviderObid, string code, bool onlyActive)
        {
            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    var workProviderObidCompany = this.ResolveCompanyId(persistence, workProviderObid);

                    StringBuilder stringBuilder = new StringBuilder();
                    // Company rows and default rows are fetched together and ranked after the
                    // query.
                    stringBuilder.AppendLine("    (AEEBUSROLE_FK = :AEEBUSROLE_FK OR AEEBUSROLE_FK IS NULL)");
                    stringBuilder.AppendLine("AND (fdef.CODE = :code)");

                    if (onlyActive)
                    {
                        stringBuilder.AppendLine("AND (NVL(FeaturesByCompany.ISACTIVE, 0) <> 0) AND (NVL(fdef.ISACTIVE, 0) <> 0)");
                    }
                    EntityQuery query = new EntityQuery(typeof(FeaturesByCompany), stringBuilder.ToString(), new string[] { "AEEBUSROLE_FK", "code" }, new object[] { workProviderObidCompany, code });
                    query.AddAssociation(new QueryAssociation(typeof(FeaturesByCompany), null, "Features", typeof(Entities.Features), "fdef"));
                    // Loads the AeeBusRole association under alias co, so the ranking below can
                    // tell company rows (role set) from default rows (role null).
                    query.AddAssociation(new QueryAssociation(typeof(FeaturesByCompany), null, "AeeBusRole", typeof(AeeBusRole), "co"));
                    EntityList<FeaturesByCompany> defaultFeaturesByCompany = (EntityList<FeaturesByCompany>)query.Execute((IPersistence)persistence);

                    if (defaultFeaturesByCompany.Count == 1)
                        return defaultFeaturesByCompany[0];

                    // Example: a default row and a company row for the same code give two results,
                    // and the company row is returned; an empty list falls through to
                    // FirstOrDefault, which yields null.
                    if (defaultFeaturesByCompany.Any(x => x.AeeBusRole != null))
                        return defaultFeaturesByCompany.First(x => x.AeeBusRole != null);
                    else
                        return defaultFeaturesByCompany.FirstOrDefault(x => x.AeeBusRole == null);

                }

            }
            catch (ApplicationException ex)
            {
                // An unresolvable company ends up here, and the method returns null.
                AxTrace.TraceWarning(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Uses the same selection as GetFeature but takes a company OBID directly, so no work
        /// provider resolution is done.
        /// </summary>
        public FeaturesByCompany GetFeatureByCompany(Guid companyObid, string code, bool onlyActive)
        {
            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.AppendLine("    (AEEBUSROLE_FK = :AEEBUSROLE_FK OR AEEBUSROLE_FK IS NULL)");
                    stringBuilder.AppendLine("AND (fdef.CODE = :code)");

                    if (onlyActive)
                    {
                        stringBuilder.AppendLine("AND (NVL(FeaturesByCompany.ISACTIVE, 0) <> 0) AND (NVL(fdef.ISACTIVE, 0) <> 0)");
                    }
                    EntityQuery query = new EntityQuery(typeof(FeaturesByCompany), stringBuilder.ToString(), new string[] { "AEEBUSROLE_FK", "code" }, new object[] { companyObid, code });
                    query.AddAssociation(new QueryAssociation(typeof(FeaturesByCompany), null, "Features", typeof(Entities.Features), "fdef"));
                    query.AddAssociation(new QueryAssociation(typeof(FeaturesByCompany), null, "AeeBusRole", typeof(AeeBusRole), "co"));
                    EntityList<FeaturesByCompany> defaultFeaturesByCompany = (EntityList<FeaturesByCompany>)query.Execute((IPersistence)persistence);

                    // Same ranking as GetFeature: a single row as is, else the first company row,
                    // else the first default row, else null.
                    if (defaultFeaturesByCompany.Count == 1)
                        return defaultFeaturesByCompany[0];

                    if (defaultFeaturesByCompany.Any(x => x.AeeBusRole != null))
                        return defaultFeaturesByCompany.First(x => x.AeeBusRole != null);
                    else
                        return defaultFeaturesByCompany.FirstOrDefault(x => x.AeeBusRole == null);
                }
            }
            catch (ApplicationException ex)
            {
                AxTrace.TraceWarning(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns Guid.Empty when the feature's CustomData converts to false; otherwise returns
        /// the OBID of the rule group linked to the chosen feature row. Throws
        /// NotImplementedException when no feature row or no linked rule group is found.
        /// </summary>
        public Guid GetRuleGroup(Guid companyObid, string code, bool onlyActive)
        {
            Guid result = Guid.Empty;
            FeaturesByCompany featureByComany = this.GetFeatureByCompany(companyObid, code, onlyActive);

            if (featureByComany == null)
                throw new NotImplementedException("Features not found.");

            // CustomData is treated as a flag; a rule group is looked up only when it converts to
            // true.
            if (Convert.ToBoolean(featureByComany.CustomData))
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    // ParameterCharacter supplies the provider's bind prefix so that the
                    // placeholder matches the p_featureOBID name below.
                    var sqlString = string.Format("FEATUREBYCOMPANY_FK = {0}p_featureOBID", persistence.ParameterCharacter);
                    string[] parameterNames = new string[] { "p_featureOBID" };
                    object[] parameterValues = new object[] { featureByComany.OBID.ToByteArray() };
                    EntityQuery query = new EntityQuery(typeof(RuleGroupFeatures), sqlString, parameterNames, parameterValues);
                    // Joins the AeeRuleGroup association under alias AERG, which supplies
                    // ruleGroup.AeeRuleGroup below.
                    query.AddAssociation(new QueryAssociation(typeof(RuleGroupFeatures), null, "AeeRuleGroup", "AERG"));
                    EntityList entities = query.Execute((IPersistence)persistence);

                    if (entities != null && entities.Count > 0)
                    {
                        // If several links exist, only the first is used.
                        RuleGroupFeatures ruleGroup = (RuleGroupFeatures)entities[0];
                        result = ruleGroup.AeeRuleGroup.OBID;
                    }
                    else
                        throw new NotImplementedException("RuleGroup not found.");
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one entry per requested code that has a row. Default rows come first; each
        /// company row then either replaces the default entry with the same code or is appended.
        /// Example: codes A, B and C with defaults A and B plus a company row B give A (default)
        /// and B (company). An empty code list returns an empty list without opening a connection,
        /// and query exceptions are not caught here.
        /// </summary>
        public List<CustomFeatureByCompay> GetFeaturesByCompany(Guid companyId, List<string> codes, bool onlyActive)
        {
            List<CustomFeatureByCompay> featuresByCompany = new List<CustomFeatureByCompay>();
            if (codes.Count == 0)
                return featuresByCompany;

            string aux = string.Empty;
            List<string> codeParameterNames = new List<string>();
            List<object> codeParameterValues = new List<object>();
            // Builds the IN list from numbered bind names; for codes X and Y, aux becomes
            // :code0,:code1, bound to X and Y.
            foreach (var code in codes)
            {
                if (!string.IsNullOrEmpty(aux))
                {
                    aux += ",";
                }
                string parameterName = "code" + codeParameterNames.Count;
                aux += ":" + parameterName;
                codeParameterNames.Add(parameterName);
                codeParameterValues.Add(code);
            }
            // Both filters share the same IN list; the company filter also needs companyId, so its
            // name and value lists put companyId first to keep names and values aligned.
            var query_for_default = string.Format("AEEBUSROLE_FK IS NULL AND FEATURES_FK IN (SELECT OBID FROM FEATURES WHERE CODE IN ({0}))", aux);
            var query_for_companyId = string.Format("AEEBUSROLE_FK = :companyId AND FEATURES_FK IN (SELECT OBID FROM FEATURES WHERE CODE IN ({0}))", aux);

            List<string> companyParameterNames = new List<string> { "companyId" };
            companyParameterNames.AddRange(codeParameterNames);
            // The company id is bound as a byte array, as OBIDs are elsewhere in this class.
            List<object> companyParameterValues = new List<object> { companyId.ToByteArray() };
            companyParameterValues.AddRange(codeParameterValues);

            EntityList<FeaturesByCompany> featuresByComanyDefault;
            EntityList<FeaturesByCompany> featuresByComanyCustom;

            // Both searches use one connection, which is disposed before the merge in memory
            // below.
            using (AEPersistence persistence = new AEPersistence())
            {
                featuresByComanyDefault = (EntityList<FeaturesByCompany>)persistence.Search(query_for_default, null, typeof(FeaturesByCompany), new string[] { "Features" }, codeParameterNames.ToArray(), codeParameterValues.ToArray(), 0);
                featuresByComanyCustom = (EntityList<FeaturesByCompany>)persistence.Search(query_for_companyId, null, typeof(FeaturesByCompany), new string[] { "Features" }, companyParameterNames.ToArray(), companyParameterValues.ToArray(), 0);
            }

            foreach (var item in featuresByComanyDefault)
            {
                CustomFeatureByCompay custom = new CustomFeatureByCompay();
                custom.Code = item.Features.Code;
                custom.FeatureByCompany = item;
                featuresByCompany.Add(custom);
            }

            foreach (var item in featuresByComanyCustom)
            {
                bool codeExist = false;
                foreach (var default_item in featuresByCompany)
                {
                    // A company row replaces the FeatureByCompany of the matching entry in place,
                    // so the entry keeps its position.
                    if (item.Features.Code == default_item.Code) //exist custom
                    {
                        default_item.FeatureByCompany = item;
                        codeExist = true;
                        break;
                    }
                }

                // A company row with no matching default is appended after all defaults.
                if (!codeExist)
                {
                    CustomFeatureByCompay custom = new CustomFeatureByCompay();
                    custom.Code = item.Features.Code;
                    custom.FeatureByCompany = item;
                    featuresByCompany.Add(custom);
                }
            }

            return featuresByCompany;
        }

        /// <summary>
        /// Does the same lookup as GetRuleGroup, but ignores CustomData and returns the linked
        /// RuleGroupFeatures entity itself. Throws NotImplementedException when either the feature
        /// row or the link is missing.
        /// </summary>
        public RuleGroupFeatures GetRuleGroupEntity(Guid companyObid, string code, bool onlyActive)
        {
            FeaturesByCompany featureByComany = this.GetFeatureByCompany(companyObid, code, onlyActive);

            if (featureByComany == null)
                throw new NotImplementedException("Features not found.");

            using (AEPersistence persistence = new AEPersistence())
            {
                var sqlString = string.Format("FEATUREBYCOMPANY_FK = {0}p_featureOBID", persistence.ParameterCharacter);
                string[] parameterNames = new string[] { "p_featureOBID" };
                object[] parameterValues = new object[] { featureByComany.OBID.ToByteArray() };
                EntityQuery query = new EntityQuery(typeof(RuleGroupFeatures), sqlString, parameterNames, parameterValues);
                query.AddAssociation(new QueryAssociation(typeof(RuleGroupFeatures), null, "AeeRuleGroup", "AERG"));
                EntityList entities = query.Execute((IPersistence)persistence);

                if (entities != null && entities.Count > 0)
                {
                    // If several linked entities exist, only the first is returned.
                    return (RuleGroupFeatures)entities[0];
                }
                else
                    throw new NotImplementedException("RuleGroup not found.");
            }
        }
    }
}
