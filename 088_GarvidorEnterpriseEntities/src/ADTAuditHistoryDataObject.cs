/*
 * Transfers an ADTAuditHistory record into a serializable object: its identifier, creation and
 * change times, Erased and IsEnabled flags, and TotalValidRecord count. CopyBack returns these
 * values to a record. The fields match ADTAuditDataObject minus the name and description.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTAuditHistory
	/// </summary>
	[Serializable]
	public class ADTAuditHistoryDataObject
	{
		#region Constructor
		public ADTAuditHistoryDataObject(ADTAuditHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// Each value is taken only when its IsNull flag is false; otherwise the field keeps
			// its default, such as 0 for TotalValidRecord or false for Erased.
			if (!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			if (!copyFrom.IsNull.Erased) m_Erased = copyFrom.Erased;
			if (!copyFrom.IsNull.IsEnabled) m_IsEnabled = copyFrom.IsEnabled;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.TotalValidRecord) m_TotalValidRecord = copyFrom.TotalValidRecord;
		}

		public ADTAuditHistoryDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Writes every field without checks, so a history record that had a null Modified receives
		/// default(DateTime) here.
		/// </summary>
		public void CopyBack(ADTAuditHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Created = m_Created;
			copyTo.Erased = m_Erased;
			copyTo.IsEnabled = m_IsEnabled;
			copyTo.Modified = m_Modified;
			copyTo.TotalValidRecord = m_TotalValidRecord;
		}
		#endregion
      
		#region OBID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Attributes
		private System.DateTime m_Created;
		public System.DateTime Created
		{
			get { return m_Created; }
			set { m_Created = value; }
		}

		private bool m_Erased;
		public bool Erased
		{
			get { return m_Erased; }
			set { m_Erased = value; }
		}

		private bool m_IsEnabled;
		public bool IsEnabled
		{
			get { return m_IsEnabled; }
			set { m_IsEnabled = value; }
		}

		private System.DateTime m_Modified;
		public System.DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		private int m_TotalValidRecord;
		public int TotalValidRecord
		{
			get { return m_TotalValidRecord; }
			set { m_TotalValidRecord = value; }
		}
		#endregion
	}
}
