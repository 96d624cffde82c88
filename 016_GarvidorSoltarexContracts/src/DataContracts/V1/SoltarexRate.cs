/*
 * Carries one workshop's labour rates as a data contract: the sheet-metal, paint and mechanical
 * labour prices, plus a non-paint time basis. All four are optional strings kept in a fixed order
 * from 0 to 3. They are not converted or validated, so any text passes through, and a missing
 * element leaves its field null.
 */
using System.Runtime.Serialization;


namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexRate")]
    public class SoltarexRate
    {

        private string sheetmetalLabourPrice;
      
        private string paintLabourPrice;
      
        private string mechanicalLabourPrice;
       
        private string nonPaintTimeBasis;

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
