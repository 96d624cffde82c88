/*
 * Exposes fields of one Assessment as plain strings. Each read looks them up afresh through
 * private helpers that walk from the assessment to its claim, vehicle, damage estimate, model and
 * normal calculation. Every public property is a string, so an instance fits
 * StringTemplateReplacer. That class casts property values to string and resolves a placeholder
 * such as {ClaimNumber} by property name.
 */
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.FenvivexMessaging
{
    public class AssessmentInfoCollector
    {
        private readonly Assessment m_assessment;

        public AssessmentInfoCollector(Assessment assessment)
        {
            m_assessment = assessment;
        }

        private Claim m_claim
        {
            get { return m_assessment.Claim; }
        }

        private Vehicle m_vehicle
        {
            get { return m_assessment.Vehicle; }
        }

        private DamageEstimate m_damageEstimate
        {
            get { return m_assessment.DamageEstimate; }
        }

        private Model m_model
        {
            get { return m_damageEstimate.Model; }
        }

        private Calculation m_calculation
        {
            get
            {
                // Picks the Calculation whose CalculationType is Normal; DateOfCalculation reads
                // its date.
                return m_damageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);
            }
        }


        public string ClientName
        {
            get
            {
                // Looks up the contact whose ContactType matches the enum name. No such contact
                // gives null, which StringTemplateReplacer turns into an empty string.
                POC poc = m_assessment.POC["ContactType", ContactTypeEnum.Insured.ToString()];
                
                if (poc == null)
                    return null;
                
                return poc.ContactDetail.Name;
            }
        }

        public string VehicleOwner
        {
            get
            {
                POC poc = m_assessment.POC["ContactType", ContactTypeEnum.Owner.ToString()];

                if (poc == null)
                    return null;

                return poc.ContactDetail.Name; 
            }
        }

        public string VehicleRegistration
        {
            get { return m_vehicle.Registration; }

        }

        public string VehicleManufacturer
        {
            get { return m_model.ManufacturerName; }
        }

        public string VehicleModel
        {
            get { return m_model.ModelName; }
        }

        public string VehicleSubmodel
        {
            get { return m_model.SubModelName; }
        }

        public string AssessmentNumber
        {
            get { return m_assessment.AssessmentNumber; }
        }

        public string DateOfCalculation
        {
            // ToShortDateString follows the current culture, so the text differs between locales.
            get { return m_calculation.CalculationDate.ToShortDateString(); }
        }

        public string ClaimNumber
        {
            get { return m_claim.ClaimReferenceNumber; }
        }
    }
}
