/*
 * Moves an ADTAudit record into a serializable object and back: its name, description, creation
 * and change times, Erased and IsEnabled flags, and TotalValidRecord count. Values that the
 * record's IsNull flags mark as null are skipped and keep their defaults. Those defaults are null
 * for text, false for flags, 0 for the count and default(DateTime) for the times. CopyBack then
 * writes every value into a given record, starting with the identifier.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTAudit
	/// </summary>
	[Serializable]
	public class ADTAuditDataObject
	{
		#region Constructor
		public ADTAuditDataObject(ADTAudit copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AuditDescription) m_AuditDescription = copyFrom.AuditDescription;
			if (!copyFrom.IsNull.AuditName) m_AuditName = copyFrom.AuditName;
			// A null Created stays default(DateTime), which is DateTime.MinValue, and CopyBack
			// later writes that value out.
			if (!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			// For the bool flags, a null and a stored false both end up false, and nothing here
			// tells them apart.
			if (!copyFrom.IsNull.Erased) m_Erased = copyFrom.Erased;
			if (!copyFrom.IsNull.IsEnabled) m_IsEnabled = copyFrom.IsEnabled;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.TotalValidRecord) m_TotalValidRecord = copyFrom.TotalValidRecord;
		}

		public ADTAuditDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Assigns in declaration order, so if a setter throws, the method exits and copyTo is left
		/// partly written.
		/// </summary>
		public void CopyBack(ADTAudit copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AuditDescription = m_AuditDescription;
			copyTo.AuditName = m_AuditName;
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
		private string m_AuditDescription;
		public string AuditDescription
		{
			get { return m_AuditDescription; }
			set { m_AuditDescription = value; }
		}

		private string m_AuditName;
		public string AuditName
		{
			get { return m_AuditName; }
			set { m_AuditName = value; }
		}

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
