/*
 * Defines the persisted child entity that AuditStat exposes as its AuditStatRule list. Each
 * instance keeps a rule name, a result, a reason and a completion time in the base Attributes
 * collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	/// <summary>
	/// Declares the same association name as AuditStat.Association.AuditStatRule, pointing back to
	/// AuditStat. On AuditStat's side, this is the association exposed as a list.
	/// </summary>
	[PersistenceInfo("OBID", "ASTATR", "DSL_AUDIT")]
	[Association("AuditStatRule", "AuditStat", 1, AggregationType.Composition, false)]
	[Serializable()]
	public class AuditStatRule : DocumentEntity
	{				
		private AuditStatRuleIsNull m_IsNull;
		
		public AuditStatRuleIsNull IsNull 
		{ 
			get { return m_IsNull; }
		}
		
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.RuleName, 128, typeof (string));
			// RuleResult is a plain string, unlike AuditStat.ClaimStatus, which uses
			// AuditRuleResultsEnum, so no enum constrains its values here.
			base.AddAttributeInfo(Attribute.RuleResult, 16, typeof (string));
			base.AddAttributeInfo(Attribute.Reason, 512, typeof (string));
			// CompletedAudit is kept for each rule, separately from AuditStat.CompletedAudit, and
			// this class does not copy one to the other.
			base.AddAttributeInfo(Attribute.CompletedAudit, 0, typeof (System.DateTime));

		}
		
		public AuditStatRule()
		{
			InitialiseAttributes();
			m_IsNull = new AuditStatRuleIsNull(base.Attributes);
		}

		public static class Attribute
		{
			public const string RuleName = "RuleName";
			public const string RuleResult = "RuleResult";
			public const string Reason = "Reason";
			public const string CompletedAudit = "CompletedAudit";

		}

		public string RuleName
		{
			get
			{
				return Attributes["RuleName"].Value as string;
			}
			set
			{
				Attributes["RuleName"].Value = value;
			}
		}

		public string RuleResult
		{
			get
			{
				return Attributes["RuleResult"].Value as string;
			}
			set
			{
				Attributes["RuleResult"].Value = value;
			}
		}

		public string Reason
		{
			get
			{
				return Attributes["Reason"].Value as string;
			}
			set
			{
				Attributes["Reason"].Value = value;
			}
		}

		public System.DateTime CompletedAudit
		{
			get
			{
				return (System.DateTime)(System.DateTime) Attributes["CompletedAudit"].Value;
			}
			set
			{
				Attributes["CompletedAudit"].Value = value;
			}
		}
	}
}
