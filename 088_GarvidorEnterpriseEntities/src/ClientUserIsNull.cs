/*
 * Hands a client user's attribute table to the IsNullHelper base and declares no null-check
 * properties of its own.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class ClientUserIsNull : IsNullHelper
	{
		public ClientUserIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
	} // end ClientUserIsNull
}

#pragma warning restore 1591
