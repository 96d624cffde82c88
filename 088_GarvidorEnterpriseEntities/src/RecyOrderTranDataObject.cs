/*
 * Carries a RecyOrderTran record's identifier, requester and request date as a serializable
 * object. The copying constructor takes only attributes the entity does not mark null, and
 * CopyBack writes the identifier and both fields onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RecyOrderTranDataObject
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
		/// Creates a new RecyOrderTranDataObject based on an existing RecyOrderTran.
		/// </summary>
		/// <param name="copyFrom">RecyOrderTran to copy attribute values from.</param>
		public RecyOrderTranDataObject(RecyOrderTran copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// Each attribute is guarded separately, so one can be copied while the other keeps its
			// default, for example a requester with a DateTime.MinValue date.
			if(!copyFrom.IsNull.RequestedBy) m_RequestedBy = copyFrom.RequestedBy;
			if(!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}
		private string m_RequestedBy;
		private System.DateTime m_RequestedDate;

		/// <summary>
		/// Creates a new RecyOrderTranDataObject
		/// </summary>
		public RecyOrderTranDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RecyOrderTranDataObject back to another RecyOrderTran.
		/// </summary>
		/// <param name="copyTo">RecyOrderTran to copy attribute values to.</param>
		public void CopyBack(RecyOrderTran copyTo)
		{
			// The identifier goes into copyTo.OID.OBID, and the two attributes follow with no null
			// checks, so defaults replace the target's existing values.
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
