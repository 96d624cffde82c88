/*
 * Only forwards an attribute table to the base helper and defines no field checks.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class Class1IsNull : IsNullHelper
	{
		public Class1IsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

	}
}
