using System;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports.Services
{
    /// <summary>The summary facts of an assessment that the legacy engine's reports print.</summary>
    public class ResumeInfo
    {
        /// <summary>The name of the user the assessment is assigned to (its summary's AssignedTo); empty when none is.</summary>
        public string GetEngineerUser(Guid assessmentObid)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                AeeBusRole user = DocumentCommands.GetAssessmentSummaryAssociated(assessmentObid, "AssignedTo", persistence) as AeeBusRole;
                return user == null ? string.Empty : (user.Firstname + " " + user.Lastname).Trim();
            }
        }
    }
}
