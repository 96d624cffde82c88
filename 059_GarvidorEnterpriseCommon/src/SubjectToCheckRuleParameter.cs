/*
 * Decides whether the subject-to-check section should be displayed. Substitute puts "true" in
 * place of its token when any repair on the damage estimate has work text "possible damage", and
 * "false" otherwise.
 */
using System;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// RuleParameter class to check the Subject to Check msgs display.
    /// </summary>
    public class SubjectToCheckRuleParameter : RuleParameter
    {
        #region private members
        protected EntityDocument FAssessmentDocument;
        protected string FSubjectToCheck;
        #endregion private members

        public SubjectToCheckRuleParameter(string sSubjectToCheck, EntityDocument AssessmentDocument)
            : base(sSubjectToCheck, "See if the subject to check section should be displayed.") {
                FAssessmentDocument = AssessmentDocument;
                FSubjectToCheck = sSubjectToCheck;
        }

        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            // Stays "false" when there is no DamageEstimate, no repairs, or no matching work text.
            string stcStatus = "false";
            DocumentEntity assessmentServiceElement = FAssessmentDocument.Root;

            if (assessmentServiceElement.Associated["DamageEstimate"].AsObject != null)
            {
                EntityList repairList = ((assessmentServiceElement.Associated["DamageEstimate"].AsObject as Garvidor.Enterprise.Entities.DamageEstimate)).Associated["Repair"].AsList;

                foreach (Repair repair in repairList)
                {
                    // Repairs whose WorkText attribute has no value are skipped before ToLower is
                    // called.
                    if (repair.Attributes["WorkText"].Value != null)
                    {
                        string work = repair.WorkText.ToLower();
                        // The comparison ignores case through ToLower but is otherwise exact, so
                        // "Possible Damage" matches while extra spaces or words do not.
                        if (work == "possible damage")
                        {
                            stcStatus = "true";
                        }
                    }
                }
            }

            return sParameter.Replace(FSubjectToCheck, stcStatus);
        }


    }
}
