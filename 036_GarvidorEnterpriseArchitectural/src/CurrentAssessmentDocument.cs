/*
 * Declares a serializable document rooted at an Assessment. Its constructor registers with the
 * EntityDocument base the associations to load along with that assessment.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Architectural
{
    [Serializable]
    [DocumentRoot(typeof (Assessment))]
    public class CurrentAssessmentDocument : EntityDocument   
    {
        public CurrentAssessmentDocument()
        {
            this.AddLoadableAssociation(typeof(Assessment),"Authorisation");
            this.AddLoadableAssociation(typeof(Assessment),"DamageEstimate");
			this.AddLoadableAssociation(typeof(Assessment),"AssessmentTag");
            // Nested links are keyed by their owning type: Calculation hangs off DamageEstimate,
            // and Salvage off Vehicle, rather than off Assessment.
            this.AddLoadableAssociation(typeof(DamageEstimate),"Calculation");   
            this.AddLoadableAssociation(typeof(Assessment),"Vehicle");
            this.AddLoadableAssociation(typeof(Vehicle),"Salvage");
            this.AddLoadableAssociation(typeof(Assessment),"WorkProvider");
            this.AddLoadableAssociation(typeof(Assessment),"NetworkDestination");
            this.AddLoadableAssociation(typeof(Assessment),"Claim");
            
        }
    }
}
