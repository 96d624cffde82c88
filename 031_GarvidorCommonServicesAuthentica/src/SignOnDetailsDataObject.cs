/*
 * Carries the values of a SignOnDetails entity as a serializable object: company code, user name,
 * password and a remember-me flag. The copying constructor takes each value that is not null, and
 * CopyBack writes all five fields, including the identifier, back onto an entity.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class SignOnDetailsDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_CompanyCode;

		private string m_Password;

		/// <summary>
		/// This is false when the entity's RememberMe is null, and CopyBack then writes false.
		/// </summary>
		private bool m_RememberMe;

		private string m_Username;

		public SignOnDetailsDataObject(SignOnDetails copyFrom)
		{
			// Only the identifier skips the IsNull test, so the three strings stay null and the
			// flag stays false when the entity reports them as null.
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.CompanyCode)) m_CompanyCode = copyFrom.CompanyCode;
			if (!(copyFrom.IsNull.Password)) m_Password = copyFrom.Password;
			if (!(copyFrom.IsNull.RememberMe)) m_RememberMe = copyFrom.RememberMe;
			if (!(copyFrom.IsNull.Username)) m_Username = copyFrom.Username;
		}

		public SignOnDetailsDataObject()
		{
		}

		public void CopyBack(SignOnDetails copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Password = m_Password;
			copyTo.RememberMe = m_RememberMe;
			copyTo.Username = m_Username;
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

		// Property 'CompanyCode'
		public string CompanyCode
		{
			get
			{
				return m_CompanyCode;
			}
			set
			{
				m_CompanyCode = value;
			}
		}

		// Property 'Password'
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				m_Password = value;
			}
		}

		// Property 'RememberMe'
		public bool RememberMe
		{
			get
			{
				return m_RememberMe;
			}
			set
			{
				m_RememberMe = value;
			}
		}

		// Property 'Username'
		public string Username
		{
			get
			{
				return m_Username;
			}
			set
			{
				m_Username = value;
			}
		}
	}
}
