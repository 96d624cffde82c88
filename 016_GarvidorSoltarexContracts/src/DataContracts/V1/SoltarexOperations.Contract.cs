/*
 * Describes a single operation line with ten text members, plus a list type that carries many such
 * lines in one serialized element. Every line member is an optional string, so symbols, positions,
 * time units, discounts and amounts travel as text with no parsing or checks. An unset member is
 * null and is sent as a nil element.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://services.example/soltarexMS/services/2010/09", Name = "SoltarexOperation")]
    public class SoltarexOperation 
    {
        /// <summary>
        /// Change members such as utChange and amountChange sit beside their base values as
        /// separate strings; nothing here relates one to the other or computes one from the other.
        /// </summary>
        private string symbol;
        private string dbPosition;
        private string operationId;
        private string description;
        private string timeUnit;
        private string partDiscount;
        private string utNumber;
        private string utChange;
        private string amount;
        private string amountChange;
        /// <summary>
        /// Orders 0 to 9 follow the order in which the fields are declared here, and the serializer
        /// expects the same sequence on input.
        /// </summary>
        [DataMember(Name = "Symbol", IsRequired = false, Order = 0)]
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }
        [DataMember(Name = "DbPosition", IsRequired = false, Order = 1)]
        public string DbPosition
        {
            get { return dbPosition; }
            set { dbPosition = value; }
        }
        [DataMember(Name = "OperationId", IsRequired = false, Order = 2)]
        public string OperationId
        {
            get { return operationId; }
            set { operationId = value; }
        }
        [DataMember(Name = "Description", IsRequired = false, Order = 3)]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        [DataMember(Name = "TimeUnit", IsRequired = false, Order = 4)]
        public string TimeUnit
        {
            get { return timeUnit; }
            set { timeUnit = value; }
        }
        [DataMember(Name = "PartDiscount", IsRequired = false, Order = 5)]
        public string PartDiscount
        {
            get { return partDiscount; }
            set { partDiscount = value; }
        }
        [DataMember(Name = "UtNumber", IsRequired = false, Order = 6)]
        public string UtNumber
        {
            get { return utNumber; }
            set { utNumber = value; }
        }
        [DataMember(Name = "UtChange", IsRequired = false, Order = 7)]
        public string UtChange
        {
            get { return utChange; }
            set { utChange = value; }
        }
        [DataMember(Name = "Amount", IsRequired = false, Order = 8)]
        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        [DataMember(Name = "AmountChange", IsRequired = false, Order = 9)]
        public string AmountChange
        {
            get { return amountChange; }
            set { amountChange = value; }
        }
    }

    /// <summary>
    /// No Name is set, so the list's contract name is the item contract name prefixed with ArrayOf.
    /// Collection&lt;T&gt; accepts null and duplicate items, and each item is written as one
    /// element, in insertion order.
    /// </summary>
    [CollectionDataContract(Namespace = "http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexOperations : Collection<SoltarexOperation>
    {
    }
}
