/*
 * Carries only the identifier of a RateGroupAFRate. The constructor reads the entity's OBID, and
 * CopyBack writes it into the target's OID; no other attributes are carried in either direction.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RateGroupAFRateDataObject
	{
		/// <summary>
		/// The object identifier
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Creates a new RateGroupAFRateDataObject based on an existing RateGroupAFRate.
		/// </summary>
		/// <param name="copyFrom">RateGroupAFRate to copy attribute values from.</param>
		public RateGroupAFRateDataObject(RateGroupAFRate copyFrom)
		{
			// Nothing here is guarded by IsNull because no attributes are copied, and a null
			// copyFrom throws at this access.
			m_OBID = copyFrom.OBID;
		}

		/// <summary>
		/// Creates a new RateGroupAFRateDataObject
		/// </summary>
		public RateGroupAFRateDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RateGroupAFRateDataObject back to another RateGroupAFRate.
		/// </summary>
		/// <param name="copyTo">RateGroupAFRate to copy attribute values to.</param>
		public void CopyBack(RateGroupAFRate copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}
	}
}
