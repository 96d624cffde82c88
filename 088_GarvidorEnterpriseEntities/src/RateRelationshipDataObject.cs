/*
 * Carries a RateRelationship's identifier and its active flag as a serializable object. The
 * copying constructor takes IsActive only when the entity does not mark it null, and CopyBack
 * writes both values onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RateRelationshipDataObject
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
		/// Creates a new RateRelationshipDataObject based on an existing RateRelationship.
		/// </summary>
		/// <param name="copyFrom">RateRelationship to copy attribute values from.</param>
		public RateRelationshipDataObject(RateRelationship copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null IsActive leaves m_IsActive false, so CopyBack later assigns false to the
			// target, and this object cannot tell that case from an explicit false.
			if(!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
		}
		private bool m_IsActive;

		/// <summary>
		/// Creates a new RateRelationshipDataObject
		/// </summary>
		public RateRelationshipDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RateRelationshipDataObject back to another RateRelationship.
		/// </summary>
		/// <param name="copyTo">RateRelationship to copy attribute values to.</param>
		public void CopyBack(RateRelationship copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.IsActive = m_IsActive;
		}

		public bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		}
	}
}
