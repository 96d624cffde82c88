/*
 * Carries a Transactions record as a serializable object: an Assessment_FK Guid, who made the
 * request and when, plus an OBID. The constructor copies each of the three fields only if it is
 * not null on the entity. CopyBack writes all of them back to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TransactionsDataObject
	{
	#region Fields

		/// <summary>
		/// Defaults to Guid.Empty when the entity's Assessment_FK is null, so Guid.Empty here means
		/// no linked value was copied.
		/// </summary>
		private Guid m_Assessment_FK;
		private string m_RequestedBy;
		/// <summary>
		/// Defaults to DateTime.MinValue when the entity's RequestedDate is null, and CopyBack then
		/// writes DateTime.MinValue rather than null.
		/// </summary>
		private DateTime m_RequestedDate;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TransactionsDataObject(Transactions copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.RequestedBy) m_RequestedBy = copyFrom.RequestedBy;
			if (!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}

		public TransactionsDataObject()
		{
		}

		/// <summary>
		/// The assignments are unconditional, so any defaults left in place by null source fields
		/// overwrite the target's fields.
		/// </summary>
		public void CopyBack(Transactions copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.RequestedBy = m_RequestedBy;
			copyTo.RequestedDate = m_RequestedDate;
		}
	#endregion	// Constructors

	#region Properties

		public Guid Assessment_FK
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
		}
		public string RequestedBy
		{
			get { return m_RequestedBy; }
			set { m_RequestedBy = value; }
		}
		public DateTime RequestedDate
		{
			get { return m_RequestedDate; }
			set { m_RequestedDate = value; }
		}
	#endregion	// Properties

	}	//	class TransactionsDataObject
}
