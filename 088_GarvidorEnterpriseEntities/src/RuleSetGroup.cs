/*
 * Links a rule set to a rule group and carries no attributes of its own. The class declares
 * several associations, but only the AeeRuleGroup link has a typed property. The other
 * associations are all declared under the single name RuleSetGroup. The constructor registers
 * nothing and then builds the IsNull helper over Attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	///<p>The link between a rule set and a rule group.</p>
	///</summary>
	///<remarks>
	///<p>As defined in SCRS 4003.</p>
	///</remarks>
	///<example>
	///No example available
	///</example>
	[PersistenceInfo("OBID", "RSGPLK", "LOGICALENGINE_NET")]
	[Association("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Whole, true)]
	[Association("RuleSetGroup", "AeeRuleSet", 1, AggregationType.Composition, false)]
	[Association("RuleSetGroup", "ADTAudit", 0, AggregationType.Whole, false)]
	[Association("RuleSetGroup", "ADTPush", 1, AggregationType.Whole, false)]
	[Association("RuleSetGroup", "ADTResultDetails", 0, AggregationType.Whole, false)]
	[Association("RuleSetGroup", "ADTAuditHistory", 0, AggregationType.Whole, false)]
	[Serializable]
	public class RuleSetGroup : DocumentEntity
	{
		#region table Association names
		#endregion

		#region Initialise Attributes
		private RuleSetGroupIsNull m_IsNull;
		
		/// <summary>
		/// Contains a public void save(XmlNode documentNode) method. Usage: RuleSetGroup.IsNull.save(document-node);
		/// </summary>
		public RuleSetGroupIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion

		#region InitialiseAttributes()
		/// <summary>
		/// This registers nothing, so IsNull covers no attributes defined by this class.
		/// </summary>
		private void InitialiseAttributes()
		{
		}
		#endregion

		#region Constructor logic
		/// <summary>Initializes a new instance of the <see cref="RuleSetGroup"/> class.</summary>
		public RuleSetGroup()
		{
			InitialiseAttributes();
			m_IsNull = new RuleSetGroupIsNull(Attributes);
		}
		#endregion

		#region Association Access Property Members
		/// <summary>Association members: Usage: Gets the RuleSetGroup AeeRuleGroup. RuleSetGroup.AeeRuleGroup;</summary>
		/// <value>Owner Type<see cref="AeeRuleGroup"/></value>
		public AeeRuleGroup AeeRuleGroup
		{
			// An empty link gives null, and a linked object of another type throws
			// InvalidCastException.
			get { return (AeeRuleGroup) Associated[Association.AeeRuleGroup].AsObject; }
			// The setter replaces the list entry under the AeeRuleGroup key. That key matches the
			// one Association attribute whose first argument is AeeRuleGroup.
			set { Associated[Association.AeeRuleGroup].AsList.Replace(value); }
		}
		#endregion

		/// <summary>Provides propertynames for all non-key xml-associations of <see cref="RuleSetGroup"/>.</summary>
		public static class Association
		{
			/// <summary>Usage: RuleSetGroup.Association.AeeRuleGroup;</summary>
			public const string AeeRuleGroup = "AeeRuleGroup";
		}
	}
}
