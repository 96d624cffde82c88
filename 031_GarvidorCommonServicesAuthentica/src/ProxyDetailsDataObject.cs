/*
 * Carries the proxy settings of a ProxyDetails entity as a serializable object: server, domain,
 * user name, password and a flag for using default credentials. The copying constructor takes each
 * value that is not null, the properties expose and change the values, and CopyBack writes all six
 * fields back onto an entity.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class ProxyDetailsDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_ProxyDomain;

		/// <summary>
		/// Like the other string fields, this is copied as it is, and this class does not transform
		/// it.
		/// </summary>
		private string m_ProxyPassword;

		private string m_ProxyServer;

		private string m_ProxyUsername;

		/// <summary>
		/// This is false when the entity value is null, and CopyBack then writes false.
		/// </summary>
		private bool m_UseDefaultCredentials;

		public ProxyDetailsDataObject(ProxyDetails copyFrom)
		{
			// The identifier is copied without a check, and each of the five settings below is
			// copied only when its IsNull flag is false.
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.ProxyDomain)) m_ProxyDomain = copyFrom.ProxyDomain;
			if (!(copyFrom.IsNull.ProxyPassword)) m_ProxyPassword = copyFrom.ProxyPassword;
			if (!(copyFrom.IsNull.ProxyServer)) m_ProxyServer = copyFrom.ProxyServer;
			if (!(copyFrom.IsNull.ProxyUsername)) m_ProxyUsername = copyFrom.ProxyUsername;
			if (!(copyFrom.IsNull.UseDefaultCredentials)) m_UseDefaultCredentials = copyFrom.UseDefaultCredentials;
		}

		public ProxyDetailsDataObject()
		{
		}

		public void CopyBack(ProxyDetails copyTo)
		{
			// Strings that the constructor left null are written back as null, and a skipped flag
			// is written back as false.
			copyTo.OID.OBID = m_OBID;
			copyTo.ProxyDomain = m_ProxyDomain;
			copyTo.ProxyPassword = m_ProxyPassword;
			copyTo.ProxyServer = m_ProxyServer;
			copyTo.ProxyUsername = m_ProxyUsername;
			copyTo.UseDefaultCredentials = m_UseDefaultCredentials;
		}

		// Property 'OBID'
		public System.Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}

		// Property 'ProxyDomain'
		public string ProxyDomain
		{
			get
			{
				return m_ProxyDomain;
			}
			set
			{
				m_ProxyDomain = value;
			}
		}

		// Property 'ProxyPassword'
		public string ProxyPassword
		{
			get
			{
				return m_ProxyPassword;
			}
			set
			{
				m_ProxyPassword = value;
			}
		}

		// Property 'ProxyServer'
		public string ProxyServer
		{
			get
			{
				return m_ProxyServer;
			}
			set
			{
				m_ProxyServer = value;
			}
		}

		// Property 'ProxyUsername'
		public string ProxyUsername
		{
			get
			{
				return m_ProxyUsername;
			}
			set
			{
				m_ProxyUsername = value;
			}
		}

		// Property 'UseDefaultCredentials'
		public bool UseDefaultCredentials
		{
			get
			{
				return m_UseDefaultCredentials;
			}
			set
			{
				m_UseDefaultCredentials = value;
			}
		}
	}
}
