/*
 * Carries one painted part of a repair estimate as a data contract: nine optional text values,
 * each held in a private field and exposed by a plain property that the serializer reads and
 * writes. Nothing is parsed, checked or converted, so units, material amount, discount and amount
 * change travel exactly as the sender wrote them. A part with no values set still serializes as
 * nine nil elements.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System.Runtime.Serialization;

/// <summary>
/// The contract name and namespace set the XML type clients see, and the parts list uses the same
/// namespace so its items match this contract.
/// </summary>
[DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name="SoltarexPaintedPart")]
    public class SoltarexPaintedPart
    {
        private string symbol;
        private string position;
        private string operationNumber;
        private string partDescription;
        private string paintDescription;
        /// <summary>
        /// Only the property carries DataMember, so this field's capitalised spelling never reaches
        /// the wire; the element name comes from the attribute on UT.
        /// </summary>
        private string Ut;
        private string materialAmount;
        private string discount;
        private string amountChange;

        /// <summary>
        /// Orders 0 to 8 fix the element sequence. IsRequired=false lets any element be missing,
        /// which leaves its field null.
        /// </summary>
        [DataMember(Name="Symbol" , IsRequired=false, Order = 0)]
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }
        [DataMember(Name="Position" , IsRequired=false, Order = 1)]
        public string Position
        {
            get { return position; }
            set { position = value; }
        }
        [DataMember(Name="OperationNumber" , IsRequired=false, Order = 2)]
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }
        /// <summary>
        /// This wire name starts in lower case, unlike its siblings. XML names are case sensitive,
        /// so a message that spells it "PartDescription" leaves the value null.
        /// </summary>
        [DataMember(Name="partDescription" , IsRequired=false, Order = 3)]
        public string PartDescription
        {
            get { return partDescription; }
            set { partDescription = value; }
        }
        [DataMember(Name="PaintDescription" , IsRequired=false, Order = 4)]
        public string PaintDescription
        {
            get { return paintDescription; }
            set { paintDescription = value; }
        }
        [DataMember(Name="UT" , IsRequired=false, Order = 5)]
        public string UT
        {
            get { return Ut; }
            set { Ut = value; }
        }
        [DataMember(Name="MaterialAmount" , IsRequired=false, Order = 6)]
        public string MaterialAmount
        {
            get { return materialAmount; }
            set { materialAmount = value; }
        }
        [DataMember(Name="Discount" , IsRequired=false, Order = 7)]
        public string Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        [DataMember(Name="AmountChange" , IsRequired=false, Order = 8)]
        public string AmountChange
        {
            get { return amountChange; }
            set { amountChange = value; }
        }

    }
}
