/*
 * Defines the wire shape of one painted part of the estimate, and of a list of them, for WCF's
 * DataContractSerializer to write as XML. It uses the same namespace as the operation records. All
 * values are strings, and each property only passes through its private field, so absent elements
 * come back as null.
 */
using Garvidor.Enterprise.Entities;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexPaintedPart")]
    public class SoltarexPaintedPart
    {

		private string symbol;
		private string position;
		private string operationNumber;
		private string partDescription;
		private string paintDescription;
		private string Ut;
		private string materialAmount;
		private string discount;
		private string amountChange;
		
        #region propiedades

        [DataMember (Name = "Symbol", IsRequired = false, Order = 0)]
		public string Symbol
		{
			get { return symbol; }
			set { symbol = value; }
		}
		
        [DataMember (Name = "Position", IsRequired = false, Order = 1)]
		public string Position
		{
			get { return position; }
			set { position = value; }
		}
		
        [DataMember (Name = "OperationNumber", IsRequired = false, Order = 2)]
		public string OperationNumber
		{
			get { return operationNumber; }
			set { operationNumber = value; }
		}
		
        /// <summary>
        /// This wire name starts with a lowercase p, unlike the other members. XML names are
        /// case-sensitive, so peers must send and expect exactly partDescription.
        /// </summary>
        [DataMember (Name = "partDescription", IsRequired = false, Order = 3)]
		public string PartDescription
		{
			get { return partDescription; }
			set { partDescription = value; }
		}
		
        [DataMember (Name = "PaintDescription", IsRequired = false, Order = 4)]
		public string PaintDescription
		{
			get { return paintDescription; }
			set { paintDescription = value; }
		}
		
        /// <summary>
        /// The wire name UT matches the property, while the backing field is spelled Ut.
        /// </summary>
        [DataMember (Name = "UT", IsRequired = false, Order = 5)]
		public string UT
		{
			get { return Ut; }
			set { Ut = value; }
		}
		
        [DataMember (Name = "MaterialAmount", IsRequired = false, Order = 6)]
		public string MaterialAmount
		{
			get { return materialAmount; }
			set { materialAmount = value; }
		}
		
        [DataMember (Name = "Discount", IsRequired = false, Order = 7)]
		public string Discount
		{
			get { return discount; }
			set { discount = value; }
		}
		
        /// <summary>
        /// Order 8 is the last one here, so a painted part has nine elements in sequence, one fewer
        /// than an operation.
        /// </summary>
        [DataMember (Name = "AmountChange", IsRequired = false, Order = 8)]
		public string AmountChange
		{
			get { return amountChange; }
			set { amountChange = value; }
		}
		
		#endregion
    }

    /// <summary>
    /// Holds SoltarexPaintedPart items and serializes them as a repeated list in the same namespace.
    /// </summary>
    [CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
    public class SoltarexPaintedParts : Collection<SoltarexPaintedPart>
    {
    }
}
