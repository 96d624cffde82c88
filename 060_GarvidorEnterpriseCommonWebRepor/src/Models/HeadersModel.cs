/*
 * Two small models. RepairTypeTotalsModel pairs a part type with its description and total cost.
 * HeadersModel holds four header text lines and optional image bytes.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class RepairTypeTotalsModel
    {
        public Enterprise.Entities.PartTypeEnum PartType { get; set; }

        public string PartTypeDesc { get; set; }

        public double TotalCost { get; set; }
    }

    public class HeadersModel
    {
        public string Line01 { get; set; }

        public string Line02 { get; set; }

        public string Line03 { get; set; }

        public string Line04 { get; set; }

        /// <summary>
        /// The bytes are returned exactly as stored; unlike ImagesModel.ImageContent, nothing is
        /// resized on read.
        /// </summary>
        public byte[] HeaderImage { get; set; }
    }
}
