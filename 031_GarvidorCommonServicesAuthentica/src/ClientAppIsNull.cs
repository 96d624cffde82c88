/*
 * Reports whether each stored value of a client application record is null, with one Boolean
 * property per field, reading from the attribute table given to the base class. Every getter
 * indexes that table with a literal key and compares the entry's Value with null. Nothing is
 * cached, so each call reflects the table's current contents. A property returns true only for a
 * missing value, never for an empty string or a zero.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ClientAppIsNull : IsNullHelper
	{
		public ClientAppIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean CompanyCode
		{
			get
			{
				// The string key must match the attribute name exactly; the property name plays no
				// part in the lookup.
				return m_Attributes["CompanyCode"].Value == null;
			}
		}

		public Boolean CreationBy
		{
			get
			{
				return m_Attributes["CreationBy"].Value == null;
			}
		}

		public Boolean CreationDate
		{
			get
			{
				return m_Attributes["CreationDate"].Value == null;
			}
		}

		public Boolean DefaultCallback
		{
			get
			{
				return m_Attributes["DefaultCallback"].Value == null;
			}
		}

		public Boolean DefaultFilterId
		{
			get
			{
				return m_Attributes["DefaultFilterId"].Value == null;
			}
		}

		public Boolean Description
		{
			get
			{
				return m_Attributes["Description"].Value == null;
			}
		}

		public Boolean Email
		{
			get
			{
				return m_Attributes["Email"].Value == null;
			}
		}

		public Boolean Firstname
		{
			get
			{
				return m_Attributes["Firstname"].Value == null;
			}
		}

		public Boolean IsInternal
		{
			get
			{
				return m_Attributes["IsInternal"].Value == null;
			}
		}

		public Boolean Lastname
		{
			get
			{
				return m_Attributes["Lastname"].Value == null;
			}
		}

		public Boolean LastUpdatedDate
		{
			get
			{
				return m_Attributes["LastUpdatedDate"].Value == null;
			}
		}

		public Boolean Name
		{
			get
			{
				return m_Attributes["Name"].Value == null;
			}
		}

		public Boolean PostLogoutRedirectUri
		{
			get
			{
				return m_Attributes["PostLogoutRedirectUri"].Value == null;
			}
		}

		public Boolean Secret
		{
			get
			{
				// Only the presence of the secret is tested; its value is never returned from this
				// helper, which yields a Boolean.
				return m_Attributes["Secret"].Value == null;
			}
		}

		public Boolean SsoEnabled
		{
			get
			{
				return m_Attributes["SsoEnabled"].Value == null;
			}
		}

		public Boolean Status
		{
			get
			{
				return m_Attributes["Status"].Value == null;
			}
		}

		public Boolean UpdatedBy
		{
			get
			{
				return m_Attributes["UpdatedBy"].Value == null;
			}
		}

	}
}
