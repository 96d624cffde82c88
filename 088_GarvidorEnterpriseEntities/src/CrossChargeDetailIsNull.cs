/*
 * Adds no checks of its own: it only passes the attribute table to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CrossChargeDetailIsNull : IsNullHelper
	{
		public CrossChargeDetailIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
	}
}
