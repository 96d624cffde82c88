/*
 * Gives a null check for each Pt_ attribute in the inherited m_Attributes table. The constructor
 * forwards the AttributeHashtable to IsNullHelper, and each getter indexes by a key that keeps the
 * Pt_ prefix and returns true only when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PartInfoIsNull : IsNullHelper
	{
		#region constructor

		public PartInfoIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool Pt_Description
		{
			get
			{ return (m_Attributes["Pt_Description"].Value) == null;}
		}
		public bool Pt_Discount
		{
			get
			{ return (m_Attributes["Pt_Discount"].Value) == null;}
		}
		public bool Pt_GuideNumber
		{
			get
			{ return (m_Attributes["Pt_GuideNumber"].Value) == null;}
		}
		public bool Pt_Manufacturer
		{
			get
			{ return (m_Attributes["Pt_Manufacturer"].Value) == null;}
		}
		public bool Pt_Model
		{
			get
			{ return (m_Attributes["Pt_Model"].Value) == null;}
		}
		public bool Pt_PartNumber
		{
			get
			{ return (m_Attributes["Pt_PartNumber"].Value) == null;}
		}
		public bool Pt_PartSupplierDescription
		{
			get
			{ return (m_Attributes["Pt_PartSupplierDescription"].Value) == null;}
		}
		public bool Pt_PartSupplierId
		{
			get
			{ return (m_Attributes["Pt_PartSupplierId"].Value) == null;}
		}
		/// <summary>
		/// A Pt_Price entry holding 0 is not null, so this returns false; only a null Value gives
		/// true.
		/// </summary>
		public bool Pt_Price
		{
			get
			{ return (m_Attributes["Pt_Price"].Value) == null;}
		}
		public bool Pt_Quantity
		{
			get
			{ return (m_Attributes["Pt_Quantity"].Value) == null;}
		}

		#endregion properties
	}

}
