/*
 * Reports whether each service-call setting (company URL, service and method names, web service
 * type, validity flags and message) holds a null Value in the base attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushConfigINSIsNull : IsNullHelper
	{
		public AGTPushConfigINSIsNull(AttributeHashtable attributes ) : base(attributes){}

		 /// <summary>
		 /// Like IsValidConfiguration below, this gives the presence of the flag, not the flag's
		 /// value.
		 /// </summary>
		 public bool IsValdetiaCompany
		{
			get
			{
				return (m_Attributes[ "IsValdetiaCompany" ].Value == null);

			}

		}
		 public bool IsValidConfiguration
		{
			get
			{
				return (m_Attributes[ "IsValidConfiguration" ].Value == null);

			}

		}
		 public bool Message
		{
			get
			{
				return (m_Attributes[ "Message" ].Value == null);

			}

		}
		 public bool MethodName
		{
			get
			{
				return (m_Attributes[ "MethodName" ].Value == null);

			}

		}
		 public bool ServiceName
		{
			get
			{
				return (m_Attributes[ "ServiceName" ].Value == null);

			}

		}
		 public bool TypeWebServices
		{
			get
			{
				return (m_Attributes[ "TypeWebServices" ].Value == null);

			}

		}
		 /// <summary>
		 /// UrlCompany is only tested for null; the URL is not parsed or validated.
		 /// </summary>
		 public bool UrlCompany
		{
			get
			{
				return (m_Attributes[ "UrlCompany" ].Value == null);

			}

		}

	}
}
