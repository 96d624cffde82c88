/*
 * Reports whether the ExcludedWord entry of a global blacklist record holds null; unlike the
 * company blacklist helper, it has no CompanyCode check.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class PasswordBlacklistGlobalIsNull : IsNullHelper
	{
		public PasswordBlacklistGlobalIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean ExcludedWord
		{
			get
			{
				return m_Attributes["ExcludedWord"].Value == null;
			}
		}

	}
}
