/*
 * Checks two keys, Company_Name and TerminalID, for a null Value; Company_Name is the same
 * underscored key that CompanyIsNull uses, though each class reads its own table.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyTerminalIsNull : IsNullHelper
	{
		public CompanyTerminalIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool Company_Name { get {return this.m_Attributes["Company_Name"].Value == null;}}
		public bool TerminalID { get {return this.m_Attributes["TerminalID"].Value == null;}}
	} // end CompanyTerminalIsNull
}

#pragma warning restore 1591
