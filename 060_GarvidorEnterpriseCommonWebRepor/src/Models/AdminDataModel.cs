/*
 * Carries four label strings, each set independently with no checks.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class AdminDataModel
    {
        public string LabelAdminA { get; set; }
        public string LabelAdminB { get; set; }
        public string LabelAdminC { get; set; }
        public string LabelAdminD { get; set; }
    }
}
