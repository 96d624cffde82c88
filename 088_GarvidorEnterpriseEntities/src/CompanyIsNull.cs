/*
 * Checks the Company_Key and Company_Name entries of its attribute table for a null Value, using
 * the underscored key names exactly as written.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyIsNull : IsNullHelper
	{
		public CompanyIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool Company_Key { get {return this.m_Attributes["Company_Key"].Value == null;}}
		public bool Company_Name { get {return this.m_Attributes["Company_Name"].Value == null;}}
	} // end CompanyIsNull
}

#pragma warning restore 1591
