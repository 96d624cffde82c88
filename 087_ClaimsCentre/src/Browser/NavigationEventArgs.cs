/*
 * Carries the navigated URL to NavigationEventHandler subscribers; it cannot change after
 * construction.
 */
using System;
namespace ClaimsCentre.Browser
{
	public class NavigationEventArgs : System.EventArgs
	{
		private string m_url;
		public NavigationEventArgs(string url)
		{
			m_url = url;
		}

		public string Url
		{
			get
			{
				return m_url;
			}
		}
	}
}
