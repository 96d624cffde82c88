/*
 * Reports whether a company blacklist record's CompanyCode and ExcludedWord values are null. Both
 * are read by exact key from the attribute table.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class PasswordBlacklistIsNull : IsNullHelper
	{
		public PasswordBlacklistIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean CompanyCode
		{
			get
			{
				return m_Attributes["CompanyCode"].Value == null;
			}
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
