using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AxSHDocVw;

namespace ClaimsCentre.Browser
{
	/// <summary>
	/// ActiveX control for displaying HTML.
	/// </summary>
	public class HtmlControl : AxSHDocVw.AxWebBrowser
	{
		#region constants

		public const int OLEIVERB_UIACTIVATE = (-4);
		public const string BLANK_URL = "about:blank";

		#endregion

		#region unmanaged method imports

		[DllImport("ole32.dll")]
		private static extern void CoFreeUnusedLibraries();

		[DllImport("ole32.dll")]
		private static extern void CoFreeUnusedLibrariesEx(
				int dwUnloadDelay, int dwReserved);

		#endregion 

		#region public members
		public string CascadingStyleSheet
		{
			get
			{
				return m_cssStyleSheet;
			}
			set
			{
				m_cssStyleSheet = value;
				ApplyCascadingStyleSheet();
			}
		}

		public string Url
		{
			set { m_url = value; }
		}

		public string Html
		{
			set { m_html = value; }
		}

		/// <summary>
		/// Called after the underlying ActiveX control is created and the window
		/// has been created underneath it.  Causes DelayedInitialize to run
		/// afterwards (probably the 1st message handled after creation is finished),
		/// to give the design environment and form a chance to set up its stuff first.
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			this.Navigate(HtmlControl.BLANK_URL); // set an initial URL
			MethodInvoker mi = new MethodInvoker(DelayedInitialize);
			BeginInvoke(mi); 
		}

		/// <summary>
		/// Called after all the init components of the form are done and the 
		/// underlying ActiveX object has been hooked into the .NET wrapper.
		/// Applies our specified HTML if we have one. Also inits the OLE 
		/// object so that clicks and keystrokes work inside it.
		/// </summary>
		public void DelayedInitialize()
		{
			m_initialized = true;

			if (!string.IsNullOrEmpty(m_html)) ApplyBody(m_html);

			UIActivate();

			ApplyCascadingStyleSheet();
		}

		private void UIActivate()
		{
			this.DoVerb(OLEIVERB_UIACTIVATE);
		}

		/// <summary>
		/// Updates the innerHTML of the document body
		/// </summary>
		/// <param name="value"></param>
		private void ApplyBody(string value)
		{
			if (m_initialized)
			{
				IHTMLElement body = null;

				// get the document object out of the ActiveX control
				IHTMLDocument2 doc = (IHTMLDocument2)this.Document;

				if (doc != null)
					body = doc.GetBody();

				if (body != null)
				{
					// initialise it, to allow keyboard and mouse input
					this.UIActivate();

					// fill in the all-important innerHTML
					body.SetInnerHTML(value);
				}
				else
				{
				}
			}
		}

		private void ApplyCascadingStyleSheet()
		{
			if (m_initialized)
			{
				// get the document object out of the ActiveX control
				IHTMLDocument2 doc = (IHTMLDocument2)this.Document;


				if (doc != null)
				{
					if (!string.IsNullOrEmpty(m_cssStyleSheet))
						doc.CreateStyleSheet(m_cssStyleSheet, 0);
				}
			}
		}
		
		public override void GoBack()
		{
			try
			{
				base.GoBack();
			}
			catch
			{
			}
		}

		public override void GoForward()
		{
			try
			{
				base.GoForward();
			}
			catch
			{
			}
		}

		public void BrowserRefresh()
		{
			object dummy = null;
			Refresh2(ref dummy);
		}
		#endregion

		#region private members
		private string m_url = string.Empty;
		private string m_html = string.Empty;
		private string m_cssStyleSheet = string.Empty;
		private bool m_initialized = false;
		#endregion

		#region boilerplate
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!this.IsDisposed)
				{
					if (this.GetOcx() != null)
					{
						if (LocationURL != HtmlControl.BLANK_URL)
						{
							this.Visible = false;
							this.Navigate(HtmlControl.BLANK_URL);
						}

						// loop till we've actually got there
						while (this.Busy)
							Application.DoEvents();

						this.Quit();
					}

					CoFreeUnusedLibraries();

					CoFreeUnusedLibrariesEx(0, 0);
				}
			}			
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Implementation of Navigate() in .net version above, which i found didn't work.
		/// </summary>
		/// <param name="url">URL to navigate to</param>
		public void Navigate(string url)
		{
			object flags       = 0;
			object targetFrame = String.Empty;
			object postData    = String.Empty;
			object headers     = String.Empty;

			this.Navigate(url, ref flags, ref targetFrame, ref postData, ref headers);
		}
		#endregion
		public HtmlControl() : base()
		{
			
		}
	}
}
