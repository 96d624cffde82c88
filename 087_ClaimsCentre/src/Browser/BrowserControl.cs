/*
 * Hosts an embedded web browser under a flat toolbar inside a user control. The constructor
 * creates the browser, docks it to fill, hooks its navigate-complete event, then builds the
 * toolbar, and on Load the control opens InitialURL. Toolbar clicks are dispatched by each
 * button's Tag string to history, refresh and stop calls on the browser. Close only raises
 * CloseRequested, and every completed navigation raises NavigationCompleted with the address.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClaimsCentre.Browser
{
    public class BrowserControl : UserControl
    {
        // *** Private fields ***

        #region Private Members

        const string UserAgent = "Mozilla/4.0 (compatible; MSIE" +
                       " 6.0; Garvidor-WELMELIO)";

        private System.ComponentModel.IContainer components;

        private ToolBar m_toolBar;
        private ToolBarButton m_backButton;
        private ToolBarButton m_forwardButton;
        private ToolBarButton m_stopButton;
        private ToolBarButton m_refreshButton;
        private ToolBarButton m_closeButton;
        private ImageList m_toolbarImages;

        private HtmlControl htmlControl;

        #endregion

        public event EventHandler CloseRequested;

        /// <summary>
        /// Read only once, by the Load handler, so it must be set before the control is first
        /// shown.
        /// </summary>
        private string initialURL;

        /// <summary>
        /// Gets or sets the initial URL to load when the control
        /// loads the first time.
        /// </summary>
        public string InitialURL
        {
            get
            {
                return initialURL;
            }
            set
            {
                initialURL = value;
            }
        }

        /// <summary>
        /// Every optional argument is passed as a null reference, so only the address itself
        /// reaches the browser.
        /// </summary>
        public void Navigate(string URL)
        {
            object nullParam  = null;
            object headers = null;
		
            htmlControl.Navigate(URL, 
                ref nullParam, 
                ref nullParam, 
                ref nullParam, 
                ref headers);
        }
        
        public event NavigationEventHandler NavigationCompleted;

        #region Constructor/Destructor

        public BrowserControl()
        {
            this.htmlControl = new HtmlControl();
            // Subscribed before the control can load, so the first navigation started by Load is
            // already reported to the host.
            this.htmlControl.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(HtmlControlNavigateComplete2);
            this.Controls.Add(this.htmlControl);
			// Fill takes the space the toolbar leaves, since the toolbar is added later in
			// InitializeComponent and docks to the top by default.
			this.htmlControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlControl.Visible = true;

            //
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Forms Generated Code

		/// <summary>
		/// Image indexes 0 to 4 in the resource image list must stay in the same order as the Back,
		/// Forward, Refresh, Stop and Close buttons.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BrowserControl));
            this.m_toolBar = new System.Windows.Forms.ToolBar();
            this.m_backButton = new System.Windows.Forms.ToolBarButton();
            this.m_forwardButton = new System.Windows.Forms.ToolBarButton();
            this.m_refreshButton = new System.Windows.Forms.ToolBarButton();
            this.m_stopButton = new System.Windows.Forms.ToolBarButton();
            this.m_closeButton = new System.Windows.Forms.ToolBarButton();
            this.m_toolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_toolBar
            // 
            this.m_toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.m_toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.m_backButton,
            this.m_forwardButton,
            this.m_refreshButton,
            this.m_stopButton,
            this.m_closeButton});
            this.m_toolBar.ButtonSize = new System.Drawing.Size(32, 32);
            this.m_toolBar.Divider = false;
            this.m_toolBar.DropDownArrows = true;
            this.m_toolBar.ImageList = this.m_toolbarImages;
            this.m_toolBar.Location = new System.Drawing.Point(0, 0);
            this.m_toolBar.Name = "m_toolBar";
            this.m_toolBar.ShowToolTips = true;
            this.m_toolBar.Size = new System.Drawing.Size(488, 56);
            this.m_toolBar.TabIndex = 1;
            this.m_toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarButtonClick);
            // 
            // m_backButton
            // 
            this.m_backButton.ImageIndex = 0;
            this.m_backButton.Tag = "Back";
            this.m_backButton.Text = "Back";
            this.m_backButton.ToolTipText = "Back";
            // 
            // m_forwardButton
            // 
            this.m_forwardButton.ImageIndex = 1;
            this.m_forwardButton.Tag = "Forward";
            this.m_forwardButton.Text = "Forward";
            this.m_forwardButton.ToolTipText = "Forward";
            // 
            // m_refreshButton
            // 
            this.m_refreshButton.ImageIndex = 2;
            this.m_refreshButton.Tag = "Refresh";
            this.m_refreshButton.Text = "Refresh";
            this.m_refreshButton.ToolTipText = "Refresh";
            // 
            // m_stopButton
            // 
            this.m_stopButton.ImageIndex = 3;
            this.m_stopButton.Tag = "Stop";
            this.m_stopButton.Text = "Stop";
            this.m_stopButton.ToolTipText = "Stop";
            // 
            // m_closeButton
            // 
            this.m_closeButton.ImageIndex = 4;
            this.m_closeButton.Tag = "Close";
            this.m_closeButton.Text = "Close";
            this.m_closeButton.ToolTipText = "Close this web application";
            // 
            // m_toolbarImages
            // 
            this.m_toolbarImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_toolbarImages.ImageSize = new System.Drawing.Size(32, 32);
            this.m_toolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_toolbarImages.ImageStream")));
            this.m_toolbarImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BrowserControl
            // 
            this.Controls.Add(this.m_toolBar);
            this.Name = "BrowserControl";
            this.Size = new System.Drawing.Size(488, 280);
            this.Load += new System.EventHandler(this.BrowserControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        //
        // A new url is loaded, alert the consumer of this control
        // that navigation is complete and they can look at any
        // querystring arguments
        //
        private void HtmlControlNavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            // With no subscribers, no event arguments are built; the address is passed as text via
            // ToString.
            if (NavigationCompleted != null)
            {
                NavigationCompleted(this,
                    new NavigationEventArgs(e.uRL.ToString()));
            }

            // Suppress browser dialog boxes
            htmlControl.Silent = true;
        }

        #region ToolBar Navigation Stuff

        private void ToolBarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatch goes by the Tag strings set in InitializeComponent, so renaming a tag there
            // without changing it here makes that button do nothing.
            switch((string)e.Button.Tag)
            {
                case "Refresh":
                    htmlControl.BrowserRefresh();
                    break;
                case "Back":
                    htmlControl.GoBack();
                    break;
                case "Forward":
                    htmlControl.GoForward();
                    break;
                case "Stop":
                    htmlControl.Stop();
                    break;
                case "Close":
                    // Tell the consumer of this control to close it.
                    if (CloseRequested != null)
                    {
                        // The control never hides or disposes itself; the host decides what
                        // closing means.
                        CloseRequested(this, EventArgs.Empty);
                    }
                    break;
            }
        }

        #endregion

        private void BrowserControl_Load(object sender, System.EventArgs e)
        {
            Navigate(initialURL);
        }
    }
}
