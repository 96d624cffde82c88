/*
 * Decides whether control details should be printed by scanning the Normal calculations of the
 * damage estimate for an invalid part with error code "F". Substitute puts "true" or "false" in
 * place of its token.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.RulesEngine;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// RuleParameter class to check whether the control details should be printed.
    /// </summary>
    public class PrintControlDetailsParameter : RuleParameter
    {
        #region private members
        protected EntityDocument FAssessmentDocument;
        /// <summary>
        /// Token text that Substitute replaces in sParameter with "true" or "false".
        /// </summary>
        protected string FControlDetails;
        #endregion private members

        public PrintControlDetailsParameter(string sControlDetails, EntityDocument AssessmentDocument)
            : base(sControlDetails, "Check if control details should be printed.") 
        {
            FAssessmentDocument = AssessmentDocument;
            FControlDetails = sControlDetails;
        }

        /// <summary>
        /// Returns "true" when a repair calculation holds an invalid part with error code F.
        /// </summary>
        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            DocumentEntity assessmentServiceElement = FAssessmentDocument.Root;
            // Stays "false" when the root has no DamageEstimate, no calculation is Normal, or no
            // such part exists.
            string printCD = "false";

            if (assessmentServiceElement.Associated["DamageEstimate"].AsObject != null)
            {
                EntityList calculationList = ((assessmentServiceElement.Associated["DamageEstimate"].AsObject as Garvidor.Enterprise.Entities.DamageEstimate)).Associated["Calculation"].AsList;
               
                foreach (Calculation calc in calculationList)
                {
                    if (calc.CalculationType == CalculationTypeEnum.Normal)
                    {
                        EntityList partList = calc.Associated["Part"].AsList;
                        // The scan does not stop at the first match; once set to "true" the value
                        // is never reset, so a later part cannot undo it.
                        foreach (Part prt in partList)
                        {
                            // The error code match is exact and case-sensitive, and valid parts
                            // are ignored whatever their contents.
                            if (prt is InvalidPart)
                                if ((prt as InvalidPart).ErrorCode == "F") printCD = "true";
                        }
                    }
                }
            }

            return sParameter.Replace(FControlDetails, printCD);
        }
    }
}
