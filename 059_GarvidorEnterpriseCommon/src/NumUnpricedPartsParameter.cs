/*
 * Counts the zero-priced valid parts in the Normal calculations of an assessment and puts the
 * count in place of the control-details token. The constructor rejects null arguments and any
 * document that is not an AssessmentDocument, so Substitute works on a typed document. That the
 * root is an Assessment is checked only by Debug.Assert in debug builds.
 */
using System;
using System.Diagnostics;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    public sealed class NumUnpricedPartsParameter : RuleParameter
    {
        /// <summary>
        ///  Count the unpriced parts in the text provided.
        /// </summary>
        /// <param name="controlDetails">Original input text to modify.</param>
        /// <param name="assessmentDocument">Assessment document.</param>
        public NumUnpricedPartsParameter(string controlDetails, EntityDocument assessmentDocument)
            : base(controlDetails, "Count the number of unpriced parts.")
        {
            EnsureNotNull(controlDetails, "controlDetails");
            EnsureNotNull(assessmentDocument, "assessmentDocument");

            // A failed cast is reported only after both null checks, so null arguments raise
            // ArgumentNullException rather than ArgumentException.
            m_assessmentDocument = assessmentDocument as AssessmentDocument;
            m_controlDetails = controlDetails;

            if (m_assessmentDocument == null)
            {
                throw new ArgumentException("assessmentDocument not an AssessmentDocument");
            }

            Debug.Assert(assessmentDocument.Root != null);
            Debug.Assert(assessmentDocument.Root is Assessment);
        }

        /// <summary>
        /// Returns the number of unpriced parts in the control details.
        /// </summary>
        public override string Substitute(string parameter,
                                          string variableType,
                                          ref string outError)
        {
            Assessment assessment = m_assessmentDocument.Root as Assessment;
            int numUnpricedParts = 0;
            Debug.Assert(assessment != null);
            
            if (assessment.DamageEstimate != null &&
                assessment.DamageEstimate.Calculation != null)
            {
                foreach (Calculation calc in assessment.DamageEstimate.Calculation)
                {
                    // Other calculation types are skipped, as are parts that are not ValidPart,
                    // such as invalid parts.
                    if (calc.CalculationType == CalculationTypeEnum.Normal &&
                        calc.Part != null)
                    {
                        foreach (Part part in calc.Part)
                        {
                            ValidPart validPart = part as ValidPart;
                            // A part counts as unpriced only when Amount equals exactly 0; e.g.
                            // amounts 0, 0 and 12.5 give "2".
                            if (validPart != null &&
                                validPart.Amount.Equals(0d))
                            {
                                ++numUnpricedParts;
                            }
                        }
                    }
                }
            }

            return parameter.Replace(m_controlDetails, numUnpricedParts.ToString());
        }

        /// <summary>
        /// Throws ArgumentNullException carrying the parameter name when the value is null.
        /// </summary>
        static private void EnsureNotNull(object paramValue, string paramName)
        {
            if (paramValue == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

        #region Private members

        private AssessmentDocument m_assessmentDocument;
        private string m_controlDetails;
        #endregion
    }
}
