/*
 * Carries a RecyOrderEvents record's identifier, requester and request date as a serializable
 * object. The copying constructor takes each attribute only when the entity's IsNull flag is
 * false, and CopyBack assigns the identifier and both fields onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RecyOrderEventsDataObject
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
		/// Creates a new RecyOrderEventsDataObject based on an existing RecyOrderEvents.
		/// </summary>
		/// <param name="copyFrom">RecyOrderEvents to copy attribute values from.</param>
		public RecyOrderEventsDataObject(RecyOrderEvents copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// When the source marks RequestedDate null, m_RequestedDate stays DateTime.MinValue,
			// which CopyBack later writes as an ordinary date.
			if(!copyFrom.IsNull.RequestedBy) m_RequestedBy = copyFrom.RequestedBy;
			if(!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}
		private string m_RequestedBy;
		private System.DateTime m_RequestedDate;

		/// <summary>
		/// Creates a new RecyOrderEventsDataObject
		/// </summary>
		public RecyOrderEventsDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RecyOrderEventsDataObject back to another RecyOrderEvents.
		/// </summary>
		/// <param name="copyTo">RecyOrderEvents to copy attribute values to.</param>
		public void CopyBack(RecyOrderEvents copyTo)
		{
			// Writes unconditionally, so a target receives null for RequestedBy whenever the
			// source entity had it null.
			copyTo.OID.OBID = m_OBID;
			copyTo.RequestedBy = m_RequestedBy;
			copyTo.RequestedDate = m_RequestedDate;
		}

		public string RequestedBy
		{
			get { return m_RequestedBy; }
			set { m_RequestedBy = value; }
		}
		public System.DateTime RequestedDate
		{
			get { return m_RequestedDate; }
			set { m_RequestedDate = value; }
		}
	}
}
