/*
 * Passes a record's attribute table to the base helper and adds no per-field null checks of its
 * own.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class AppAuthScopeIsNull : IsNullHelper
	{
		public AppAuthScopeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

	}
}
