/*
 * Holds the discount values for a case as optional strings. Each value arrives as text with no
 * numeric check here, so consumers must parse it themselves.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Summary description for SoltarexDiscounts
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexDiscounts")]
    public class SoltarexDiscounts
    {
        [DataMember(Name = "AdditionalDiscount", IsRequired = false, Order = 0)]
        public string AdditionalDiscount { get; set; }

        /// <summary>
        /// The wire names sparePartsDiscount and sheetMetalLabourdsc start lowercase while their
        /// properties start uppercase. XML element matching is case sensitive, so senders must use
        /// the lowercase spelling for these two.
        /// </summary>
        [DataMember(Name = "sparePartsDiscount", IsRequired = false, Order = 1)]
        public string SparePartsDiscount { get; set; }

        [DataMember(Name = "sheetMetalLabourdsc", IsRequired = false, Order = 2)]
        public string SheetMetalLabourdsc { get; set; }

        [DataMember(Name = "PaintMaterialsdsc", IsRequired = false, Order = 3)]
        public string PaintMaterialsdsc { get; set; }

        [DataMember(Name = "TotalPaintdsc", IsRequired = false, Order = 4)]
        public string TotalPaintdsc { get; set; }

        [DataMember(Name = "PaintLabourdsc", IsRequired = false, Order = 5)]
        public string PaintLabourdsc { get; set; }

        [DataMember(Name = "DirectAssigndsc", IsRequired = false, Order = 6)]
        public string DirectAssigndsc { get; set; }
    }
}
