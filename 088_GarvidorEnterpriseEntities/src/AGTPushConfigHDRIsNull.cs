/*
 * Gives null checks for the endpoint and credential settings of a push configuration, each read
 * fresh from the attribute table held by IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushConfigHDRIsNull : IsNullHelper
	{
		public AGTPushConfigHDRIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool ClientCredentials
		{
			get
			{
				return (m_Attributes[ "ClientCredentials" ].Value == null);

			}

		}
		 /// <summary>
		 /// EndPointPassword and EndPointUser are separate keys, so either can be null alone.
		 /// </summary>
		 public bool EndPointPassword
		{
			get
			{
				return (m_Attributes[ "EndPointPassword" ].Value == null);

			}

		}
		 public bool EndPointUser
		{
			get
			{
				return (m_Attributes[ "EndPointUser" ].Value == null);

			}

		}
		 /// <summary>
		 /// IsREST is reported for presence only; a value of false still gives false here.
		 /// </summary>
		 public bool IsREST
		{
			get
			{
				return (m_Attributes[ "IsREST" ].Value == null);

			}

		}
		 public bool NetworkCredential
		{
			get
			{
				return (m_Attributes[ "NetworkCredential" ].Value == null);

			}

		}
		 public bool WSBinding
		{
			get
			{
				return (m_Attributes[ "WSBinding" ].Value == null);

			}

		}

	}
}
