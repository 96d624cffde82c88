/*
 * Declares the entity document shaped around an Assessment root, listing the associations it marks
 * as loadable. Most hang off Assessment; Calculation and Salvage are one level further out,
 * reached through DamageEstimate and Vehicle.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace WorkFlowSaver
{
    [Serializable]
    [DocumentRoot(typeof(Assessment))]
    public class CurrentAssessmentDocument : EntityDocument
    {
        public CurrentAssessmentDocument()
        {
            AddLoadableAssociation(typeof (Assessment), "Authorisation");
            AddLoadableAssociation(typeof (Assessment), "DamageEstimate");
            AddLoadableAssociation(typeof (Assessment), "AssessmentTag");
            // Parent type DamageEstimate, not Assessment: it only applies if the DamageEstimate
            // association above is also registered.
            AddLoadableAssociation(typeof(DamageEstimate), "Calculation");
            AddLoadableAssociation(typeof(Assessment), "Vehicle");
            AddLoadableAssociation(typeof(Vehicle), "Salvage");
            AddLoadableAssociation(typeof (Assessment), "WorkProvider");
            AddLoadableAssociation(typeof(Assessment), "NetworkDestination");
            AddLoadableAssociation(typeof(Assessment), "Claim");

        }
    }
}
