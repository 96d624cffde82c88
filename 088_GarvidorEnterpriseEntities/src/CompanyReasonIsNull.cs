/*
 * Exposes one check, CustomDescription, which returns true only when the entry under that key in
 * the base's attribute table has a null Value.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyReasonIsNull : IsNullHelper
	{
		public CompanyReasonIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool CustomDescription { get {return this.m_Attributes["CustomDescription"].Value == null;}}
	} // end CompanyReasonIsNull
}

#pragma warning restore 1591
