/*
 * Decides whether changes to an assessment document matter by running rules over a before and an
 * after version of the document. EvaluateCriticalDetailsChanged compares one calculation total and
 * the authorisation status between the two documents. Its result can be passed to
 * EvaluateDocumentCompareRules as the $CriticalChanges parameter. That method and
 * EvaluateVersionCompareRules turn stored AeeRuleGroup rows into a RuleGroup, rewrite the rule
 * expressions, bind the documents and the assessment summary as parameters and evaluate the
 * comparison. EvaluateImageExportRules only checks whether any image rule groups exist for the
 * session. Failures are rethrown wrapped, so callers see a single exception type per method.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Persistence.EntityQueries;

namespace WorkFlowSaver
{
    public class RulesEvaluator
    {
        /// <summary>
        /// CurrentDocument may be null and then counts as having no calculation and no
        /// authorisation; PendingDocument is dereferenced unconditionally.
        /// </summary>
        public bool EvaluateCriticalDetailsChanged(EntityDocument CurrentDocument, EntityDocument PendingDocument)
        {
            bool value = false;
            try
            {
                Calculation calcCurrent = null;
                // Only the Calculation whose CalculationType is Garvidor is compared; other
                // calculations in either document are ignored.
                if (CurrentDocument != null)
                    calcCurrent = CurrentDocument.GetEntityList(typeof(Calculation)).FindEntity("CalculationType", CalculationTypeEnum.Garvidor) as Calculation;
                Calculation calcPending = PendingDocument.GetEntityList(typeof(Calculation)).FindEntity("CalculationType", CalculationTypeEnum.Garvidor) as Calculation;

                // Outcome by case: neither calculation gives false, current only gives false,
                // pending only gives true when its chosen amount is set and nonzero, and both
                // present compares the amounts.
                if (calcCurrent == null && calcPending == null)
                    value = false;
                else if (calcCurrent != null && calcPending == null)
                    value = false;
                else if (calcCurrent == null && calcPending != null)
                {
                    // The InsurersLiabilityAsCriticalDetail setting, false when absent, switches
                    // the compared amount from GrandTotalExcludingVAT to PCInsurersLiability. The
                    // same choice is made in the branch below.
                    if (!ConfigManager.GetBoolean("InsurersLiabilityAsCriticalDetail", false))
                        value = (calcPending.Attributes["GrandTotalExcludingVAT"].Value != null) && (calcPending.GrandTotalExcludingVAT != 0);
                    else
                        value = (calcPending.Attributes["PCInsurersLiability"].Value != null) && (calcPending.PCInsurersLiability != 0);
                }
                else
                {
                    Currency pendingValue;
                    Currency currentValue;
                    if (!ConfigManager.GetBoolean("InsurersLiabilityAsCriticalDetail", false))
                    {
                        // A null attribute counts as zero, so an unset amount on one side and zero
                        // on the other are equal.
                        pendingValue = calcPending.Attributes["GrandTotalExcludingVAT"].Value == null ? new Currency(0) : (Currency)calcPending.Attributes["GrandTotalExcludingVAT"].Value;
                        currentValue = calcCurrent.Attributes["GrandTotalExcludingVAT"].Value == null ? new Currency(0) : (Currency)calcCurrent.Attributes["GrandTotalExcludingVAT"].Value;
                    }
                    else
                    {
                        pendingValue = calcPending.Attributes["PCInsurersLiability"].Value == null ? new Currency(0) : (Currency)calcPending.Attributes["PCInsurersLiability"].Value;
                        currentValue = calcCurrent.Attributes["PCInsurersLiability"].Value == null ? new Currency(0) : (Currency)calcCurrent.Attributes["PCInsurersLiability"].Value;
                    }
                    // Amounts are compared by their "C" formatted strings rather than numerically,
                    // so values whose formatted text matches count as unchanged.
                    string cur = Convert.ToString(pendingValue.ToString("C"));
                    string cur2 = Convert.ToString(currentValue.ToString("C"));
                    // A pending amount of zero never counts as a change; for example, current 500
                    // and pending 0 give false here.
                    value = (cur != cur2) && (pendingValue != 0);
                }

                Authorisation curAuthorisation = null;
                if (CurrentDocument != null)
                    curAuthorisation = CurrentDocument.Root.Associated["Authorisation"].AsObject as Authorisation;
                Authorisation penAuthorisation = PendingDocument.Root.Associated["Authorisation"].AsObject as Authorisation;

                AuthorisationStatusEnum curAuthorisationStatus = default(AuthorisationStatusEnum);
                AuthorisationStatusEnum penAuthorisationStatus = default(AuthorisationStatusEnum);
                // Statuses are read only when both documents have an authorisation. Otherwise both
                // stay at the enum default, so adding or removing an authorisation alone does not
                // mark a change.
                if (curAuthorisation != null && penAuthorisation != null)
                {
                    if (curAuthorisation.Attributes["AuthorisationStatus"].Value != null)
                        curAuthorisationStatus = curAuthorisation.AuthorisationStatus;
                    if (penAuthorisation.Attributes["AuthorisationStatus"].Value != null)
                        penAuthorisationStatus = penAuthorisation.AuthorisationStatus;
                }
                // A status change sets the result even when the amounts did not change, and the
                // amount result is kept when the statuses match.
                value = value || (curAuthorisationStatus != penAuthorisationStatus);
            }
            catch (Exception e)
            {
                // Any failure, including a null PendingDocument or a missing attribute, surfaces
                // as a RulesEngineException wrapping the original.
                throw new RulesEngineException(e);
            }
            return value;
        }

        #region Methods
        /// <summary>
        /// Returns true when any rule set of the company evaluates true for the before/after pair,
        /// and false when the company has no rule sets.
        /// </summary>
        public bool EvaluateDocumentCompareRules(int nRule, Guid CompanyId, Guid SessionID, EntityDocument inDocBefore, EntityDocument inDocAfter, bool CriticalDetailsChanged, OraclePersistence Persistence)
        {
            AxTrace.TraceEnter();

            bool returnValue = false;
            try
            {
                // Rule sets are matched on DataKey, the company guid in upper-case Oracle raw
                // form, with the rule type fixed at 1 rather than taken from RulesTypeEnum.
                string queryString = "DataKey = :DATAKEY and RuleType_FK = :RuleType";
                EntityQuery inRuleSetQuery = new EntityQuery(
                    typeof(AeeRuleSet),
                    queryString,
                    new string[] { "DATAKEY", "RuleType" },
                    new object[] { DataConversions.ConvertGuidToOracleRaw(CompanyId).ToUpper(), 1 });
                inRuleSetQuery.AddAssociation(new QueryAssociation(
                    typeof(AeeRuleSet),
                    null,
                    "RuleSetGroup",
                    "RSG"));
                inRuleSetQuery.AddAssociation(new QueryAssociation(
                    typeof(RuleSetGroup),
                    "RSG",
                    "AeeRuleGroup",
                    "AERG"));
                inRuleSetQuery.AddAssociation(new QueryAssociation(
                    typeof(AeeRuleGroup),
                    "AERG",
                    "AeeRule",
                    "AER"));

                EntityList inRuleSetEntityList = inRuleSetQuery.Execute(Persistence);
                if (inRuleSetEntityList != null && inRuleSetEntityList.Count > 0)
                {
                    AssessmentSummary assSummary = null;
                    // The assessment summary is found by the after document's root OBID, bound as
                    // a byte array; only the first match is used, and it stays null when there is
                    // none.
                    EntityList assSumList = Persistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary),
                        null, new string[] { "OBID" }, new object[] { inDocAfter.Root.OID.OBID.ToByteArray() }, 0);
                    if( assSumList != null && assSumList.Count > 0)
                        assSummary = assSumList[0] as AssessmentSummary;
                    foreach (AeeRuleSet inCompRuleSet in inRuleSetEntityList)
                    {
                        if (inCompRuleSet != null && inCompRuleSet.RuleSetGroup != null)
                        {
                            // Only the first RuleSetGroup of each rule set is built and evaluated;
                            // further groups of the same set are not read.
                            if (inCompRuleSet.RuleSetGroup.Count > 0)
                            {
                            RuleGroup ruleGroup = new RuleGroup();
                            ruleGroup.Description = inCompRuleSet.RuleSetGroup[0].AeeRuleGroup.Description;
                            ruleGroup.PreProcessor = inCompRuleSet.RuleSetGroup[0].AeeRuleGroup.PreProcessor;
                            foreach (AeeRule rule in inCompRuleSet.RuleSetGroup[0].AeeRuleGroup.AeeRule)
                            {
                                Rule ruleObject = new Rule(rule.Sequence, rule.Expression, rule.VariableType, rule.Description);
                                ruleGroup.AddRule(ruleObject);

                            }
                            //swap out pre-processors
                            ruleGroup.PreProcess();

                                foreach (Rule r in ruleGroup.Rules)
                                {
                                    // References to the before document's summary are redirected
                                    // to the separately bound $Summary entity.
                                    if (r.Expression.IndexOf("$DocumentA.Summary") >= 0)
                                         r.Expression = r.Expression.Replace("$DocumentA.Summary", "$Summary");
                                    // Replace changes every occurrence; for example
                                    // "$DocumentB.Assessment.X" becomes "$DocumentB.Root.X",
                                    // pointing the path at the document root.
                                    if( r.Expression.IndexOf(".Assessment.") >= 0)
                                        r.Expression = r.Expression.Replace(".Assessment.", ".Root.");
                            }
                                ruleGroup.AddParameter(new DocumentRuleParameter("$DocumentA", inDocBefore, SessionID));
                                ruleGroup.AddParameter(new DocumentRuleParameter("$DocumentB", inDocAfter, SessionID));
                                ruleGroup.AddParameter(new ObjectRuleParameter("$CriticalChanges", "Critical Changes Flag", CriticalDetailsChanged));
                                // The summary may be null here when the search found no
                                // AssessmentSummary.
                                ruleGroup.AddParameter(new EntityParameter("$Summary", assSummary, SessionID));
                                bool result = ruleGroup.EvaluateComparison();
                            AxTrace.TraceMessage(string.Format("Rule '{0}' resolved to {1}", ruleGroup.Description, result.ToString()));
                            // Results are OR-ed across rule sets, and later sets are still
                            // evaluated after one has returned true.
                            returnValue = returnValue || result;
                        }
                            else
                            {
                                // A rule set with no groups is logged and skipped and does not
                                // affect the result.
                                AxTrace.TraceMessage("Warning: no rule groups for rule set: " + inCompRuleSet.OID.OBID.ToString());
                            }
                    }
                }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including query errors, is rethrown as a RulesEngineException
                // tagged with the method name.
                throw new RulesEngineException("EvaluateDocumentCompareRules", ex);
            }
            AxTrace.TraceExit(returnValue.ToString());
            return returnValue;
        }

        /// <summary>
        /// Returns true as soon as GetCompanyRuleGroups reports any image rule group ids for the
        /// session; no rule is evaluated here.
        /// </summary>
        public bool EvaluateImageExportRules(Guid sessionID, OraclePersistence persistence)
        {
            bool returnValue = false;

            try
            {
                string strRuleOBIDS = null;

                Garvidor.Enterprise.Architectural.DocumentCommands.GetCompanyRuleGroups(sessionID, (int)RulesTypeEnum.Image, out strRuleOBIDS, persistence);

                // A null or empty id string means no image rules, so the method returns false.
                if (strRuleOBIDS != null && strRuleOBIDS.Length > 0)
                {
                    returnValue = true;
                }
                
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure is wrapped in an ApplicationException.
                throw new ApplicationException("EvaluateImageExportRules - GettingCompanyRuleGroups", ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Evaluates one given RuleSetGroup instead of querying rule sets by company. compRuleGroup
        /// and its AeeRuleGroup must be non-null, or the failure is wrapped like any other.
        /// </summary>
        public bool EvaluateVersionCompareRules(Guid SessionID, EntityDocument inDocBefore, EntityDocument inDocAfter, RuleSetGroup compRuleGroup, OraclePersistence Persistence)
        {
            AxTrace.TraceEnter();

            bool returnValue = false; 
            try
            {
                RuleGroup ruleGroup = new RuleGroup();
                ruleGroup.Description = compRuleGroup.AeeRuleGroup.Description;
                // The pre-processor is copied only when set, so a null value leaves the
                // RuleGroup's own default in place.
                if (compRuleGroup.AeeRuleGroup.PreProcessor != null)
                    ruleGroup.PreProcessor = compRuleGroup.AeeRuleGroup.PreProcessor;
                                foreach (AeeRule rule in compRuleGroup.AeeRuleGroup.AeeRule)
                                {
                                    Rule ruleObject = new Rule(rule.Sequence, rule.Expression, rule.VariableType, rule.Description);
                    ruleGroup.AddRule(ruleObject);                                    
                    }
                                //swap out pre-processors
                ruleGroup.PreProcess();

                // Same expression rewrites as in EvaluateDocumentCompareRules, applied after
                // PreProcess.
                foreach (Rule r in ruleGroup.Rules)
                {
                    if (r.Expression.IndexOf("$DocumentA.Summary") >= 0)
                        r.Expression = r.Expression.Replace("$DocumentA.Summary", "$Summary");
                    if (r.Expression.IndexOf(".Assessment.") >= 0)
                        r.Expression = r.Expression.Replace(".Assessment.", ".Root.");
                }
                // Only $DocumentA, $DocumentB and $Summary are bound; unlike
                // EvaluateDocumentCompareRules, no $CriticalChanges parameter is added.
                ruleGroup.AddParameter(new DocumentRuleParameter("$DocumentA", inDocBefore, SessionID));
                ruleGroup.AddParameter(new DocumentRuleParameter("$DocumentB", inDocAfter, SessionID));
                EntityList assSumList = Persistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary),
                    null, new string[] { "OBID" }, new object[] { inDocAfter.Root.OID.OBID.ToByteArray() }, 0);
                // The first AssessmentSummary for the after document's root is bound, or null when
                // the search returns nothing.
                ruleGroup.AddParameter(new EntityParameter("$Summary", assSumList != null && assSumList.Count > 0 ? assSumList[0] as AssessmentSummary : null, SessionID));
                bool result = ruleGroup.EvaluateComparison();
                AxTrace.TraceMessage(string.Format("Rule '{0}' resolved to {1}", ruleGroup.Description, result.ToString()));
                // With a single group, the result is simply that group's evaluation.
                returnValue = returnValue || result;
            }
            catch (Exception ex)
            {
                throw new RulesEngineException("EvaluateDocumentCompareRules", ex);
            }
            AxTrace.TraceExit(returnValue.ToString());
            return returnValue;
        }
        #endregion
    }
}
