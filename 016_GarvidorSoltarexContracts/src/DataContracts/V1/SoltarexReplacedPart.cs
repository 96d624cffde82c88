/*
 * Describes one replaced part in an assessment: its symbol, database position, description, part
 * number, price, price change and discount. All seven members are optional strings serialized in a
 * fixed order from 0 to 6, so a missing element leaves its field null. Nothing here relates the
 * members to one another, and no figure is parsed.
 */
using System.Runtime.Serialization;


namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Name = " SoltarexReplacedPart", Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexReplacedPart
    {
        private string symbol;
        private string dbPosition;
        private string description;
        private string partNumber;
        private string price;
        private string priceChange;
        private string discount;

        [DataMember(Name = "Symbol", IsRequired = false, Order = 0)]
        public string Symbol
        {
            get { return this.symbol; }
            set { this.symbol = value; }
        }

        [DataMember(Name = "DbPosition", IsRequired = false, Order = 1)]
        public string DbPosition
        {
            get { return this.dbPosition; }
            set { this.dbPosition = value; }
        }

        [DataMember(Name = "Description", IsRequired = false, Order = 2)]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        [DataMember(Name = "PartNumber", IsRequired = false, Order = 3)]
        public string PartNumber
        {
            get { return this.partNumber; }
            set { this.partNumber = value; }
        }

        /// <summary>
        /// Price, PriceChange and Discount are independent text values. Whether Discount is a
        /// percentage or an amount, and how it combines with Price, is decided only by the code
        /// that reads them; this class never applies one to another.
        /// </summary>
        [DataMember(Name = "Price", IsRequired = false, Order = 4)]
        public string Price
        {
            get { return this.price; }
            set { this.price = value; }
        }

        [DataMember(Name = "PriceChange", IsRequired = false, Order = 5)]
        public string PriceChange
        {
            get { return this.priceChange; }
            set { this.priceChange = value; }
        }

        [DataMember(Name = "Discount", IsRequired = false, Order = 6)]
        public string Discount
        {
            get { return this.discount; }
            set { this.discount = value; }
        }

    }
}
