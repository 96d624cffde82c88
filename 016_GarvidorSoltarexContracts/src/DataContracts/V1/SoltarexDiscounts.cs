/*
 * Carries the discount figures for a case as strings: additional, spare parts, sheet metal labour,
 * paint materials, total paint, paint labour and direct assign. The values are not parsed, so a
 * receiver must convert them itself and deal with null when an element is omitted.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexDiscounts")]
    public class SoltarexDiscounts
    {
        private string additionalDiscount;
        [DataMember(Name = "AdditionalDiscount", IsRequired = false, Order = 0)]
        public string AdditionalDiscount
        {
            get { return additionalDiscount; }
            set { additionalDiscount = value; }
        }
        private string sparePartsDiscount;
        /// <summary>
        /// The wire names here and on the next member begin in lower case while the others begin in
        /// upper case; element names are case-sensitive, so they must stay exactly as written for
        /// senders to keep matching.
        /// </summary>
        [DataMember(Name = "sparePartsDiscount", IsRequired = false, Order = 1)]
        public string SparePartsDiscount
        {
            get { return sparePartsDiscount; }
            set { sparePartsDiscount = value; }
        }
        private string sheetMetalLabourdsc;
        [DataMember(Name = "sheetMetalLabourdsc", IsRequired = false, Order = 2)]
        public string SheetMetalLabourdsc
        {
            get { return sheetMetalLabourdsc; }
            set { sheetMetalLabourdsc = value; }
        }
        private string paintMaterialsdsc;
        [DataMember(Name = "PaintMaterialsdsc", IsRequired = false, Order = 3)]
        public string PaintMaterialsdsc
        {
            get { return paintMaterialsdsc; }
            set { paintMaterialsdsc = value; }
        }
        private string totalPaintdsc;
        [DataMember(Name = "TotalPaintdsc", IsRequired = false, Order = 4)]
        public string TotalPaintdsc
        {
            get { return totalPaintdsc; }
            set { totalPaintdsc = value; }
        }
        private string paintLabourdsc;
        [DataMember(Name = "PaintLabourdsc", IsRequired = false, Order = 5)]
        public string PaintLabourdsc
        {
            get { return paintLabourdsc; }
            set { paintLabourdsc = value; }
        }
        private string directAssigndsc;
        [DataMember(Name = "DirectAssigndsc", IsRequired = false, Order = 6)]
        public string DirectAssigndsc
        {
            get { return directAssigndsc; }
            set { directAssigndsc = value; }
        }
    }
}
