/*
 * Loads rule set groups from the database for the rules engine. Each lookup builds an EntityQuery
 * on AeeRuleSet with bound parameters and chains three associations: rule set to RuleSetGroup as
 * RSG, RSG to AeeRuleGroup as AERG, and AERG to AeeRule as AER. This brings the rules back
 * together with their groups. The query runs through Persistence, and every RuleSetGroup of every
 * returned rule set goes into one list. The lookups differ only in their filter: by work provider
 * and rule type, by rule set group id, or by rule type with no work provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;
using Garvidor.Common;

namespace WorkFlowSaver
{
    public class RuleEngine
    {
        #region Properties

        /// <summary>
        /// Set only by the constructors; every lookup executes its query against it.
        /// </summary>
        public AEPersistence Persistence { get; private set; }

        #endregion
        #region Constructors

        /// <summary>
        /// The explicit cast throws InvalidCastException when the given OraclePersistence is not
        /// also an AEPersistence, so construction fails before any query is attempted.
        /// </summary>
        public RuleEngine(OraclePersistence persistence)
        {
            Persistence = (AEPersistence)persistence;
        }

        public RuleEngine(AEPersistence persistence)
        {
            Persistence = persistence;
        }

        #endregion

        #region Methods



        /// <summary>
        /// Delegates to GetRuleSetGroupByWorkProvider, passing on the rule type and
        /// workProviderObid, and returns its list unchanged.
        /// </summary>
        public List<RuleSetGroup> GetRuleGroupSetByCompany(RulesTypeEnum rulesTypeEnum, Guid companyObid, Guid workProviderObid)
        {
            return GetRuleSetGroupByWorkProvider(rulesTypeEnum, workProviderObid);
        }

        /// <summary>
        /// Returns the groups of every rule set whose work provider and rule type both match; the
        /// list is empty, never null, when nothing matches.
        /// </summary>
        public List<RuleSetGroup> GetRuleSetGroupByWorkProvider(RulesTypeEnum rulesTypeEnum, Guid workProviderObid)
        {
            AxTrace.TraceEnter();
            List<RuleSetGroup> entityListReturnValue = new List<RuleSetGroup>();

            // Guids are bound as their Oracle raw string form, upper-cased, to compare with the
            // foreign key column, while the enum is bound as its int value.
            string strCompanyObidEncoded = DataConversions.ConvertGuidToOracleRaw(workProviderObid);

            strCompanyObidEncoded = strCompanyObidEncoded.ToUpper();

            string[] namedParameters = { "DataKeyParam", "RuleType" };
            object[] namedParameterValues = { strCompanyObidEncoded, (int)rulesTypeEnum };

            EntityQuery getRuleSetGroup = new EntityQuery(
                typeof(AeeRuleSet),
                string.Format("WORKPROVIDER_FK = :DataKeyParam  AND RULETYPE_FK= :RuleType"),
                namedParameters,
                namedParameterValues);

            // Each association names its parent alias, so the order matters: RSG must be added
            // before AERG refers to it, and AERG before AER.
            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(AeeRuleSet),
                null,
                "RuleSetGroup",
                "RSG"));

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(RuleSetGroup),
                "RSG",
                "AeeRuleGroup",
                "AERG"));

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(AeeRuleGroup),
                "AERG",
                "AeeRule",
                "AER"));

            EntityList ruleSetGroup = getRuleSetGroup.Execute(Persistence);

            // A null or empty result falls through to the return of the empty list.
            if ((ruleSetGroup != null) && (ruleSetGroup.Count > 0))
            {
                foreach (AeeRuleSet aeeRuleSet in ruleSetGroup)
                {
                    // Groups from all matching rule sets are appended in query order with no
                    // de-duplication.
                    foreach (RuleSetGroup ruleSetGroupItem in aeeRuleSet.RuleSetGroup)
                        entityListReturnValue.Add(ruleSetGroupItem);
                }
            }
            return entityListReturnValue;
        }

        /// <summary>
        /// Looks up one rule set group by its own id, returning the first group collected or null
        /// when the query finds none.
        /// </summary>
        public RuleSetGroup GetRuleSetGroupByRuleSetGroupObid(Guid ruleSetGroup)
        {
            AxTrace.TraceEnter();

            List<RuleSetGroup> entityListReturnValue = new List<RuleSetGroup>();

            string strCompanyObidEncoded = DataConversions.ConvertGuidToOracleRaw(ruleSetGroup);

            strCompanyObidEncoded = strCompanyObidEncoded.ToUpper();

            string[] namedParameters = { "DataKeyParam" };
            object[] namedParameterValues = { strCompanyObidEncoded };

            EntityQuery getRuleSetGroup = new EntityQuery(
                typeof(AeeRuleSet),
                string.Format("RSG.Obid = :DataKeyParam"),
                namedParameters,
                namedParameterValues);

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(AeeRuleSet),
                null,
                "RuleSetGroup",
                "RSG"));

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(RuleSetGroup),
                "RSG",
                "AeeRuleGroup",
                "AERG"));

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(AeeRuleGroup),
                "AERG",
                "AeeRule",
                "AER"));

            EntityList ruleSetGroupResult = getRuleSetGroup.Execute(Persistence);

            if (ruleSetGroupResult != null && ruleSetGroupResult.Count > 0)
            {
                foreach (AeeRuleSet aeeRuleSet in ruleSetGroupResult)
                {
                    foreach (RuleSetGroup ruleSetGroupItem in aeeRuleSet.RuleSetGroup)
                    {
                        entityListReturnValue.Add(ruleSetGroupItem);
                    }
                }
            }

            // If two rule sets match, the first group of the first returned rule set is the one
            // given back.
            return entityListReturnValue.Count > 0 ? entityListReturnValue.FirstOrDefault() : null;
        }

        /// <summary>
        /// Returns the groups of rule sets that have no work provider, filtered by rule type, using
        /// the same flattening as GetRuleSetGroupByWorkProvider; empty list when none.
        /// </summary>
        public List<RuleSetGroup> GetDefaultRuleSetGroup(RulesTypeEnum rulesTypeEnum)
        {
            AxTrace.TraceEnter();

            List<RuleSetGroup> entityListReturnValue = new List<RuleSetGroup>();

            string[] namedParameters = { "RuleType" };
            object[] namedParameterValues = { (int)rulesTypeEnum };

            EntityQuery getRuleSetGroup = new EntityQuery(
                typeof(AeeRuleSet),
                string.Format("WORKPROVIDER_FK IS NULL  AND RULETYPE_FK= :RuleType"),
                namedParameters,
                namedParameterValues);

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(AeeRuleSet),
                null,
                "RuleSetGroup",
                "RSG"));

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(RuleSetGroup),
                "RSG",
                "AeeRuleGroup",
                "AERG"));

            getRuleSetGroup.AddAssociation(
                new QueryAssociation(
                typeof(AeeRuleGroup),
                "AERG",
                "AeeRule",
                "AER"));

            EntityList ruleSetGroup = getRuleSetGroup.Execute(Persistence);

            if ((ruleSetGroup != null) && (ruleSetGroup.Count > 0))
            {
                foreach (AeeRuleSet aeeRuleSet in ruleSetGroup)
                {
                    foreach (RuleSetGroup ruleSetGroupItem in aeeRuleSet.RuleSetGroup)
                        entityListReturnValue.Add(ruleSetGroupItem);
                }
            }

            return entityListReturnValue;
        }
        #endregion
    }
}
