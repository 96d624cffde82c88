/*
 * Holds a Source and a Destination string for one impact direction.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ImpactDirectionModel
    {
        public string Source { get; set; }
        public string Destination { get; set; }
    }
}
