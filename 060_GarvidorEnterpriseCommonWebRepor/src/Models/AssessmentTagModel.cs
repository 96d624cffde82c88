/*
 * Holds five user name and description strings tied to an assessment, with no logic.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class AssessmentTagModel
    {
        public string ApprovingUserName { get; set; }
        public string AssessorUserName { get; set; }
        public string AuthorisingUserName { get; set; }
        public string AuthorisingDescription { get; set; }
        public string EstimatingUserName { get; set; }
    }
}
