/*
 * Reports whether each attribute in the inherited m_Attributes table is null. The constructor
 * passes the AttributeHashtable to IsNullHelper. Each bool getter indexes its own literal key,
 * returns true only when that entry's Value is null, and re-reads it on every call.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PartSupplierIsNull : IsNullHelper
	{
		#region constructor

		public PartSupplierIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		/// <summary>
		/// A flag entry holding false is still a non-null value, so Active returns false in that
		/// case; only null gives true.
		/// </summary>
		public bool Active
		{
			get
			{ return (m_Attributes["Active"].Value) == null;}
		}
		public bool ApplyConversion
		{
			get
			{ return (m_Attributes["ApplyConversion"].Value) == null;}
		}
		public bool ApplyDiscount
		{
			get
			{ return (m_Attributes["ApplyDiscount"].Value) == null;}
		}
		public bool Code
		{
			get
			{ return (m_Attributes["Code"].Value) == null;}
		}
		/// <summary>
		/// The five ConvFactor keys differ only in their final letter, so each getter must keep its
		/// own letter or it will test another factor's entry.
		/// </summary>
		public bool ConvFactorA
		{
			get
			{ return (m_Attributes["ConvFactorA"].Value) == null;}
		}
		public bool ConvFactorB
		{
			get
			{ return (m_Attributes["ConvFactorB"].Value) == null;}
		}
		public bool ConvFactorC
		{
			get
			{ return (m_Attributes["ConvFactorC"].Value) == null;}
		}
		public bool ConvFactorD
		{
			get
			{ return (m_Attributes["ConvFactorD"].Value) == null;}
		}
		public bool ConvFactorE
		{
			get
			{ return (m_Attributes["ConvFactorE"].Value) == null;}
		}
		public bool Description
		{
			get
			{ return (m_Attributes["Description"].Value) == null;}
		}
		/// <summary>
		/// DiscountAmt and DiscountPcntg are separate entries, and a null in one says nothing of
		/// the other.
		/// </summary>
		public bool DiscountAmt
		{
			get
			{ return (m_Attributes["DiscountAmt"].Value) == null;}
		}
		public bool DiscountPcntg
		{
			get
			{ return (m_Attributes["DiscountPcntg"].Value) == null;}
		}
		public bool Indicator
		{
			get
			{ return (m_Attributes["Indicator"].Value) == null;}
		}
		public bool ManufacturerCode
		{
			get
			{ return (m_Attributes["ManufacturerCode"].Value) == null;}
		}
		public bool ModelCode
		{
			get
			{ return (m_Attributes["ModelCode"].Value) == null;}
		}
		/// <summary>
		/// ModelYear and ModelYearFin are distinct keys checked independently.
		/// </summary>
		public bool ModelYear
		{
			get
			{ return (m_Attributes["ModelYear"].Value) == null;}
		}
		public bool ModelYearFin
		{
			get
			{ return (m_Attributes["ModelYearFin"].Value) == null;}
		}
		public bool PartSupplierType
		{
			get
			{ return (m_Attributes["PartSupplierType"].Value) == null;}
		}
		public bool Reference
		{
			get
			{ return (m_Attributes["Reference"].Value) == null;}
		}
		public bool SupplierCode
		{
			get
			{ return (m_Attributes["SupplierCode"].Value) == null;}
		}
		public bool UseOEMPrices
		{
			get
			{ return (m_Attributes["UseOEMPrices"].Value) == null;}
		}

		#endregion properties
	}

}
