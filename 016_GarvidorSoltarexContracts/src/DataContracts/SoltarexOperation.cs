/*
 * Defines the wire shape of one repair operation, and of a list of them, for WCF's
 * DataContractSerializer to write to and read from XML under a fixed namespace. Every value
 * travels as text, including times, discounts and amounts, so callers parse and format numbers
 * themselves. Serialization goes through the properties, which only read and write their private
 * fields, so the fields carry no attribute.
 */
using Garvidor.Enterprise.Entities;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// The XML element name comes from the Namespace and Name given here, not from the CLR names.
    /// Renaming the class leaves the wire format unchanged, but editing these strings changes it.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexOperation")]
    public class SoltarexOperation
    {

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
		
        #region propiedades

        /// <summary>
        /// Order values 0 through 9 fix the element sequence on the wire, and a new member should
        /// take the next free Order. Because IsRequired is false, a missing element leaves the
        /// property null.
        /// </summary>
        [DataMember (Name = "Symbol", IsRequired = false, Order = 0)]
		public string Symbol
		{
			get { return symbol; }
			set { symbol = value; }
		}
		
        [DataMember (Name = "DbPosition", IsRequired = false, Order = 1)]
		public string DbPosition
		{
			get { return dbPosition; }
			set { dbPosition = value; }
		}
		
        [DataMember (Name = "OperationId", IsRequired = false, Order = 2)]
		public string OperationId
		{
			get { return operationId; }
			set { operationId = value; }
		}
		
        [DataMember (Name = "Description", IsRequired = false, Order = 3)]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		
        [DataMember (Name = "TimeUnit", IsRequired = false, Order = 4)]
		public string TimeUnit
		{
			get { return timeUnit; }
			set { timeUnit = value; }
		}
		
        [DataMember (Name = "PartDiscount", IsRequired = false, Order = 5)]
		public string PartDiscount
		{
			get { return partDiscount; }
			set { partDiscount = value; }
		}
		
        [DataMember (Name = "UtNumber", IsRequired = false, Order = 6)]
		public string UtNumber
		{
			get { return utNumber; }
			set { utNumber = value; }
		}
		
        [DataMember (Name = "UtChange", IsRequired = false, Order = 7)]
		public string UtChange
		{
			get { return utChange; }
			set { utChange = value; }
		}
		
        [DataMember (Name = "Amount", IsRequired = false, Order = 8)]
		public string Amount
		{
			get { return amount; }
			set { amount = value; }
		}
		
        [DataMember (Name = "AmountChange", IsRequired = false, Order = 9)]
		public string AmountChange
		{
			get { return amountChange; }
			set { amountChange = value; }
		}
		
		#endregion
    }

    /// <summary>
    /// Serializes its SoltarexOperation items as a repeated list in the same namespace. An empty
    /// collection gives a wrapper element with no items.
    /// </summary>
    [CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
    public class SoltarexOperations : Collection<SoltarexOperation>
    {
    }
}
