/*
 * Checks just two keys, SystemName and VIN, for a null Value in the table passed to the
 * IsNullHelper base; both keys are also checked by CofreIsNull.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CofreSendIsNull : IsNullHelper
	{
		public CofreSendIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool SystemName { get {return this.m_Attributes["SystemName"].Value == null;}}
		public bool VIN { get {return this.m_Attributes["VIN"].Value == null;}}
	} // end CofreSendIsNull
}

#pragma warning restore 1591
