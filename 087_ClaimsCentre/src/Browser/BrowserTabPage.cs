using System;
using System.Windows.Forms;

namespace ClaimsCentre.Browser
{
	public class BrowserTabPage : TabPage
	{
		private string title;
		private BrowserControl browserControl1;
		private string url = null;

		#region NavigationCompleted
		public event NavigationEventHandler NavigationCompleted;
		#endregion

		#region BrowserClosed event
		public event EventHandler BrowserClosed;
		#endregion

		#region constructor with title and url
		/// <summary>
		/// Initializes the TabPage, including the BrowserControl inside this Tabpage
		/// </summary>
		/// <param name="Title">The name to display</param>
		/// <param name="Url">The URL to navigate to when initialized</param>
		public BrowserTabPage(string Title, string Url) : base()
		{
			this.title = Title;
			this.url = Url;
			this.Text = title;

			InitializeComponent();
			browserControl1.InitialURL = url;
			browserControl1.NavigationCompleted += new NavigationEventHandler(RaiseNavigationCompletedEvent);
			browserControl1.CloseRequested += new EventHandler(OnBrowserClosed);
		}
		#endregion

		#region Navigate method
		/// <summary>
		/// Causes controlled browser to go the the specified URL
		/// </summary>
		/// <param name="Url">URL to go to</param>
		public void Navigate(string Url)
		{
			browserControl1.Navigate(Url);
		}
		#endregion 
		
		#region boilerplate
		private void InitializeComponent()
		{
			this.browserControl1 = new BrowserControl();
			// browserControl1
			this.browserControl1.Dock = DockStyle.Fill;
			this.browserControl1.InitialURL = null;
			this.browserControl1.Location = new System.Drawing.Point(17, 17);
			this.browserControl1.Name = "browserControl1";
			this.browserControl1.Size = new System.Drawing.Size(280, 192);
			this.browserControl1.TabIndex = 0;
			this.Controls.Add(this.browserControl1);
		}
		#endregion

		#region private methods that are event handlers

		/// <summary>
		/// Called when our browser control raises a NavigationCompleted event,
		/// and raises a corresponding NavigationCompleted event on behalf of the BrowserControl
		/// </summary>
		/// <param name="sender">The object raising the event</param>
		/// <param name="e">The event arguments</param>
		private void RaiseNavigationCompletedEvent(object sender, NavigationEventArgs e)
		{
			NavigationEventHandler handler = NavigationCompleted;
			if(handler != null)
			{
				handler(this, e);
			}
		}

		private void OnBrowserClosed(object sender, EventArgs e)
		{
			EventHandler handler = BrowserClosed;
			if(handler != null)
			{
				handler(this, e);
			}
		}

		#endregion
	}
}
