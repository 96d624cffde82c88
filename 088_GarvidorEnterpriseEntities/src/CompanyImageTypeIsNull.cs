/*
 * Tests the IsActive and IsDefault entries for null; a stored false is a value, so each getter
 * returns true only when its entry's Value is null.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyImageTypeIsNull : IsNullHelper
	{
		public CompanyImageTypeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool IsActive { get {return this.m_Attributes["IsActive"].Value == null;}}
		public bool IsDefault { get {return this.m_Attributes["IsDefault"].Value == null;}}
	} // end CompanyImageTypeIsNull
}

#pragma warning restore 1591
