/*
 * Reports whether the Bucket, ExpirationDate, Handle and Key values of a key record's attribute
 * table are null.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class CryptoKeyIsNull : IsNullHelper
	{
		public CryptoKeyIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean Bucket
		{
			get
			{
				return m_Attributes["Bucket"].Value == null;
			}
		}

		public Boolean ExpirationDate
		{
			get
			{
				return m_Attributes["ExpirationDate"].Value == null;
			}
		}

		public Boolean Handle
		{
			get
			{
				return m_Attributes["Handle"].Value == null;
			}
		}

		public Boolean Key
		{
			get
			{
				// Only presence is tested; the key material itself never leaves this helper, which
				// returns a Boolean.
				return m_Attributes["Key"].Value == null;
			}
		}

	}
}
