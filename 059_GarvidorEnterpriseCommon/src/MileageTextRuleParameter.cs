/*
 * Produces the mileage text for a print rule from the vehicle of the assessment: "TBA" when the
 * odometer is flagged TBA, "Unknown" without a reading, and otherwise the reading with a kms or
 * mls suffix. Substitute returns only this text and does not use sParameter. It returns null when
 * the root is not an Assessment or has no vehicle.
 */
using System;
using System.Text;using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    public class MileageTextRuleParameter : RuleParameter
    {
        /// <summary>
        /// Constructs the mileage text for the specified document.
        /// </summary>
        public MileageTextRuleParameter(string sTokenName, EntityDocument assessmentDocument) 
            : base(sTokenName, "Displays the mileage with the kms/mls indicator or TBA") 
        {
            if (assessmentDocument == null) throw new ArgumentNullException("assessmentDocument");

            m_assessmentDocument = assessmentDocument;
        }

        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            // We cast to confirm the type.
            Assessment assessment = m_assessmentDocument.Root as Assessment;
            if (assessment != null)
            {
                Vehicle vehicle = assessment.Vehicle;
                if (vehicle != null)
                {
                    {
                        if (!vehicle.IsNull.OdometerTBA && vehicle.OdometerTBA) return "TBA";

                        string mileageType = "mls";
                        // Miles is the default, and kms is used only when isMiles is set and
                        // false; e.g. Odometer 45000 with isMiles false yields "45000 kms".
                        if (vehicle.IsNull.isMiles || vehicle.isMiles) mileageType = "mls";
                        else mileageType = "kms";

                        if (vehicle.IsNull.Odometer) return "Unknown";

                        return String.Format("{0} {1}", vehicle.Odometer.ToString(), mileageType);
                    }
                }
            }

            return null;
        }

        #region Private members

        private EntityDocument m_assessmentDocument;
        #endregion
    }
}
