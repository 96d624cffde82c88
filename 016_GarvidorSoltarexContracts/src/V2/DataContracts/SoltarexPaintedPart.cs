/*
 * Carries one painted part of a repair estimate as a WCF data contract, along with a collection
 * type that sends a list of such parts. Every member is optional and held as text, so the
 * serializer writes and reads values exactly as they were set. The Order values fix the element
 * sequence that a peer must follow.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    /// <summary>
    /// Elements go on the wire in the order given by Order, 0 through 8. DataContractSerializer
    /// does not read elements that arrive out of that sequence, so renumbering or reordering
    /// members changes what existing peers must send.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexPaintedPart")]
    public class SoltarexPaintedPart
    {

        private string symbol;

        [DataMember(Name = "Symbol", IsRequired = false, Order = 0)]
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        private string position;

        [DataMember(Name = "Position", IsRequired = false, Order = 1)]
        public string Position
        {
            get { return position; }
            set { position = value; }
        }

        private string operationNumber;
        [DataMember(Name = "OperationNumber", IsRequired = false, Order = 2)]
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        private string partDescription;
        /// <summary>
        /// This wire name starts with a lowercase letter, unlike the other members here. XML
        /// element names are case-sensitive, so a peer must use this exact spelling.
        /// </summary>
        [DataMember(Name = "partDescription", IsRequired = false, Order = 3)]
        public string PartDescription
        {
            get { return partDescription; }
            set { partDescription = value; }
        }

        private string paintDescription;
        [DataMember(Name = "PaintDescription", IsRequired = false, Order = 4)]
        public string PaintDescription
        {
            get { return paintDescription; }
            set { paintDescription = value; }
        }

        private string Ut;
        [DataMember(Name = "UT", IsRequired = false, Order = 5)]
        public string UT
        {
            get { return Ut; }
            set { Ut = value; }
        }

        /// <summary>
        /// Material, discount and change amounts are all plain strings. Nothing here parses, rounds
        /// or checks them, so whatever number format the sender uses passes through unchanged, and
        /// any arithmetic needs parsing elsewhere.
        /// </summary>
        private string materialAmount;
        [DataMember(Name = "MaterialAmount", IsRequired = false, Order = 6)]
        public string MaterialAmount
        {
            get { return materialAmount; }
            set { materialAmount = value; }
        }

        private string discount;
        [DataMember(Name = "Discount", IsRequired = false, Order = 7)]
        public string Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        private string amountChange;
        [DataMember(Name = "AmountChange", IsRequired = false, Order = 8)]
        public string AmountChange
        {
            get { return amountChange; }
            set { amountChange = value; }
        }
    }

    /// <summary>
    /// No ItemName is given, so each entry is written under the item type's contract name. An empty
    /// collection serializes as an element with no children, and entries keep the order in which
    /// they were added.
    /// </summary>
    [CollectionDataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexPaintedParts:Collection<SoltarexPaintedPart>{
    }

}
