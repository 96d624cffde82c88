/*
 * Reports, for seven keys including AttributeName, Selector and ParentUrl, whether the entry in
 * the table given to the IsNullHelper base has a null Value.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class ControlSetIsNull : IsNullHelper
	{
		public ControlSetIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool AttributeName { get {return this.m_Attributes["AttributeName"].Value == null;}}
		/// <summary>
		/// AttributeName and AttributeValue are checked separately, so an entry with a name set and
		/// a null value gives false for AttributeName and true for AttributeValue.
		/// </summary>
		public bool AttributeValue { get {return this.m_Attributes["AttributeValue"].Value == null;}}
		public bool Condition { get {return this.m_Attributes["Condition"].Value == null;}}
		public bool ElementType { get {return this.m_Attributes["ElementType"].Value == null;}}
		public bool Label { get {return this.m_Attributes["Label"].Value == null;}}
		public bool ParentUrl { get {return this.m_Attributes["ParentUrl"].Value == null;}}
		public bool Selector { get {return this.m_Attributes["Selector"].Value == null;}}
	} // end ControlSetIsNull
}

#pragma warning restore 1591
