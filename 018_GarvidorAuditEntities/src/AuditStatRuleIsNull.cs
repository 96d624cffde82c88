/*
 * Reports whether each rule-statistic attribute holds no value, by looking up the key in the base
 * attribute table and comparing its Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditStatRuleIsNull : IsNullHelper
	{
		public AuditStatRuleIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool RuleName
		{ 
			get{
				return base.m_Attributes[@"RuleName"].Value == null; 
				}
		}
		public bool RuleResult
		{ 
			get{
				return base.m_Attributes[@"RuleResult"].Value == null; 
				}
		}
		public bool Reason
		{ 
			get{
				return base.m_Attributes[@"Reason"].Value == null; 
				}
		}
		/// <summary>
		/// The key here matches the one on AuditStatIsNull, but it is looked up only in this
		/// object's table.
		/// </summary>
		public bool CompletedAudit
		{ 
			get{
				return base.m_Attributes[@"CompletedAudit"].Value == null; 
				}
		}
		#endregion
	}
}
