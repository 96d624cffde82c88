/*
 * Passes its attribute table to the IsNullHelper base and declares no properties, so it offers
 * only what the base exposes.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CmpReasonDocumentIsNull : IsNullHelper
	{
		public CmpReasonDocumentIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
	} // end CmpReasonDocumentIsNull
}

#pragma warning restore 1591
