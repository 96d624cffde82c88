/*
 * Answers whether the Scope entry in the attribute table handed to the base class currently holds
 * a null value.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class AuthScopeIsNull : IsNullHelper
	{
		public AuthScopeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean Scope
		{
			get
			{
				return m_Attributes["Scope"].Value == null;
			}
		}

	}
}
