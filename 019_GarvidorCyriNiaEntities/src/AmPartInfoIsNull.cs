/*
 * Exposes twelve attribute columns, all keyed with the Pt_ prefix, as null flags. The constructor
 * passes the table to IsNullHelper. Each getter then indexes the inherited m_Attributes with its
 * own name and returns true only when the stored Value is null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmPartInfoIsNull : IsNullHelper
	{		
		public AmPartInfoIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool Pt_Description
		{
			get { return m_Attributes["Pt_Description"].Value == null; }
		}

		public bool Pt_Discount
		{
			get { return m_Attributes["Pt_Discount"].Value == null; }
		}

		public bool Pt_EffectiveDate
		{
			get { return m_Attributes["Pt_EffectiveDate"].Value == null; }
		}

		public bool Pt_GuideNumber
		{
			get { return m_Attributes["Pt_GuideNumber"].Value == null; }
		}

		public bool Pt_Manufacturer
		{
			get { return m_Attributes["Pt_Manufacturer"].Value == null; }
		}

		public bool Pt_Model
		{
			get { return m_Attributes["Pt_Model"].Value == null; }
		}

		public bool Pt_PartNumber
		{
			get { return m_Attributes["Pt_PartNumber"].Value == null; }
		}

		public bool Pt_PartSupplierDescription
		{
			get { return m_Attributes["Pt_PartSupplierDescription"].Value == null; }
		}

		public bool Pt_PartSupplierId
		{
			get { return m_Attributes["Pt_PartSupplierId"].Value == null; }
		}

		/// <summary>
		/// A price of zero counts as present and yields false.
		/// </summary>
		public bool Pt_Price
		{
			get { return m_Attributes["Pt_Price"].Value == null; }
		}

		/// <summary>
		/// Likewise, a quantity of zero is a value, so this returns false for it.
		/// </summary>
		public bool Pt_Quantity
		{
			get { return m_Attributes["Pt_Quantity"].Value == null; }
		}

		public bool Pt_Version
		{
			get { return m_Attributes["Pt_Version"].Value == null; }
		}
		
	}
}
