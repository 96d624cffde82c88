/*
 * Describes one replaced part as seven optional text members in Order 0 to 6 under the soltarexMS
 * namespace; SoltarexReplacedParts gathers instances of it into a list.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[DataContract (Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name=" SoltarexReplacedPart")]
	public class SoltarexReplacedPart : object
	{
		private string symbol;
		private string dbPosition;
		private string description;
		private string partNumber;
		private string price;
		private string priceChange;
		private string discount;

		[DataMember (Name = "Symbol", IsRequired = false, Order = 0)]
		public string Symbol { 
			get { return  this.symbol; }
			set { this.symbol = value; }
		}
		
		/// <summary>
		/// DbPosition and Symbol are passed through verbatim; an omitted element leaves the
		/// property null.
		/// </summary>
		[DataMember (Name = "DbPosition", IsRequired =false, Order = 1)]
		public string DbPosition { 
			get { return  this.dbPosition; }
			set { this.dbPosition = value; }
		}
		
		[DataMember (Name = "Description", IsRequired = false, Order = 2)]
		public string Description { 
			get { return  this.description; }
			set { this.description = value; }
		}
		
		[DataMember (Name = "PartNumber", IsRequired = false, Order = 3)]
		public string PartNumber { 
			get { return  this.partNumber; }
			set { this.partNumber = value; }
		}
		
		/// <summary>
		/// Price, PriceChange and Discount are plain strings; nothing here computes a net price
		/// from them, so any arithmetic happens wherever they are parsed.
		/// </summary>
		[DataMember (Name = "Price", IsRequired = false, Order = 4)]
		public string Price { 
			get { return  this.price; }
			set { this.price = value; }
		}
		
		[DataMember (Name = "PriceChange", IsRequired = false, Order = 5)]
		public string PriceChange { 
			get { return  this.priceChange; }
			set { this.priceChange = value; }
		}
		
		[DataMember (Name = "Discount", IsRequired = false, Order = 6)]
		public string Discount
		{ 
			get { return  this.discount;}
			set { this.discount = value; }
		}
	}
}
