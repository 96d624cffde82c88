/*
 * Describes one repair operation line as ten optional text values and wraps such lines in a
 * collection that is serialized as a repeated list. Every value, including amounts and time units,
 * passes through unchanged as a string, so nothing here parses or validates a figure.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    #region SoltarexOperation
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexOperation
    {
        string symbol;
        string dbPosition;
        string operationId;
        string description;
        string timeUnit;
        string partDiscount;
        string utNumber;
        string utChange;
        string amount;
        string amountChange;

        /// <summary>
        /// All ten members are optional and ordered 0 to 9. An absent member is left null, so a
        /// line that carries only a Description is still accepted.
        /// </summary>
        [DataMember(IsRequired = false, Name = "Symbol", Order = 0)]
        public String Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }
        [DataMember(IsRequired = false, Name = "DbPosition", Order = 1)]
        public String DbPosition
        {
            get { return dbPosition; }
            set { dbPosition = value; }
        }
        [DataMember(IsRequired = false, Name = "OperationId", Order = 2)]
        public String OperationId
        {
            get { return operationId; }
            set { operationId = value; }
        }
        [DataMember(IsRequired = false, Name = "Description", Order = 3)]
        public String Description
        {
            get { return description; }
            set { description = value; }
        }
        [DataMember(IsRequired = false, Name = "TimeUnit", Order = 4)]
        public String TimeUnit
        {
            get { return timeUnit; }
            set { timeUnit = value; }
        }
        [DataMember(IsRequired = false, Name = "PartDiscount", Order = 5)]
        public String PartDiscount
        {
            get { return partDiscount; }
            set { partDiscount = value; }
        }
        [DataMember(IsRequired = false, Name = "UtNumber", Order = 6)]
        public String UtNumber
        {
            get { return utNumber; }
            set { utNumber = value; }
        }
        [DataMember(IsRequired = false, Name = "UtChange", Order = 7)]
        public String UtChange
        {
            get { return utChange; }
            set { utChange = value; }
        }
        /// <summary>
        /// Amount and AmountChange are plain text: a value such as 1250.00 is carried exactly as
        /// sent.
        /// </summary>
        [DataMember(IsRequired = false, Name = "Amount", Order = 8)]
        public String Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        [DataMember(IsRequired = false, Name = "AmountChange", Order = 9)]
        public String AmountChange
        {
            get { return amountChange; }
            set { amountChange = value; }
        }
    }
    #endregion SoltarexOperation

    #region SoltarexOperations
    /// <summary>
    /// CollectionDataContract makes the list serialize as one element holding a child element per
    /// item, with both names taken from the class names. Deriving from Collection&lt;T&gt; lets the
    /// deserializer rebuild it by adding each item read, in document order.
    /// </summary>
    [CollectionDataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexOperations : Collection<SoltarexOperation>
    {
    }
    #endregion SoltarexOperations
}
