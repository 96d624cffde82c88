/*
 * Carries a RecyItemTran record's identifier, requester and request date as a serializable object.
 * The copying constructor skips any attribute the entity marks null, and CopyBack writes every
 * field back onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RecyItemTranDataObject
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
		/// Creates a new RecyItemTranDataObject based on an existing RecyItemTran.
		/// </summary>
		/// <param name="copyFrom">RecyItemTran to copy attribute values from.</param>
		public RecyItemTranDataObject(RecyItemTran copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A skipped RequestedBy stays null and a skipped RequestedDate stays
			// DateTime.MinValue; both are later assigned to the target as they are.
			if(!copyFrom.IsNull.RequestedBy) m_RequestedBy = copyFrom.RequestedBy;
			if(!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}
		private string m_RequestedBy;
		private System.DateTime m_RequestedDate;

		/// <summary>
		/// Creates a new RecyItemTranDataObject
		/// </summary>
		public RecyItemTranDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RecyItemTranDataObject back to another RecyItemTran.
		/// </summary>
		/// <param name="copyTo">RecyItemTran to copy attribute values to.</param>
		public void CopyBack(RecyItemTran copyTo)
		{
			// No IsNull check guards these writes, so defaults from skipped attributes overwrite
			// whatever values the target held.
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
