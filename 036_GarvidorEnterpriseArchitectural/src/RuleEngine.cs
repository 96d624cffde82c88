/*
 * Loads rule set groups for a rule type in three ways: for a company's work provider, for rule
 * sets with no work provider, or by the group's own OBID. Each lookup queries AeeRuleSet with the
 * same chain of associations, RuleSetGroup as RSG, its AeeRuleGroup as AERG and that group's
 * AeeRule as AER. The RuleSetGroup collections of every matching rule set are then gathered into
 * one result. All queries run through the persistence passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Architectural.Util;
using Garvidor.Enterprise.Database;

namespace Garvidor.Enterprise.Architectural
{
    public class RuleEngine
    {

        /// <summary>
        /// Get the rule set groups - using the rule type and the company's work provider.
        /// </summary>
        public List<RuleSetGroup> GetRuleGroupSetByCompany(RulesTypeEnum rulesTypeEnum, Guid companyObid)
        {
            // Stays Guid.Empty when the company has no work provider; the empty Guid is then
            // passed on as an ordinary key, since rule sets with a null work provider are returned
            // only by GetDefaultRuleSetGroup.
            Guid workproviderObid = System.Guid.Empty;
            WorkProvider workprovider = Utilities.GetWorkProviderByCompany(this.Persistence, companyObid);
            if (workprovider != null)
            {
                workproviderObid = workprovider.OBID;
            }
            
            return this.GetRuleSetGroupByWorkProvider(rulesTypeEnum, workproviderObid);
        }

        public RuleEngine(OraclePersistence persistence)
        {
            // The cast throws InvalidCastException here, at construction, if the given persistence
            // is not an AEPersistence.
            this.Persistence = (AEPersistence)persistence;
        }

        public RuleEngine(AEPersistence persistence)
        {
            this.Persistence = persistence;
        }

        /// <summary>
        /// Shared by every query method; only the constructors assign it.
        /// </summary>
        public AEPersistence Persistence { get; private set; }

        /// <summary>
        /// Get the RuleSetGroup.
        /// </summary>
        public List<RuleSetGroup> GetRuleSetGroupByWorkProvider(RulesTypeEnum rulesTypeEnum, Guid workProviderObid)
        {

            Garvidor.Common.AxTrace.TraceEnter();
            List<RuleSetGroup> ruleSetGroups = new List<RuleSetGroup>();
            // The work provider OBID is bound as upper-case Oracle RAW text, and the rule type as
            // its int value.
            string dataKeyParam = Garvidor.Common.DataConversions.ConvertGuidToOracleRaw(workProviderObid);
            dataKeyParam = dataKeyParam.ToUpper();
            string[] vParams = { "DataKeyParam", "RuleType" };
            object[] vValues = { dataKeyParam, (int)rulesTypeEnum };

            EntityQuery EQ = new EntityQuery(typeof(AeeRuleSet),
                                  "WORKPROVIDER_FK = :DataKeyParam  AND RULETYPE_FK= :RuleType",
                                  vParams, vValues);
            // These associations load each rule set's groups, their rule groups and those groups'
            // rules in one query; each association names the alias of the one before it as its
            // parent.
            EQ.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
            EQ.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
            EQ.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));

            EntityList dataSetList = EQ.Execute(this.Persistence);
            // A null or empty result leaves the list empty, so callers get an empty list, never
            // null.
            if (dataSetList != null && dataSetList.Count > 0)
            {
                // Groups from every matching rule set are appended in result order with no
                // duplicate check, so a group held by two rule sets appears twice.
                foreach (AeeRuleSet ae in dataSetList)
                {
                    foreach (RuleSetGroup ruleSetGroup in ae.RuleSetGroup)
                    {
                        ruleSetGroups.Add(ruleSetGroup);
                    }
                }
            }
            return ruleSetGroups;

        }

        /// <summary>
        /// Get the RuleSetGroup.
        /// </summary>
        public RuleSetGroup GetRuleSetGroupByRuleSetGroupObid(Guid ruleSetGroup)
        {

            Garvidor.Common.AxTrace.TraceEnter();
            List<RuleSetGroup> ruleSetGroups = new List<RuleSetGroup>(); 
            string dataKeyParam = Garvidor.Common.DataConversions.ConvertGuidToOracleRaw(ruleSetGroup);
            dataKeyParam = dataKeyParam.ToUpper();
            string[] vParams = { "DataKeyParam" };
            object[] vValues = { dataKeyParam };

            // The filter is on the joined alias RSG, so rows match on the group's OBID while the
            // owning rule set stays the query root.
            EntityQuery EQ = new EntityQuery(typeof(AeeRuleSet),
                                  "RSG.Obid = :DataKeyParam",
                                  vParams, vValues);
            EQ.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
            EQ.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
            EQ.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));

            EntityList dataSetList = EQ.Execute(this.Persistence);
            if (dataSetList != null && dataSetList.Count > 0)
            {
                foreach (AeeRuleSet ae in dataSetList)
                {
                    foreach (RuleSetGroup ruleGroup in ae.RuleSetGroup)
                    {
                        ruleSetGroups.Add(ruleGroup);
                    }
                }
            }
            // Only the first collected group is returned, or null when nothing matched.
            return ruleSetGroups.Count > 0 ? ruleSetGroups.FirstOrDefault() : null;

        }

        public List<RuleSetGroup> GetDefaultRuleSetGroup(RulesTypeEnum rulesTypeEnum)
        {
            Garvidor.Common.AxTrace.TraceEnter();
            List<RuleSetGroup> defaultRuleSetGroups = new List<RuleSetGroup>();
            string[] vParams = {"RuleType" };
            object[] vValues = {(int)rulesTypeEnum };

            // IS NULL selects the rule sets tied to no work provider, the defaults for the given
            // rule type.
            EntityQuery EQ = new EntityQuery(typeof(AeeRuleSet),
                                  "WORKPROVIDER_FK IS NULL  AND RULETYPE_FK= :RuleType",
                                  vParams, vValues);
            EQ.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
            EQ.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
            EQ.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));

            EntityList dataSetList = EQ.Execute(this.Persistence);
            if (dataSetList != null && dataSetList.Count > 0)
            {
                foreach (AeeRuleSet ae in dataSetList)
                {
                    foreach (RuleSetGroup ruleSetGroup in ae.RuleSetGroup)
                    {
                        defaultRuleSetGroups.Add(ruleSetGroup);
                    }
                }
            }
            return defaultRuleSetGroups;



        }


    }
}
