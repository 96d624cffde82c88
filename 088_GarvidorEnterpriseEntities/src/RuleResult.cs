/*
 * Holds the result value of one rule as a single string attribute named Value. The constructor
 * first registers that attribute and then builds the IsNull helper over the attribute collection.
 * The Value property reads and writes the entry under the same name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	///<p>The result of running one rule of a rule set.</p>
	///</summary>
	///<remarks>
	///<p>As defined in SCRS 4003.</p>
	///</remarks>
	///<example>
	///No example available
	///</example>
	[PersistenceInfo("OBID", "RLRSLT", "LOGICALENGINE_NET")]
	[Association("RuleResultFailed", "AeeRuleGroup", 1, AggregationType.Whole, false)]
	[Association("RuleResultPassed", "AeeRuleGroup", 1, AggregationType.Whole, false)]
	[Serializable]
	public class RuleResult : DocumentEntity
	{
		#region table Association names
		#endregion

		#region Initialise Attributes
		private RuleResultIsNull m_IsNull;
		
		/// <summary>
		/// Contains a public void save(XmlNode documentNode) method. Usage: RuleResult.IsNull.save(document-node);
		/// </summary>
		public RuleResultIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion

		#region InitialiseAttributes()
		private void InitialiseAttributes()
		{
			// Registers Value as a string under the key that the Value property also uses, so the
			// key and the Attribute.Value constant must stay in step.
			base.AddAttributeInfo(Attribute.Value, 0, typeof(System.String));
		}
		#endregion

		#region Constructor logic
		/// <summary>Initializes a new instance of the <see cref="RuleResult"/> class.</summary>
		public RuleResult()
		{
			InitialiseAttributes();
			// This runs after InitialiseAttributes, so the helper receives the collection once
			// Value is registered.
			m_IsNull = new RuleResultIsNull(Attributes);
		}
		#endregion

		#region Attribute Property Members
		/// <summary>The result value of the rule.</summary>
		public System.String Value
		{
			// The as cast returns null, rather than throwing, when the stored value is null or is
			// not a string.
			get { return Attributes[Attribute.Value].Value as System.String; }
			set { Attributes[Attribute.Value].Value = value; }
		}
		#endregion

		/// <summary>Provides methodnames for all non-key xml-attributes of <see cref="RuleResult"/>.</summary>
		public static class Attribute
		{
			/// <summary>The result value of the rule.</summary>
			public const string Value = "Value";
		}
	}
}
