using System.Text.RegularExpressions;

namespace ClaimsCentre.Browser
{
	/// <summary>
	/// Helper class to make it simpler to set event handlers of NavigationEvent
	/// to be raised only for selected URLs
	/// </summary>
	public class UrlMatchingNavigationHandler
	{
		Regex m_urlPattern;
		NavigationEventHandler m_handler;
		private UrlMatchingNavigationHandler(Regex urlPattern, NavigationEventHandler handler)
		{
			m_urlPattern = urlPattern;
			m_handler = handler;
		}

		/// <summary>
		/// Creates a NavigationEvent handler which only raises the supplied
		/// NavigationEventHandler if the sequence URL matches the specified regex
		/// </summary>
		/// <param name="urlPattern">Regex that URL must match</param>
		/// <param name="handler">Navigation event handler to call if URL matches</param>
		/// <returns>Newly created NavigationEventHandler</returns>
		public static NavigationEventHandler CreateHandler
			(Regex urlPattern, NavigationEventHandler handler)
		{
			UrlMatchingNavigationHandler helper = new
				UrlMatchingNavigationHandler(urlPattern,handler);
			return new NavigationEventHandler(helper.MatchAndRaise);
		}

		public void MatchAndRaise(object sender, NavigationEventArgs e)
		{
			if(m_urlPattern.IsMatch(e.Url))
			{
				m_handler(sender,e);
			}
		}
	}
}
