/*
 * Hands the attribute table to the base helper and declares no field checks of its own.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ClientAppScopeIsNull : IsNullHelper
	{
		public ClientAppScopeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

	}
}
