/*
 * Looks up user-facing sign-on messages in the resources tied to this type. It maps each
 * SignOnStatusEnum value to a resource named after it and uses fixed names for general service,
 * communications and proxy failures. A missing resource gives a visible placeholder rather than
 * null.
 */
using System.Resources;

using Garvidor.Common.Services.Authentication.Entities;

namespace ClaimsCentre.SignOn
{
	/// <summary>
	/// Summary description for SignOnMessages.
	/// </summary>
	public class SignOnMessages
	{
		private static ResourceManager m_resourceManager;
		/// <summary>
		/// The private constructor blocks instances, and the static constructor creates the shared
		/// ResourceManager once, before first use.
		/// </summary>
		private SignOnMessages () 
		{}

		static SignOnMessages() 
		{
			m_resourceManager =  new ResourceManager(typeof(SignOnMessages));
		}

		/// <summary>
		/// Returns the status message associated with a SignOnStatusEnum value.
		/// </summary>
		/// <param name="status">The status enum</param>
		/// <returns>The status message string</returns>
		public static string GetMessage(SignOnStatusEnum status)
		{
			// For example, SignOnStatusEnum.SubscriptionExpired looks up the resource named
			// Status.SubscriptionExpired.
			return GetMessage("Status." + status);
		}

		/// <summary>
		/// Returns the Resource string from the Message class given a resource name.
		/// </summary>
		/// <param name="resource">The resource name.</param>
		/// <returns>The resource string.</returns>
		public static string GetMessage(string resource)
		{			
			string str = m_resourceManager.GetString(resource);
			// Callers always get a string; an unknown name such as Status.Foo returns the text
			// "(Unknown resource: Status.Foo)".
			if (str == null)
			{
				str = "(Unknown resource: " + resource + ")";
			}
			
			return str;
		}

		/// <summary>
		/// Returns a general service failure message string
		/// </summary>
		public static string ServiceFailureMessage
		{
			get 
			{
				return GetMessage("General.ServiceFailure"); 
			}

		}

		/// <summary>
		/// Returns a general network communications failure message string
		/// </summary>
		public static string CommunicationsFailureMessage
		{
			get 
			{
				return GetMessage("General.CommunicationsFailure"); 
			}
		}

		/// <summary>
		/// Returns a general proxy communications failure message string
		/// </summary>
		public static string ProxyCommunicationsFailureMessage
		{
			get 
			{
				return GetMessage("General.ProxyFailure"); 
			}
		}
	}
}
