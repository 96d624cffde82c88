/*
 * Reports whether the AcceptedDate and UserId entries of an acceptance record's attribute table
 * hold null. Each getter looks its key up on every call.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ClientAppTermsAcceptedIsNull : IsNullHelper
	{
		public ClientAppTermsAcceptedIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean AcceptedDate
		{
			get
			{
				return m_Attributes["AcceptedDate"].Value == null;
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
