/*
 * Carries repair cost totals as twelve double amounts and one int count, in Order 0 to 12 under
 * the soltarexMS namespace, using auto-properties with no calculation.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[DataContract (Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",Name="SoltarexTotals")]
	public class SoltarexTotals
	{
		
		/// <summary>
		/// Each double defaults to 0 when its element is missing, so an absent total cannot be told
		/// apart from a real zero.
		/// </summary>
		[DataMember (Name="PartialAmountParts", IsRequired = false, Order = 0)]
		public double PartialAmountParts {get;set;}
		
		[DataMember (Name="TotalPartsAmount", IsRequired = false, Order = 1)]
		public double TotalPartsAmount {get;set;}
		
		[DataMember (Name="SubTotalLabourAmt", IsRequired = false, Order = 2)]
		public double SubTotalLabourAmt {get;set;}
		
		[DataMember (Name="TotaLabourAmt", IsRequired = false, Order = 3)]
		public double TotaLabourAmt {get;set;}
		
		[DataMember (Name="TotalLabourPaintAmt", IsRequired = false, Order = 4)]
		public double TotalLabourPaintAmt {get;set;}
		
		[DataMember (Name="PaintMaterialAmount", IsRequired = false, Order = 5)]
		public double PaintMaterialAmount {get;set;}
		
		/// <summary>
		/// The wire name begins lowercase (totalPaintAmount) while the property is
		/// TotalPaintAmount; clients must use the wire spelling.
		/// </summary>
		[DataMember (Name="totalPaintAmount", IsRequired = false, Order = 6)]
		public double TotalPaintAmount {get;set;}
		
		[DataMember (Name="VatAmount", IsRequired = false, Order = 7)]
		public double VatAmount {get;set;}
		
		[DataMember (Name="VatPcnt", IsRequired = false, Order = 8)]
		public double VatPcnt {get;set;}
		
		/// <summary>
		/// The grand totals and VatAmount are stored as sent; nothing here checks that the total
		/// including VAT equals the total excluding VAT plus VatAmount.
		/// </summary>
		[DataMember (Name="GrandTotalExcludingVat", IsRequired = false, Order = 9)]
		public double GrandTotalExcludingVat {get;set;}
		
		[DataMember (Name="GrandTotalIncludingVat", IsRequired = false, Order = 10)]
		public double GrandTotalIncludingVat {get;set;}
		
		[DataMember (Name="TotalDiscounts", IsRequired = false, Order = 11)]
		public double TotalDiscounts {get;set;}
		
		[DataMember (Name="TotalRenewedParts", IsRequired = false, Order = 12)]
		public int TotalRenewedParts {get;set;}
	}
}
