/*
 * Reports whether the Active and Description entries of its attribute table hold a null Value,
 * each through its own lookup, with nothing cached between calls.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyTransRuleGroupIsNull : IsNullHelper
	{
		public CompanyTransRuleGroupIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool Active { get {return this.m_Attributes["Active"].Value == null;}}
		public bool Description { get {return this.m_Attributes["Description"].Value == null;}}
	} // end CompanyTransRuleGroupIsNull
}

#pragma warning restore 1591
