/*
 * Carries an audit rule subscription's OBID and RuleType in serializable form. The entity
 * constructor takes RuleType only when the entity does not flag it null, and CopyBack writes both
 * values back.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	#region AuditRuleSubscription

	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditRuleSubscription that can be used to return an empty AuditRuleSubscription object or a deep copy of a given AuditRuleSubscription</summary>
	[Serializable]
	public class AuditRuleSubscriptionDataObject
	{
		public AuditRuleSubscriptionDataObject(){}
		public void CopyBack(AuditRuleSubscription copyTo)
		{
			// OBID goes into copyTo.OID, which must already exist, and RuleType is written even
			// when it is null.
			copyTo.OID.OBID = m_OBID;
			copyTo.RuleType = m_RuleType;
		}
		public AuditRuleSubscriptionDataObject(AuditRuleSubscription copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if ( !copyFrom.IsNull.RuleType ) m_RuleType = copyFrom.RuleType;
		}
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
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
		#endregion
	}

	#endregion
}
