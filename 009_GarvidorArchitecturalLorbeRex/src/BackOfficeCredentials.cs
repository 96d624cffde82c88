using System;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// Credentials used to log into the LorbeRex service.
	/// </summary>
	public class BackOfficeCredentials
	{
		private string m_companyCode;
		private string m_username;
		private string m_password;

		/// <summary>
		/// Credentials used to log into the LorbeRex service.
		/// </summary>
		/// <param name="companyCode">Code used to identify the AMS. This value is compared against the AMS.Code database column.</param>
		/// <param name="username">Identifies the username</param>
		/// <param name="password">Password associated with the username parameter.</param>
		public BackOfficeCredentials(string companyCode, string username, string password)
		{
			if (string.IsNullOrEmpty(companyCode))
			{ throw new ArgumentNullException("companyCode"); }

			if (string.IsNullOrEmpty(username))
			{ throw new ArgumentNullException("username"); }

			if (string.IsNullOrEmpty(password))
			{ throw new ArgumentNullException("password"); }

			m_companyCode = companyCode;
			m_username = username;
			m_password = password;
		}

		/// <summary>
		/// Gets the AMS code
		/// </summary>
		public string CompanyCode
		{
			get { return m_companyCode; }
		}

		/// <summary>
		/// Gets the LorbeRex username
		/// </summary>
		public string Username
		{
			get { return m_username; }
		}

		/// <summary>
		/// Gets the LorbeRex password
		/// </summary>
		public string Password
		{
			get { return m_password; }
		}	
	}
}
