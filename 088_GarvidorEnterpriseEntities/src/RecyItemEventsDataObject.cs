/*
 * Carries a RecyItemEvents record's identifier, requester and request date as a serializable
 * object. The copying constructor takes each attribute only when the entity's IsNull flag is
 * false, and CopyBack writes all three values onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RecyItemEventsDataObject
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
		/// Creates a new RecyItemEventsDataObject based on an existing RecyItemEvents.
		/// </summary>
		/// <param name="copyFrom">RecyItemEvents to copy attribute values from.</param>
		public RecyItemEventsDataObject(RecyItemEvents copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null RequestedBy stays null and a null RequestedDate stays DateTime.MinValue, and
			// CopyBack passes both on unchanged.
			if(!copyFrom.IsNull.RequestedBy) m_RequestedBy = copyFrom.RequestedBy;
			if(!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}
		private string m_RequestedBy;
		private System.DateTime m_RequestedDate;

		/// <summary>
		/// Creates a new RecyItemEventsDataObject
		/// </summary>
		public RecyItemEventsDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RecyItemEventsDataObject back to another RecyItemEvents.
		/// </summary>
		/// <param name="copyTo">RecyItemEvents to copy attribute values to.</param>
		public void CopyBack(RecyItemEvents copyTo)
		{
			// The identifier lands in the target's OID, and an object made by the parameterless
			// constructor sends Guid.Empty unless OBID was set.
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
