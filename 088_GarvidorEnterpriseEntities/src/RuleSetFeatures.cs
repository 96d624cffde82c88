/*
 * Links one rule set to one feature offered to a company, with no attributes of its own. Both
 * links are declared with multiplicity 1 in the class's Association attributes. The properties
 * reach each link by looking up its name in Associated. The constructor follows the same order as
 * the other records: it registers attributes (none here) and then builds the IsNull helper over
 * Attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	///<p>Represents the association of a rule set to a feature and company.</p>
	///</summary>
	///<remarks>
	/// <p>This entity defines the link between a rule set and one of the estimating
	/// features and partners.</p>
	/// <p>As defined in SCRS 004003[7] and[10].</p>
	///</remarks>
	///<example>
	///No example available
	///</example>
	[PersistenceInfo("OBID", "RSTFST", "GalvoVan_NET")]
	[Association("FeatureByCompany", "FeaturesByCompany", 1, AggregationType.Whole, true)]
	[Association("AeeRuleSet", "AeeRuleSet", 1, AggregationType.Whole, true)]
	[Serializable]
	public class RuleSetFeatures : DocumentEntity
	{
		#region table Association names
		#endregion

		#region Initialise Attributes
		private RuleSetFeaturesIsNull m_IsNull;
		
		/// <summary>
		/// Contains a public void save(XmlNode documentNode) method. Usage: RuleSetFeatures.IsNull.save(document-node);
		/// </summary>
		public RuleSetFeaturesIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion

		#region InitialiseAttributes()
		/// <summary>
		/// Left empty because this record only links other records, so the IsNull helper receives a
		/// collection with nothing registered by this class.
		/// </summary>
		private void InitialiseAttributes()
		{
		}
		#endregion

		#region Constructor logic
		/// <summary>Initializes a new instance of the <see cref="RuleSetFeatures"/> class.</summary>
		public RuleSetFeatures()
		{
			InitialiseAttributes();
			m_IsNull = new RuleSetFeaturesIsNull(Attributes);
		}
		#endregion

		#region Association Access Property Members
		/// <summary>Association members: Usage: Gets the RuleSetFeatures FeaturesByCompany. RuleSetFeatures.FeatureByCompany;</summary>
		/// <value>Owner Type<see cref="FeaturesByCompany"/></value>
		public FeaturesByCompany FeatureByCompany
		{
			// The cast is explicit, so an empty link gives null and an object of another type
			// throws InvalidCastException.
			get { return (FeaturesByCompany) Associated[Association.FeatureByCompany].AsObject; }
			// The getter reads the object view, but the setter writes through the list view with
			// Replace. Both use the FeatureByCompany key, which must match the first argument of
			// the matching Association attribute.
			set { Associated[Association.FeatureByCompany].AsList.Replace(value); }
		}
		/// <summary>Association members: Usage: Gets the RuleSetFeatures AeeRuleSet. RuleSetFeatures.AeeRuleSet;</summary>
		/// <value>Owner Type<see cref="AeeRuleSet"/></value>
		public AeeRuleSet AeeRuleSet
		{
			get { return (AeeRuleSet) Associated[Association.AeeRuleSet].AsObject; }
			// This works like FeatureByCompany, but under the AeeRuleSet key.
			set { Associated[Association.AeeRuleSet].AsList.Replace(value); }
		}
		#endregion

		/// <summary>Provides propertynames for all non-key xml-associations of <see cref="RuleSetFeatures"/>.</summary>
		public static class Association
		{
			/// <summary>Usage: RuleSetFeatures.Association.FeatureByCompany;</summary>
			public const string FeatureByCompany = "FeatureByCompany";
			/// <summary>Usage: RuleSetFeatures.Association.AeeRuleSet;</summary>
			public const string AeeRuleSet = "AeeRuleSet";
		}
	}
}
