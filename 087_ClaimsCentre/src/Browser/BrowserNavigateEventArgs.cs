using System;
using System.ComponentModel;

namespace ClaimsCentre.Browser
{
	/// <summary>
	/// EventArgs to let NavigationAllowed event handlers cancel browser navigation
	/// </summary>
	public class BrowserNavigateEventArgs : CancelEventArgs
	{
		private string url;

		#region constructor for synthetic events
		/// <summary>
		/// Allow for differentiation between synthetic and natural 
		/// click events.
		/// </summary>
		/// <param name="url">The URL being navigated to</param>
		/// <param name="cancel">Whether to cancel the navigate event</param>
		public BrowserNavigateEventArgs(string url, bool cancel) : base(cancel)
		{
			this.url = url;
		}
		#endregion

		#region Url property
		public string Url
		{
			get
			{
				return url;
			}
		}
		#endregion
	}
}
