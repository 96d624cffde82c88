/*
 * Copies who requested a transaction and when, plus the identifier, from an AoTransactions into a
 * serializable object and back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoTransactionsDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_RequestedBy;
		private DateTime m_RequestedDate;

		/// <summary>
		/// A null RequestedDate leaves DateTime.MinValue, and a null RequestedBy leaves null.
		/// </summary>
		public AoTransactionsDataObject(AoTransactions copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.RequestedBy) m_RequestedBy = copyFrom.RequestedBy;
			if (!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}
		public AoTransactionsDataObject()
		{
		}

		/// <summary>
		/// Writes the requester, date and identifier back even when they hold those defaults.
		/// </summary>
		public void CopyBack(AoTransactions copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.RequestedBy = m_RequestedBy;
			copyTo.RequestedDate = m_RequestedDate;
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

	}
}
