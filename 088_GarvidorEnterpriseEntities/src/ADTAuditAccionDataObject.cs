/*
 * Copies an ADTAuditAccion record's identifier and its two enum values, AuditAction and TypeAudit,
 * into a serializable object, and CopyBack writes them to a record. An enum flagged null is
 * skipped on the way in.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTAuditAccion
	/// </summary>
	[Serializable]
	public class ADTAuditAccionDataObject
	{
		#region Constructor
		public ADTAuditAccionDataObject(ADTAuditAccion copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AuditAction) m_AuditAction = copyFrom.AuditAction;
			if (!copyFrom.IsNull.TypeAudit) m_TypeAudit = copyFrom.TypeAudit;
		}

		public ADTAuditAccionDataObject()
		{ }
		#endregion

		#region CopyBack
		public void CopyBack(ADTAuditAccion copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AuditAction = m_AuditAction;
			copyTo.TypeAudit = m_TypeAudit;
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
		/// <summary>
		/// A skipped AuditAction keeps default(ADTActionEnum), the value 0, and CopyBack writes
		/// that value out as if it had been stored.
		/// </summary>
		private ADTActionEnum m_AuditAction;
		public ADTActionEnum AuditAction
		{
			get { return m_AuditAction; }
			set { m_AuditAction = value; }
		}

		private ADTTypeAuditEnum m_TypeAudit;
		public ADTTypeAuditEnum TypeAudit
		{
			get { return m_TypeAudit; }
			set { m_TypeAudit = value; }
		}
		#endregion
	}
}
