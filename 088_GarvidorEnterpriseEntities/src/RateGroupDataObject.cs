/*
 * Carries a RateGroup's creation date, description and group name as a serializable object. The
 * copying constructor takes each attribute only when the entity's IsNull flag is false, and
 * CopyBack writes all three, plus the identifier, onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RateGroupDataObject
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
		/// Creates a new RateGroupDataObject based on an existing RateGroup.
		/// </summary>
		/// <param name="copyFrom">RateGroup to copy attribute values from.</param>
		public RateGroupDataObject(RateGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null CreatedDate leaves m_CreatedDate at DateTime.MinValue, which CopyBack then
			// assigns to the target as an ordinary date.
			if(!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.GroupName) m_GroupName = copyFrom.GroupName;
		}
		private System.DateTime m_CreatedDate;
		private string m_Description;
		private string m_GroupName;

		/// <summary>
		/// Creates a new RateGroupDataObject
		/// </summary>
		public RateGroupDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RateGroupDataObject back to another RateGroup.
		/// </summary>
		/// <param name="copyTo">RateGroup to copy attribute values to.</param>
		public void CopyBack(RateGroup copyTo)
		{
			// Description and GroupName go back as null when they were skipped on the way in; no
			// empty string is put in their place.
			copyTo.OID.OBID = m_OBID;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.Description = m_Description;
			copyTo.GroupName = m_GroupName;
		}

		public System.DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public string GroupName
		{
			get { return m_GroupName; }
			set { m_GroupName = value; }
		}
	}
}
