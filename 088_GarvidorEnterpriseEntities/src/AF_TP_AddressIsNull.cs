/*
 * Hands an address attribute table to the null-check base, adding no properties.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable ]
	public class AF_TP_AddressIsNull : IsNullHelper
	{
		public AF_TP_AddressIsNull(AttributeHashtable attributes) :
			base(attributes)
		{}
	}
}
