using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AlternativePriceListDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// An unset EffectiveDate stays DateTime.MinValue and unset strings stay null. PartPrice
		/// keeps whatever default its Currency type has.
		/// </summary>
		public AlternativePriceListDataObject(AlternativePriceList copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.EffectiveDate) m_EffectiveDate = copyFrom.EffectiveDate;
			if (!copyFrom.IsNull.Origin) m_Origin = copyFrom.Origin;
			if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
			if (!copyFrom.IsNull.PartPrice) m_PartPrice = copyFrom.PartPrice;
			if (!copyFrom.IsNull.Reference) m_Reference = copyFrom.Reference;
		}
		public AlternativePriceListDataObject() {}
		/// <summary>
		/// Every field except an unset EffectiveDate is assigned, so a price list entry read with no PartNumber overwrites the
		/// target's PartNumber with null.
		/// </summary>
		public void CopyBack(AlternativePriceList copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			if (m_EffectiveDate != DateTime.MinValue) copyTo.EffectiveDate = m_EffectiveDate;
			copyTo.Origin = m_Origin;
			copyTo.PartNumber = m_PartNumber;
			copyTo.PartPrice = m_PartPrice;
			copyTo.Reference = m_Reference;
		}

		private DateTime m_EffectiveDate;
		public DateTime EffectiveDate
		{
			get { return m_EffectiveDate; }
			set { m_EffectiveDate = value; }
		}

		private string m_Origin;
		public string Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}

		private string m_PartNumber;
		public string PartNumber
		{
			get { return m_PartNumber; }
			set { m_PartNumber = value; }
		}

		private Currency m_PartPrice;
		public Currency PartPrice
		{
			get { return m_PartPrice; }
			set { m_PartPrice = value; }
		}

		private string m_Reference;
		public string Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}
	}
}
