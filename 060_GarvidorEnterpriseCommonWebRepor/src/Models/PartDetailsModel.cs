namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class PartDetailsModel
    {
        public int NumUnpricedParts { get; set; }
    }
}
