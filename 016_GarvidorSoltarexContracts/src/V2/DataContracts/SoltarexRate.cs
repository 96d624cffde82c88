/*
 * Holds a workshop's labour rates as four optional text members, serialized in Order 0 to 3 under
 * the soltarexMS namespace with no parsing or validation.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[DataContract (Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09",Name="SoltarexRate")]
	public class SoltarexRate
	{
		private string sheetmetalLabourPrice;
		private string paintLabourPrice;
		private string mechanicalLabourPrice;
		private string nonPaintTimeBasis;
	
		[DataMember (Name="SheetmetalLabourPrice", IsRequired=false, Order=0)]
		public string SheetmetalLabourPrice { 
			get { return  this.sheetmetalLabourPrice; }
			set { this.sheetmetalLabourPrice = value; }
		}

		
		[DataMember (Name="PaintLabourPrice", IsRequired=false, Order=1)]
		public string PaintLabourPrice { 
			get { return  this.paintLabourPrice; }
			set { this.paintLabourPrice = value; }
		}
		
		[DataMember (Name="MechanicalLabourPrice", IsRequired=false, Order=2)]
		public string MechanicalLabourPrice { 
			get { return  this.mechanicalLabourPrice; }
			set { this.mechanicalLabourPrice = value; }
		}
		
		/// <summary>
		/// Any member left out of a message deserializes as null; the contract fixes no unit or
		/// numeric format, so consumers must parse each value themselves.
		/// </summary>
		[DataMember (Name="NonPaintTimeBasis", IsRequired=false, Order=3)]
		public string NonPaintTimeBasis { 
			get { return  this.nonPaintTimeBasis; }
			set { this.nonPaintTimeBasis = value; }
		}
	}
}
