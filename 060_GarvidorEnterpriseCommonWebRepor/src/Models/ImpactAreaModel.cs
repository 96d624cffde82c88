/*
 * Holds a single Area string for one impact area row.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ImpactAreaModel
    {
        public string Area { get; set; }
    }
}
