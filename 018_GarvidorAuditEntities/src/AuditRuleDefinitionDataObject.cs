/*
 * Copies an audit rule definition into a serializable object keyed by OBID: its class,
 * description, failure action, rule data, type, sequence number and tag. The entity constructor
 * always copies OBID, and copies each column only when the entity's IsNull flag for it is false.
 * CopyBack later writes every field back onto an entity, so the two calls together round-trip a
 * definition. Adding a column means changing the field, the constructor and CopyBack together.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	#region AuditRuleDefinition

	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditRuleDefinition that can be used to return an empty AuditRuleDefinition object or a deep copy of a given AuditRuleDefinition</summary>
	[Serializable]
	public class AuditRuleDefinitionDataObject
	{
		public AuditRuleDefinitionDataObject(){}
		public void CopyBack(AuditRuleDefinition copyTo)
		{
			// Every column is assigned here without a check, so a column that was null when copied
			// arrives as its default. For example, a null SequenceNumber becomes 0 and a null Tag
			// becomes a null string.
			copyTo.OID.OBID = m_OBID;
			copyTo.AuditRuleClassT = m_AuditRuleClassT;
			copyTo.Description = m_Description;
			copyTo.FailureAction = m_FailureAction;
			copyTo.RuleData = m_RuleData;
			copyTo.RuleType = m_RuleType;
			copyTo.SequenceNumber = m_SequenceNumber;
			copyTo.Tag = m_Tag;
		}
		public AuditRuleDefinitionDataObject(AuditRuleDefinition copyFrom)
		{
			// copyFrom must be non-null, and OBID is read directly with no IsNull check.
			m_OBID = copyFrom.OBID;
		
			if ( !copyFrom.IsNull.AuditRuleClassT ) m_AuditRuleClassT = copyFrom.AuditRuleClassT;
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
			if ( !copyFrom.IsNull.FailureAction ) m_FailureAction = copyFrom.FailureAction;
			if ( !copyFrom.IsNull.RuleData ) m_RuleData = copyFrom.RuleData;
			if ( !copyFrom.IsNull.RuleType ) m_RuleType = copyFrom.RuleType;
			if ( !copyFrom.IsNull.SequenceNumber ) m_SequenceNumber = copyFrom.SequenceNumber;
			if ( !copyFrom.IsNull.Tag ) m_Tag = copyFrom.Tag;
		}
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		private AuditRuleClassEnum m_AuditRuleClassT;
		public AuditRuleClassEnum AuditRuleClassT
		{
			get
			{
				return m_AuditRuleClassT;
			}
			set
			{
				m_AuditRuleClassT = value;
			}
		}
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
		private AuditRuleActionEnum m_FailureAction;
		public AuditRuleActionEnum FailureAction
		{
			get
			{
				return m_FailureAction;
			}
			set
			{
				m_FailureAction = value;
			}
		}
		private string m_RuleData;
		public string RuleData
		{
			get
			{
				return m_RuleData;
			}
			set
			{
				m_RuleData = value;
			}
		}
		private string m_RuleType;
		public string RuleType
		{
			get
			{
				return m_RuleType;
			}
			set
			{
				m_RuleType = value;
			}
		}
		/// <summary>
		/// SequenceNumber is an int, so a 0 left by a null column cannot be told apart from a
		/// stored 0.
		/// </summary>
		private int m_SequenceNumber;
		public int SequenceNumber
		{
			get
			{
				return m_SequenceNumber;
			}
			set
			{
				m_SequenceNumber = value;
			}
		}
		private string m_Tag;
		public string Tag
		{
			get
			{
				return m_Tag;
			}
			set
			{
				m_Tag = value;
			}
		}
		#endregion
	}

	#endregion
}
