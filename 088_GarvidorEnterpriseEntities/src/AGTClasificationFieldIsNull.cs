/*
 * Adds no null checks of its own; it only forwards the attribute table to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTClasificationFieldIsNull : IsNullHelper
	{
		public AGTClasificationFieldIsNull(AttributeHashtable attributes ) : base(attributes){}

	}
}
