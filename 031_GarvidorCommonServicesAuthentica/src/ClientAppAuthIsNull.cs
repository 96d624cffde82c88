/*
 * Reports whether the ExpirationDate, IssueDate and UserId values in an authorization record's
 * attribute table are null.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ClientAppAuthIsNull : IsNullHelper
	{
		public ClientAppAuthIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean ExpirationDate
		{
			get
			{
				// True only when no expiration value is stored; a date already in the past still
				// gives false.
				return m_Attributes["ExpirationDate"].Value == null;
			}
		}

		public Boolean IssueDate
		{
			get
			{
				return m_Attributes["IssueDate"].Value == null;
			}
		}

		public Boolean UserId
		{
			get
			{
				return m_Attributes["UserId"].Value == null;
			}
		}

	}
}
