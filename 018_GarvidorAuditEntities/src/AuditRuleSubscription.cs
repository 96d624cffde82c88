/*
 * Persists one audit-rule subscription whose only field, RuleType, is registered at construction
 * and read or written through the inherited Attributes collection.
 */
using System;

using Garvidor.Common.BaseEntities;



namespace Garvidor.AuditEntities
{
	[Serializable]
	[PersistenceInfo("OBID", "AUDRSB", "DSL_AUDIT")]
	public class AuditRuleSubscription : DocumentEntity
	{
		AuditRuleSubscriptionIsNull m_IsNull;

		public AuditRuleSubscriptionIsNull IsNull { get { return m_IsNull; } }

		private void InitialiseAttributes()
		{
			this.AddAttributeInfo("RuleType", 50, typeof(string));
		}

		public AuditRuleSubscription()
		{
			InitialiseAttributes();
			// Created after InitialiseAttributes so the null-state helper gets a collection that
			// already holds RuleType.
			m_IsNull = new AuditRuleSubscriptionIsNull(this.Attributes);
		}
        public static class Attribute
		{
			public const string RuleType = "RuleType";
		}


        public string RuleType
        {
            // The "as" cast returns null when the stored value is not a string.
            get { return this.Attributes["RuleType"].Value as string; }
            set { this.Attributes["RuleType"].Value = value; }
        }
	}
}
