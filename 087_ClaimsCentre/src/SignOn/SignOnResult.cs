/*
 * Unpacks a successful login's ReturnValue into the applications the user may use, the days before
 * the password expires, the cookie text and the configuration. It exposes these values through
 * read-only properties. PerformLogin builds it only after the service reported a Success status,
 * and passes it on inside LoginEventArgs.
 */
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Architectural.WebServiceUtilities;

namespace ClaimsCentre.SignOn
{
	/// <summary>
	/// Summary description for SignOnResult.
	/// </summary>
	public class SignOnResult
	{
		/// <summary>
		/// Each field is set once in the constructor, and no member changes it afterwards.
		/// </summary>
		private WelmelioConfiguration m_configuration;
		private EntityList m_applications;
		private string m_cookie;
		private int m_daysBeforePasswordExpiry;

		/// <summary>
		/// Each value is read by its fixed name, and the typed AppDefinition list is cast to the
		/// untyped EntityList that Applications exposes.
		/// </summary>
		public SignOnResult(ReturnValue webResult)
		{

			// Query the result for the applications the current user has rights to
			m_applications = (EntityList) webResult.GetEntityList<AppDefinition>("Applications");

			// Query the result for the days before password expiry.
			m_daysBeforePasswordExpiry = webResult.GetInt32("DaysBeforePasswordExpiry");

			// Query the result for the cookie text
			m_cookie = webResult["Cookie"];

			// Query the result for the configuration.
			m_configuration = webResult.GetEntity<WelmelioConfiguration>("Configuration");
		}

		/// <summary>
		/// Read only property which returns an EntityList of all applications the user is allowed to use.
		/// </summary>
		public EntityList Applications
		{
			get { return m_applications; }
		}

		/// <summary>
		/// Read only property which returns the cookie text.
		/// </summary>
		public string Cookie
		{
			get { return m_cookie; }
		}

		/// <summary>
		/// Read only property which returns the configuration.
		/// </summary>
		public WelmelioConfiguration Configuration
		{
			get { return m_configuration;}
		}

		/// <summary>
		/// Read only property which returns the days before password expiry.
		/// </summary>
		public int DaysBeforePasswordExpiry
		{
			get { return m_daysBeforePasswordExpiry; }
		}
	}
}
