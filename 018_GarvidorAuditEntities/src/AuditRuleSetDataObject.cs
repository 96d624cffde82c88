/*
 * Copies an audit rule set into a serializable object keyed by OBID and writes it back: name,
 * description, warning limit and recipient, deleted flag and last-update time. The entity
 * constructor copies each column only when the entity's IsNull flag is false, and leaves the type
 * default otherwise. CopyBack assigns every field without checks, including IsDeleted and
 * LastUpdated.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
namespace Garvidor.AuditEntities
{
	#region AuditRuleSet
	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditRuleSet that can be used to return an empty AuditRuleSet object or a deep copy of a given AuditRuleSet</summary>
	[Serializable()]
	public class AuditRuleSetDataObject
	{
		public AuditRuleSetDataObject(){}
		public void CopyBack(AuditRuleSet copyTo)
		{
			// copyTo.OID has to be non-null before this call, because OBID is written through it.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.MaxWarnings = m_MaxWarnings;
			copyTo.Name = m_Name;
			copyTo.SendWarningTo = m_SendWarningTo;
			copyTo.IsDeleted = m_IsDeleted;
			copyTo.LastUpdated = m_LastUpdated;
		}
		public AuditRuleSetDataObject(AuditRuleSet copyFrom)
		{
			m_OBID = copyFrom.OBID;
		
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
			// A null MaxWarnings stays 0 and CopyBack writes it back as 0.
			if ( !copyFrom.IsNull.MaxWarnings ) m_MaxWarnings = copyFrom.MaxWarnings;
			if ( !copyFrom.IsNull.Name ) m_Name = copyFrom.Name;
			if ( !copyFrom.IsNull.SendWarningTo ) m_SendWarningTo = copyFrom.SendWarningTo;
			if ( !copyFrom.IsNull.IsDeleted ) m_IsDeleted = copyFrom.IsDeleted;
			// A null LastUpdated leaves DateTime.MinValue in the object.
			if ( !copyFrom.IsNull.LastUpdated ) m_LastUpdated = copyFrom.LastUpdated;
		}
			private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		private string m_Description;
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}
		private int m_MaxWarnings;
		public int MaxWarnings
		{
			get
			{
				return m_MaxWarnings;
			}
			set
			{
				m_MaxWarnings = value;
			}
		}
		private string m_Name;
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		private AuditWarningMailRecipientEnum m_SendWarningTo;
		public AuditWarningMailRecipientEnum SendWarningTo
		{
			get
			{
				return m_SendWarningTo;
			}
			set
			{
				m_SendWarningTo = value;
			}
		}
		// This field says if Ruleset has been deleted
		private bool m_IsDeleted;
		/// <summary>
		/// IsDeleted defaults to false, so a null deleted flag on the entity reads here as not
		/// deleted.
		/// </summary>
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
