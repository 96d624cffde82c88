/*
 * Holds proxy settings: server, domain, user name, password and a flag for default credentials. It
 * is the far end of the ProxyDetails association that SignOnDetails declares. Every value is kept
 * in the inherited Attributes collection under the nested Attribute constants, and the constructor
 * registers them before building the IsNull companion.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "PRXDET")]
	[Association("ProxyDetails", "SignOnDetails", 1, AggregationType.Shared, false)]
	public class ProxyDetails : DocumentEntity
	{
		private ProxyDetailsIsNull m_IsNull;

		public ProxyDetailsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// The four strings are registered with 100 and the flag with 0.
			AddAttributeInfo(ProxyDetails.Attribute.ProxyDomain, 100, typeof (string));
			AddAttributeInfo(ProxyDetails.Attribute.ProxyPassword, 100, typeof (string));
			AddAttributeInfo(ProxyDetails.Attribute.ProxyServer, 100, typeof (string));
			AddAttributeInfo(ProxyDetails.Attribute.ProxyUsername, 100, typeof (string));
			AddAttributeInfo(ProxyDetails.Attribute.UseDefaultCredentials, 0, typeof (bool));
		}

		public ProxyDetails() 
		{
			InitialiseAttributes();
			m_IsNull = new ProxyDetailsIsNull(Attributes);
		}

		/// <summary>
		/// The string getters use as, so any stored value that is not a string comes back as null.
		/// </summary>
		public string ProxyDomain
		{
			get
			{
				return Attributes[ProxyDetails.Attribute.ProxyDomain].Value as string;
			}
			set
			{
				Attributes[ProxyDetails.Attribute.ProxyDomain].Value = value;
			}
		}

		public string ProxyPassword
		{
			get
			{
				return Attributes[ProxyDetails.Attribute.ProxyPassword].Value as string;
			}
			set
			{
				Attributes[ProxyDetails.Attribute.ProxyPassword].Value = value;
			}
		}

		public string ProxyServer
		{
			get
			{
				return Attributes[ProxyDetails.Attribute.ProxyServer].Value as string;
			}
			set
			{
				Attributes[ProxyDetails.Attribute.ProxyServer].Value = value;
			}
		}

		public string ProxyUsername
		{
			get
			{
				return Attributes[ProxyDetails.Attribute.ProxyUsername].Value as string;
			}
			set
			{
				Attributes[ProxyDetails.Attribute.ProxyUsername].Value = value;
			}
		}

		public bool UseDefaultCredentials
		{
			get
			{
				// Unboxes the stored flag, so a null or non-bool value throws instead of reading
				// as false.
				return (bool)Attributes[ProxyDetails.Attribute.UseDefaultCredentials].Value;
			}
			set
			{
				Attributes[ProxyDetails.Attribute.UseDefaultCredentials].Value = value;
			}
		}

		public static class Attribute
		{
			public const string ProxyDomain = "ProxyDomain";
			public const string ProxyPassword = "ProxyPassword";
			public const string ProxyServer = "ProxyServer";
			public const string ProxyUsername = "ProxyUsername";
			public const string UseDefaultCredentials = "UseDefaultCredentials";
		}
	}
}
