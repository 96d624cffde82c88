/*
 * Holds a workshop's labour rates for sheet metal, paint and mechanical work, plus a non-paint
 * time basis. Every member is optional, so a missing element leaves its property null. All four
 * values are strings, so no numeric parsing or range checking happens here.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract(Name = "SoltarexRate", Namespace = "http://claims-services.example/soltarexMS/services/2010/09")]
    public class SoltarexRate
    {
        private string sheetmetalLabourPrice;

        private string paintLabourPrice;

        private string mechanicalLabourPrice;

        private string nonPaintTimeBasis;

        /// <summary>
        /// Order 0 to 3 fixes the element sequence, and the wire names match the C# property names
        /// exactly.
        /// </summary>
        [DataMember(Name = "SheetmetalLabourPrice", IsRequired = false, Order = 0)]
        public string SheetmetalLabourPrice
        {
            get { return this.sheetmetalLabourPrice; }
            set { this.sheetmetalLabourPrice = value; }
        }

        [DataMember(Name = "PaintLabourPrice", IsRequired = false, Order = 1)]
        public string PaintLabourPrice
        {
            get { return this.paintLabourPrice; }
            set { this.paintLabourPrice = value; }
        }

        [DataMember(Name = "MechanicalLabourPrice", IsRequired = false, Order = 2)]
        public string MechanicalLabourPrice
        {
            get { return this.mechanicalLabourPrice; }
            set { this.mechanicalLabourPrice = value; }
        }

        [DataMember(Name = "NonPaintTimeBasis", IsRequired = false, Order = 3)]
        public string NonPaintTimeBasis
        {
            get { return this.nonPaintTimeBasis; }
            set { this.nonPaintTimeBasis = value; }
        }
    }
}
