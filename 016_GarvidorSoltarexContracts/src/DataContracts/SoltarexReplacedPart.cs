/*
 * Defines how one replaced part in a repair estimate, and a collection of such parts, is
 * serialized over WCF. Each property reads and writes its own private field with no checks or
 * conversion. The DataMember attributes fix the element names and their order on the wire, so the
 * receiver gets back exactly the strings that were sent.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Name = @" SoltarexReplacedPart", Namespace = @"http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexReplacedPart
    {
        /// <summary>
        /// Every field is a string, including price, price change and discount, so no number
        /// parsing or rounding happens here; a member missing from the incoming message
        /// deserializes as null.
        /// </summary>
        private string symbol;
        private string dbPosition;
        private string description;
        private string partNumber;
        private string price;
        private string priceChange;
        private string discount;

        /// <summary>
        /// Order values 0 to 6 set the element sequence, and IsRequired false lets a sender leave
        /// out any of them.
        /// </summary>
        [DataMember(Name = "Symbol", Order = 0, IsRequired = false)]
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        [DataMember(Name = "DbPosition", Order = 1, IsRequired = false)]
        public string DbPosition
        {
            get { return dbPosition; }
            set { dbPosition = value; }
        }
        [DataMember(Name = "Description", Order = 2, IsRequired = false)]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DataMember(Name = "PartNumber", Order = 3, IsRequired = false)]
        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        [DataMember(Name = "Price", Order = 4, IsRequired = false)]
        public string Price
        {
            get { return price; }
            set { price = value; }
        }
        [DataMember(Name = "PriceChange", Order = 5, IsRequired = false)]
        public string PriceChange
        {
            get { return priceChange; }
            set { priceChange = value; }
        }
        [DataMember(Name = "Discount", Order = 6, IsRequired = false)]
        public string Discount
        {
            get { return discount; }
            set { discount = value; }
        }
    }

    /// <summary>
    /// Serializes as a repeated list of part elements in the same namespace; an empty collection is
    /// written as a list element with no items.
    /// </summary>
    [CollectionDataContractAttribute(Namespace = @"http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexReplacedParts : System.Collections.ObjectModel.Collection<SoltarexReplacedPart>
    { }

}
