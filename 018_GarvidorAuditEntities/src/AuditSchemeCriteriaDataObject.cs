/*
 * Copies audit scheme criteria into a serializable object keyed by OBID: the AuditSchemeSelection
 * string, the deleted flag and the last-update time. The entity constructor skips columns flagged
 * null, and CopyBack writes every field back without checks.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	#region AuditSchemeCriteria

	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditSchemeCriteria that can be used to return an empty AuditSchemeCriteria object or a deep copy of a given AuditSchemeCriteria</summary>
	[Serializable]
	public class AuditSchemeCriteriaDataObject
	{
		/// <summary>
		/// Gives OBID Guid.Empty, a null selection, IsDeleted false and LastUpdated
		/// DateTime.MinValue.
		/// </summary>
		public AuditSchemeCriteriaDataObject(){}
		public void CopyBack(AuditSchemeCriteria copyTo)
		{
			// All three columns are written unconditionally, so a null IsDeleted comes back as
			// false and a null LastUpdated as DateTime.MinValue.
			copyTo.OID.OBID = m_OBID;
			copyTo.AuditSchemeSelection = m_AuditSchemeSelection;
			copyTo.IsDeleted = m_IsDeleted;
			copyTo.LastUpdated = m_LastUpdated;
		}
		public AuditSchemeCriteriaDataObject(AuditSchemeCriteria copyFrom)
		{
			m_OBID = copyFrom.OBID;
		
			if ( !copyFrom.IsNull.AuditSchemeSelection ) m_AuditSchemeSelection = copyFrom.AuditSchemeSelection;
			if ( !copyFrom.IsNull.IsDeleted ) m_IsDeleted = copyFrom.IsDeleted;
			if ( !copyFrom.IsNull.LastUpdated ) m_LastUpdated = copyFrom.LastUpdated;
		}
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		/// <summary>
		/// AuditSchemeSelection is held as an opaque string, and nothing here parses or validates
		/// it.
		/// </summary>
		private string m_AuditSchemeSelection;
		public string AuditSchemeSelection
		{
			get
			{
				return m_AuditSchemeSelection;
			}
			set
			{
				m_AuditSchemeSelection = value;
			}
		}
		private bool m_IsDeleted;
		public bool IsDeleted
		{
			get
			{
				return m_IsDeleted;
			}
			set
			{
				m_IsDeleted = value;
			}
		}
		private System.DateTime m_LastUpdated;
		public System.DateTime LastUpdated
		{
			get
			{
				return m_LastUpdated;
			}
			set
			{
				m_LastUpdated = value;
			}
		}
		#endregion
	}

	#endregion
}
