/*
 * Main window and entry point of a desktop launcher. Main allows one running instance through a
 * named mutex, offers available updates, then runs the login form and, if needed, the
 * password-expiry form before running MainForm. MainForm turns the signed-on application
 * definitions into launch buttons. Clicking one opens a browser tab page (after setting a single
 * sign-on cookie), starts a process, or hosts a plugin in a tab page. Each tab has layout
 * preferences (launch panel shown, full screen) stored through SignOnManager under the selected
 * tab's text and reapplied after every navigation. Two background threads fetch an RSS feed and
 * rotate its items into the status strip; they share the item list and index under m_rssLocker and
 * stop once m_closed is set on close.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Garvidor.Architectural.Services.AllaTia.Client;
using Garvidor.ClaimsCentre.Integration;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Proxy;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Persistence.XmlPersistence;
using System.Collections.Generic;
using ClaimsCentre.ApplicationButton;
using ClaimsCentre.AllaTia;
using ClaimsCentre.Browser;
using ClaimsCentre.SignOn;
using ClaimsCentre.TitleBarControl;
using Rss;
namespace ClaimsCentre {
	public class MainForm : Form {
		/// <summary>
		/// Main creates a mutex with this name; if another process already holds it, WaitOne(0)
		/// fails at once and this instance shows a message and exits.
		/// </summary>
		public const string MutexName = "GarvidorWELMELIO";
		private static int LAUNCHPANELWIDTH = 200;
		private static int HEADERPANELHEIGHT = 80;
		private static string WINDOWTITLE = "Global Claims Centre";

		private ApplicationManager applicationManager;
		private System.Windows.Forms.PictureBox headerDisplay;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Panel menuPanel;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label restoreSeperator;
		private System.Windows.Forms.LinkLabel restoreLink;
		private System.Windows.Forms.LinkLabel aboutLink;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel contactLinkLabel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.ComponentModel.IContainer components;
		private TitleBarControl.TitleBarControl titleBarControl1;
		private System.Timers.Timer animateTimer;
		private System.Windows.Forms.Timer restoreTimer;
		private System.Windows.Forms.Panel launchPanel;
		/// <summary>
		/// Bottom edge of the most recently added launch button; buttonControl_StartHover uses it
		/// so the contents box is not shown over the buttons.
		/// </summary>
		private int bottomOfBottomApplicationButton;
		/// <summary>
		/// Shared start time for two delays: animateTimer hides the panel after 1000 ms and
		/// restoreTimer shows it again after 500 ms of edge hover.
		/// </summary>
		private System.DateTime animateStart;
		private ContentsBox contentsBox1;
		/// <summary>
		/// Maps each application name to its launch button so OnPluginClose can clear the button's
		/// active state.
		/// </summary>
		private Hashtable launchButtons;
		private Rss.RssFeed rssFeed;
		private Rss.RssItemCollection rssItems;
		/// <summary>
		/// Set in InitialiseRssFeedInterval to a random whole number of minutes from 90 to 179, and
		/// slept between feed downloads.
		/// </summary>
		private TimeSpan RssFeedInterval;
		private static readonly TimeSpan RssDisplayInterval = TimeSpan.FromSeconds(15);
		/// <summary>
		/// Guards rssFeed, rssItems, rssItemIndex and the current/previous items, which the
		/// download thread, the display thread and the UI click handler all touch.
		/// </summary>
		private static readonly object m_rssLocker = new object();
		private StatusPanelTextScroller rssFeedPanelScroller;
		private Font rssFont;
		private bool fullScreenMode = false;
		private bool launchPanelPinned = true;
		private bool restoreHoverStart = false;
		private System.Windows.Forms.SplitContainer splitStatus;
		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel tsRssFeed;
		/// <summary>
		/// -1 means no item has been shown since the list was last replaced; DisplayNextRSSItem
		/// increments before reading, so the first item shown is index 0.
		/// </summary>
		private int rssItemIndex = -1;
		private Rss.RssItem previousItem = null;
		private Rss.RssItem currentItem = null;
		/// <summary>
		/// Keys are the top-bar LinkLabel controls themselves and values are configured URLs, so
		/// VisitTopBarWebLink can look up the clicked sender directly.
		/// </summary>
		private Hashtable linkTargets;
		private Label m_allaTiaStatusLabel;
		private SignOnDetails signOnDetails = null;
		private SignOnResult signOnResult = null;
		private LinkLabel newsLabel;
		private LinkLabel supportLabel;
		private LinkLabel homeLabel;
		private LinkLabel myGarvidorLabel;
		private AllaTiaManager m_allaTiaManager;
		/// <summary>
		/// Volatile because the RSS threads read it to leave their loops and SetRssText reads it to
		/// stop posting work to a closed form.
		/// </summary>
		private volatile bool m_closed = false;

		// used to set the single sign-on cookie for web applications
		[DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool InternetSetCookie(string url, string cookieName, string cookieData);

		/// <summary>
		/// InitializeComponent must run before the scroller and the link table are built, since
		/// both use controls it creates.
		/// </summary>
		public MainForm(SignOnDetails SignOnDetails, ProxyDetails ProxyDetails, SignOnResult signOnResult) {
			applicationManager = new ApplicationManager(this);

			InitializeComponent();
			rssFeedPanelScroller = new StatusPanelTextScroller(tsRssFeed);

			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			launchButtons = new Hashtable();
			// The labels created by InitializeComponent are the hashtable keys; before that call
			// they are null and Hashtable rejects a null key.
			BuildLinkTargetTable(signOnResult.Configuration);

			applicationManager.PluginClosed += new EventHandler(applicationManager_PluginClosed);
			applicationManager.TitleChanged += new EventHandler(plugin_TitleChanged);

			rssFont = new Font("Verdana", 10, GraphicsUnit.Point);

			// Reloads the stored record for this company and user, overlays the password and
			// remember-me choice just entered, and saves it back.
			signOnDetails = SignOnManager.RetrieveUserData(SignOnDetails.CompanyCode, SignOnDetails.Username);
			signOnDetails.Password = SignOnDetails.Password;
			signOnDetails.RememberMe = SignOnDetails.RememberMe;

			this.signOnResult = signOnResult;

			SignOnManager.StoreUserData(signOnDetails);

			// Clears TabStop on the form and every control existing now; launch buttons added
			// later set TabStop to false themselves.
			RemoveTabStops(this);
		}

		private void RemoveTabStops(Control control) {
			control.TabStop = false;
			foreach (Control c in control.Controls) {
				RemoveTabStops(c);
			}
		}

		private void BuildLinkTargetTable(WelmelioConfiguration config) {
			linkTargets = new Hashtable();
			linkTargets[homeLabel]      = config.HomeUrl;
			linkTargets[myGarvidorLabel] = config.MyGarvidorUrl;
			linkTargets[contactLinkLabel]    = config.ContactUrl;
			linkTargets[newsLabel]      = config.NewsUrl;
			linkTargets[supportLabel]   = config.SupportUrl;
		}

		/// <summary>
		/// Notifications may arrive on another thread, so the handler re-enters itself
		/// synchronously on the UI thread before touching the label.
		/// </summary>
		private void UpdateAllaTiaNotification(object sender, AllaTiaEventArgs e) {
			if (this.InvokeRequired) {
				this.Invoke(new AllaTiaEventHandler(UpdateAllaTiaNotification), new object[] { sender, e });
			} else {
				m_allaTiaStatusLabel.Text = e.Message;
			}
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				// animateTimer is not added to components, so it is disposed here explicitly.
				animateTimer.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Header is 80 high and the menu bar 24; below them splitStatus holds splitMain (200-wide
		/// fixed launch panel plus the tab control) above the status strip. Tab headers are 1 pixel
		/// high and fixed size, so pages are switched only by code. animateTimer synchronizes on
		/// the form, so its Elapsed handler runs on the UI thread.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerDisplay = new System.Windows.Forms.PictureBox();
			this.menuPanel = new System.Windows.Forms.Panel();
			this.newsLabel = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.supportLabel = new System.Windows.Forms.LinkLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.homeLabel = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.myGarvidorLabel = new System.Windows.Forms.LinkLabel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.restoreLink = new System.Windows.Forms.LinkLabel();
			this.restoreSeperator = new System.Windows.Forms.Label();
			this.aboutLink = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.contactLinkLabel = new System.Windows.Forms.LinkLabel();
			this.launchPanel = new System.Windows.Forms.Panel();
			this.m_allaTiaStatusLabel = new System.Windows.Forms.Label();
			this.contentsBox1 = new ClaimsCentre.ContentsBox();
			this.titleBarControl1 = new ClaimsCentre.TitleBarControl.TitleBarControl();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.animateTimer = new System.Timers.Timer();
			this.restoreTimer = new System.Windows.Forms.Timer(this.components);
			this.splitStatus = new System.Windows.Forms.SplitContainer();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tsRssFeed = new System.Windows.Forms.ToolStripStatusLabel();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerDisplay)).BeginInit();
			this.menuPanel.SuspendLayout();
			this.panel3.SuspendLayout();
			this.launchPanel.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.animateTimer)).BeginInit();
			this.splitStatus.Panel1.SuspendLayout();
			this.splitStatus.Panel2.SuspendLayout();
			this.splitStatus.SuspendLayout();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.headerDisplay);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(808, 80);
			this.headerPanel.TabIndex = 0;
			// 
			// headerDisplay
			// 
			this.headerDisplay.Image = ((System.Drawing.Image)(resources.GetObject("headerDisplay.Image")));
			this.headerDisplay.Location = new System.Drawing.Point(0, 0);
			this.headerDisplay.Name = "headerDisplay";
			this.headerDisplay.Size = new System.Drawing.Size(1002, 81);
			this.headerDisplay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerDisplay.TabIndex = 0;
			this.headerDisplay.TabStop = false;
			// 
			// menuPanel
			// 
			this.menuPanel.BackColor = System.Drawing.Color.Sienna;
			this.menuPanel.Controls.Add(this.newsLabel);
			this.menuPanel.Controls.Add(this.label4);
			this.menuPanel.Controls.Add(this.supportLabel);
			this.menuPanel.Controls.Add(this.label3);
			this.menuPanel.Controls.Add(this.homeLabel);
			this.menuPanel.Controls.Add(this.label2);
			this.menuPanel.Controls.Add(this.myGarvidorLabel);
			this.menuPanel.Controls.Add(this.panel3);
			this.menuPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuPanel.Location = new System.Drawing.Point(0, 80);
			this.menuPanel.Name = "menuPanel";
			this.menuPanel.Size = new System.Drawing.Size(808, 24);
			this.menuPanel.TabIndex = 1;
			// 
			// newsLabel
			// 
			this.newsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newsLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.newsLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.newsLabel.LinkColor = System.Drawing.Color.White;
			this.newsLabel.Location = new System.Drawing.Point(288, 0);
			this.newsLabel.Name = "newsLabel";
			this.newsLabel.Size = new System.Drawing.Size(72, 24);
			this.newsLabel.TabIndex = 9;
			this.newsLabel.TabStop = true;
			this.newsLabel.Text = "News";
			this.newsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.newsLabel.VisitedLinkColor = System.Drawing.Color.White;
			this.newsLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VisitTopBarWebLink);
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(280, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(7, 24);
			this.label4.TabIndex = 8;
			this.label4.Text = "|";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// supportLabel
			// 
			this.supportLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.supportLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.supportLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.supportLabel.LinkColor = System.Drawing.Color.White;
			this.supportLabel.Location = new System.Drawing.Point(208, 0);
			this.supportLabel.Name = "supportLabel";
			this.supportLabel.Size = new System.Drawing.Size(72, 24);
			this.supportLabel.TabIndex = 7;
			this.supportLabel.TabStop = true;
			this.supportLabel.Text = "Support";
			this.supportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.supportLabel.VisitedLinkColor = System.Drawing.Color.White;
			this.supportLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VisitTopBarWebLink);
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(200, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(7, 24);
			this.label3.TabIndex = 6;
			this.label3.Text = "|";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// homeLabel
			// 
			this.homeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.homeLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.homeLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.homeLabel.LinkColor = System.Drawing.Color.White;
			this.homeLabel.Location = new System.Drawing.Point(0, 0);
			this.homeLabel.Name = "homeLabel";
			this.homeLabel.Size = new System.Drawing.Size(72, 24);
			this.homeLabel.TabIndex = 1;
			this.homeLabel.TabStop = true;
			this.homeLabel.Text = "Home";
			this.homeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.homeLabel.VisitedLinkColor = System.Drawing.Color.White;
			this.homeLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VisitTopBarWebLink);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(72, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(7, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "|";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// myGarvidorLabel
			// 
			this.myGarvidorLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.myGarvidorLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.myGarvidorLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.myGarvidorLabel.LinkColor = System.Drawing.Color.White;
			this.myGarvidorLabel.Location = new System.Drawing.Point(80, 0);
			this.myGarvidorLabel.Name = "myGarvidorLabel";
			this.myGarvidorLabel.Size = new System.Drawing.Size(120, 24);
			this.myGarvidorLabel.TabIndex = 3;
			this.myGarvidorLabel.TabStop = true;
			this.myGarvidorLabel.Text = "My Garvidor";
			this.myGarvidorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myGarvidorLabel.VisitedLinkColor = System.Drawing.Color.White;
			this.myGarvidorLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VisitTopBarWebLink);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Sienna;
			this.panel3.Controls.Add(this.restoreLink);
			this.panel3.Controls.Add(this.restoreSeperator);
			this.panel3.Controls.Add(this.aboutLink);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.contactLinkLabel);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(576, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(232, 24);
			this.panel3.TabIndex = 10;
			// 
			// restoreLink
			// 
			this.restoreLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.restoreLink.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.restoreLink.Font = new System.Drawing.Font("Tahoma", 9F);
			this.restoreLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.restoreLink.LinkColor = System.Drawing.Color.White;
			this.restoreLink.Location = new System.Drawing.Point(8, 0);
			this.restoreLink.Name = "restoreLink";
			this.restoreLink.Size = new System.Drawing.Size(65, 24);
			this.restoreLink.TabIndex = 7;
			this.restoreLink.TabStop = true;
			this.restoreLink.Text = "Full screen";
			this.restoreLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.restoreLink.VisitedLinkColor = System.Drawing.Color.White;
			this.restoreLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.restoreLink_LinkClicked);
			// 
			// restoreSeperator
			// 
			this.restoreSeperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.restoreSeperator.ForeColor = System.Drawing.Color.White;
			this.restoreSeperator.Location = new System.Drawing.Point(80, 0);
			this.restoreSeperator.Name = "restoreSeperator";
			this.restoreSeperator.Size = new System.Drawing.Size(7, 24);
			this.restoreSeperator.TabIndex = 6;
			this.restoreSeperator.Text = "|";
			this.restoreSeperator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aboutLink
			// 
			this.aboutLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.aboutLink.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.aboutLink.Font = new System.Drawing.Font("Tahoma", 9F);
			this.aboutLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.aboutLink.LinkColor = System.Drawing.Color.White;
			this.aboutLink.Location = new System.Drawing.Point(88, 0);
			this.aboutLink.Name = "aboutLink";
			this.aboutLink.Size = new System.Drawing.Size(65, 24);
			this.aboutLink.TabIndex = 4;
			this.aboutLink.TabStop = true;
			this.aboutLink.Text = "About";
			this.aboutLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.aboutLink.VisitedLinkColor = System.Drawing.Color.White;
			this.aboutLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ShowAboutDialog);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(160, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(7, 24);
			this.label1.TabIndex = 5;
			this.label1.Text = "|";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// contactLinkLabel
			// 
			this.contactLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.contactLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.contactLinkLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.contactLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.contactLinkLabel.LinkColor = System.Drawing.Color.White;
			this.contactLinkLabel.Location = new System.Drawing.Point(168, 0);
			this.contactLinkLabel.Name = "contactLinkLabel";
			this.contactLinkLabel.Size = new System.Drawing.Size(65, 24);
			this.contactLinkLabel.TabIndex = 3;
			this.contactLinkLabel.TabStop = true;
			this.contactLinkLabel.Text = "Contact";
			this.contactLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.contactLinkLabel.VisitedLinkColor = System.Drawing.Color.White;
			this.contactLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VisitTopBarWebLink);
			// 
			// launchPanel
			// 
			this.launchPanel.BackColor = System.Drawing.Color.DarkGray;
			this.launchPanel.Controls.Add(this.m_allaTiaStatusLabel);
			this.launchPanel.Controls.Add(this.contentsBox1);
			this.launchPanel.Controls.Add(this.titleBarControl1);
			this.launchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.launchPanel.Location = new System.Drawing.Point(0, 0);
			this.launchPanel.Name = "launchPanel";
			this.launchPanel.Size = new System.Drawing.Size(200, 523);
			this.launchPanel.TabIndex = 3;
			this.launchPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseMove);
			// 
			// m_allaTiaStatusLabel
			// 
			this.m_allaTiaStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.m_allaTiaStatusLabel.ForeColor = System.Drawing.Color.White;
			this.m_allaTiaStatusLabel.Location = new System.Drawing.Point(8, 491);
			this.m_allaTiaStatusLabel.Name = "m_allaTiaStatusLabel";
			this.m_allaTiaStatusLabel.Size = new System.Drawing.Size(184, 32);
			this.m_allaTiaStatusLabel.TabIndex = 4;
			this.m_allaTiaStatusLabel.Text = "AllaTia status";
			this.m_allaTiaStatusLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// contentsBox1
			// 
			this.contentsBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.contentsBox1.Location = new System.Drawing.Point(8, 333);
			this.contentsBox1.Name = "contentsBox1";
			this.contentsBox1.Size = new System.Drawing.Size(184, 150);
			this.contentsBox1.TabIndex = 3;
			this.contentsBox1.Visible = false;
			// 
			// titleBarControl1
			// 
			this.titleBarControl1.Colour1 = System.Drawing.Color.LightGray;
			this.titleBarControl1.Colour2 = System.Drawing.Color.DarkGray;
			this.titleBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.titleBarControl1.ForeColor = System.Drawing.Color.White;
			this.titleBarControl1.Location = new System.Drawing.Point(0, 0);
			this.titleBarControl1.Name = "titleBarControl1";
			this.titleBarControl1.Pinned = true;
			this.titleBarControl1.ShowPin = true;
			this.titleBarControl1.Size = new System.Drawing.Size(200, 24);
			this.titleBarControl1.TabIndex = 2;
			this.titleBarControl1.PinnedClick += new System.EventHandler(this.titleBarControl1_PinnedClick);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.Silver;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 104);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 552);
			this.splitter1.TabIndex = 4;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tabControl1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(601, 523);
			this.panel2.TabIndex = 5;
			// 
			// tabControl1
			// 
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new System.Drawing.Point(0, 0);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(601, 523);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 0;
			// 
			// animateTimer
			// 
			this.animateTimer.Interval = 500;
			this.animateTimer.SynchronizingObject = this;
			this.animateTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.animateTimer_Elapsed);
			// 
			// restoreTimer
			// 
			this.restoreTimer.Tick += new System.EventHandler(this.restoreTimer_Tick);
			// 
			// splitStatus
			// 
			this.splitStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitStatus.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitStatus.IsSplitterFixed = true;
			this.splitStatus.Location = new System.Drawing.Point(3, 104);
			this.splitStatus.Name = "splitStatus";
			this.splitStatus.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitStatus.Panel1
			// 
			this.splitStatus.Panel1.Controls.Add(this.splitMain);
			// 
			// splitStatus.Panel2
			// 
			this.splitStatus.Panel2.Controls.Add(this.statusStrip);
			this.splitStatus.Size = new System.Drawing.Size(805, 552);
			this.splitStatus.SplitterDistance = 523;
			this.splitStatus.TabIndex = 6;
			//
			// splitMain
			//
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitMain.IsSplitterFixed = true;
			this.splitMain.Location = new System.Drawing.Point(0, 0);
			this.splitMain.Name = "splitMain";
			//
			// splitMain.Panel1
			//
			this.splitMain.Panel1.Controls.Add(this.launchPanel);
			//
			// splitMain.Panel2
			//
			this.splitMain.Panel2.Controls.Add(this.panel2);
			this.splitMain.Size = new System.Drawing.Size(805, 523);
			this.splitMain.SplitterDistance = 200;
			this.splitMain.TabIndex = 0;
			// 
			// statusStrip
			// 
			this.statusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsRssFeed });
			this.statusStrip.Location = new System.Drawing.Point(0, 0);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(805, 25);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 0;
			// 
			// tsRssFeed
			// 
			this.tsRssFeed.BackColor = System.Drawing.SystemColors.Control;
			this.tsRssFeed.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.tsRssFeed.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsRssFeed.Image = ((System.Drawing.Image)(resources.GetObject("tsRssFeed.Image")));
			this.tsRssFeed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tsRssFeed.Name = "tsRssFeed";
			this.tsRssFeed.Size = new System.Drawing.Size(790, 20);
			this.tsRssFeed.Spring = true;
			this.tsRssFeed.Text = "Initialising...";
			this.tsRssFeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tsRssFeed.Click += new System.EventHandler(this.tsRssFeed_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(808, 656);
			this.Controls.Add(this.splitStatus);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.menuPanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new EventHandler(this.Mainform_Load);
			this.Closed += new EventHandler(this.Mainform_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Mainform_Closing);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseMove);
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerDisplay)).EndInit();
			this.menuPanel.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.launchPanel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.animateTimer)).EndInit();
			this.splitStatus.Panel1.ResumeLayout(false);
			this.splitStatus.Panel2.ResumeLayout(false);
			this.splitStatus.Panel2.PerformLayout();
			this.splitStatus.ResumeLayout(false);
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);

		}

		[STAThread]
		static void Main() {
			// The mutex is held for the whole of Main, including the lifetime of MainForm, and
			// released when the using block ends.
			using(Mutex m = new Mutex(true, MutexName)) {
				if(!m.WaitOne(0, false)) {
					MessageBox.Show("Another instance of the Global Claims Centre is already running");
					return;
				}

                // When the update check returns true the process exits before any login screen
                // appears.
                if (AllaTiaManager.CheckForUpdatesAndOfferToInstall())
                {
                    return;
                }                

				// start signon
				Application.EnableVisualStyles();
				Application.DoEvents();
				LoginScreen loginForm = new LoginScreen();
				// Each Application.Run blocks until its form closes; the login result is read from
				// the form afterwards.
				Application.Run(loginForm);

				// cancel if clicked cancel
				if(loginForm.DialogResult != DialogResult.OK)
					return;

				SignOnDetails signOnDetails = loginForm.SignOnDetails;
				SignOnResult signOnResult = loginForm.SignOnResult;

				// Only a value of exactly zero sends the user to the password-expiry screen, which
				// must end with OK for startup to continue.
				if(signOnResult.DaysBeforePasswordExpiry == 0) {
					PasswordExpiredScreen pwExpiryScreen = new PasswordExpiredScreen(signOnDetails);
					Application.Run(pwExpiryScreen);
					if(pwExpiryScreen.DialogResult != DialogResult.OK)
						return;
				}

				// start WELMELIO
				Application.Run(new MainForm(signOnDetails, loginForm.ProxyDetails, signOnResult));
			}
		}
		#region Event Handlers

		/// <summary>
		/// The label text becomes the tab title, so repeated clicks reuse one tab and forced
		/// navigation returns it to the configured URL. Mainform_Load calls this with null event
		/// args.
		/// </summary>
		private void VisitTopBarWebLink(object sender, LinkLabelLinkClickedEventArgs e) {
			string title = ((Control)sender).Text;
			string Url =  (string)linkTargets[sender];

			CreateOrSelectWebTabPage(title, Url, true);
			ApplyUserApplicationPreference();
		}
		#endregion

		#region Utility Functions


		/// <summary>
		/// InitialiseRssFeedInterval must run before InitialiseRssThreads, because the download
		/// loop sleeps on RssFeedInterval right after its first fetch.
		/// </summary>
		private void Mainform_Load(object sender, EventArgs e){
			// start the scroller that displays the rss feed updates
			rssFeedPanelScroller.EnqueueMessage(tsRssFeed.Text);
			rssFeedPanelScroller.Start();

			InitializeMaintenanceManager();

			titleBarControl1.Text = "  My Services";				
			m_allaTiaStatusLabel.Text = "";

			InitialiseRssFeedInterval();
			InitialiseRssThreads();

			EntityList apps = signOnResult.Applications;

			if (SamplePlugin.ShowSamplePlugin)
			{
				apps.Add(SamplePlugin.CreateSamplePluginDefinition());
			}

			foreach(AppDefinition definition in apps) {
				AddApplication(definition);
			}

			// Resets the start page's preferences to launch panel shown and not full screen. The
			// key is the label text, which is also the tab title, so the navigation below restores
			// the default layout.
			SignOnManager.GetUserApplicationPreference(signOnDetails, myGarvidorLabel.Text).ShowLaunchMenu = true;
			SignOnManager.GetUserApplicationPreference(signOnDetails, myGarvidorLabel.Text).ShowFullScreen = false;
			SignOnManager.StoreUserData(signOnDetails);

			VisitTopBarWebLink(myGarvidorLabel, null);
		}

		private void InitializeMaintenanceManager()
		{
			m_allaTiaManager = new AllaTiaManager(signOnDetails.CompanyCode, signOnDetails.Username);
			m_allaTiaManager.Notification += new AllaTiaEventHandler(UpdateAllaTiaNotification);
			m_allaTiaManager.Start();
		}

		/// <summary>
		/// Loader-type definitions get no button and are not registered. Buttons are stacked 32
		/// pixels apart from y = 40; with a configured count of 2 the new button sits at 40 + 64 =
		/// 104.
		/// </summary>
		private void AddApplication(AppDefinition AppDefinition) {
			AppDescription AppDescription = DefinitionHelper.GetAppDescription(AppDefinition);

			if (AppDefinition.ApplicationType != ApplicationTypeEnum.Loader)
			{
				ApplicationButtonControl buttonControl = new ApplicationButtonControl();
				buttonControl.Location = new Point(8, 40 + (applicationManager.ConfiguredApplicationsCount * (32)));
				buttonControl.Name = AppDefinition.ApplicationName;
				buttonControl.TextMargin = 10;
				buttonControl.Text = AppDescription.Label;
				buttonControl.Tag = AppDefinition;
				buttonControl.ApplicationAvailable = AppDefinition.IsAvailable;
				buttonControl.TabStop = false;

				ToolTip tooltip = new ToolTip();
				tooltip.SetToolTip(buttonControl, AppDescription.Tooltip);

				buttonControl.Click += new EventHandler(buttonControl_Click);
				buttonControl.StartHover += new EventHandler(buttonControl_StartHover);
				buttonControl.EndHover += new EventHandler(buttonControl_EndHover);

				launchPanel.Controls.Add(buttonControl);
				// Hashtable.Add throws on a duplicate application name.
				launchButtons.Add(AppDefinition.ApplicationName, buttonControl);

				applicationManager.AddConfiguredApplication(AppDefinition);
				bottomOfBottomApplicationButton = buttonControl.Bottom;
			}
		}

		// Overload will never select the tab page of a button control if the text does not correspond to a tab page
		private void CreateOrSelectWebTabPage(string Title, string Url, bool ForceNavigation) {
			CreateOrSelectWebTabPage(null, Title, Url, ForceNavigation);
		}

		// creates a new tab with the specified label text and Url, or selects the existing one
		private void CreateOrSelectWebTabPage(ApplicationButtonControl button, string Title, string Url, bool ForceNavigation) {				
			SetWindowTitle(Title);
			Url = ApplicationManager.ResolvePath(Url);

			foreach(TabPage tabPage in tabControl1.TabPages) {
				BrowserTabPage BrowserTabPage = tabPage as BrowserTabPage;
				if(BrowserTabPage != null) {
					if(tabPage.Text.CompareTo(Title) == 0) {
						tabControl1.SelectedTab = BrowserTabPage;

						if(ForceNavigation) {
							BrowserTabPage.Navigate(Url);
						}

						// return, we're done
						return;
					}
				}
			}

			BrowserTabPage newTabPage = new BrowserTabPage(Title, Url);
			if (button != null)
			{
				newTabPage.Tag = button;
			}
			newTabPage.BrowserClosed += new EventHandler(BrowserTabClosed);
			tabControl1.TabPages.Add(newTabPage);
			tabControl1.SelectedTab = newTabPage;
		}

		/// <summary>
		/// Returns the first tab of any type whose text equals TabName, or null.
		/// </summary>
		private TabPage FindTab(string TabName)
		{
			foreach(TabPage page in tabControl1.TabPages)
				if(page.Text == TabName)
					return page;

			return null;
		}

		/// <summary>
		/// Returns true when the plugin is shown. An existing plugin has its tab (titled with the
		/// application name) selected. Otherwise a plugin is created and logged in with the stored
		/// credentials; a failed login or any exception removes its registration, so the next click
		/// starts fresh.
		/// </summary>
		private bool CreateOrSelectEmbeddedControl(AppDefinition appDefinition) {
			if(applicationManager.GetPlugin(appDefinition.ApplicationName) != null) {
                TabPage tab = FindTab(appDefinition.ApplicationName);
                if (tab != null) tabControl1.SelectedTab = tab;
				// sort title out
				SetWindowTitle(applicationManager.GetPlugin(appDefinition.ApplicationName).Text);
				return true;
			}
			try {
				var plugin = applicationManager.CreatePlugin(appDefinition);
				if (plugin == null)
				{
					return false;
				}

				if (plugin.Login(signOnDetails.CompanyCode, signOnDetails.Username, signOnDetails.Password)) {
					HostedPluginTabPage pluginTabPage = new HostedPluginTabPage(appDefinition.ApplicationName, plugin);

					tabControl1.TabPages.Add(pluginTabPage);
					tabControl1.SelectedTab = pluginTabPage;

					SetWindowTitle(plugin.Text);
					return true;
				}
				applicationManager.RemovePlugin(appDefinition.ApplicationName);
				return false;
			}
			catch (Exception e)
			{
				applicationManager.RemovePlugin(appDefinition.ApplicationName);
				MessageBox.Show("Unable to initialize plugin. Please contact technical support.\r\nException:" + e, "Error");
				return false;
			}
		}
		#endregion

		#region Page Loader
		/// <summary>
		/// Web applications get the SSO cookie before the tab exists and reuse their tab without
		/// forced navigation, so the current page survives. Windows applications start a process
		/// without changing tabs. A failed embedded control returns before preferences are applied.
		/// Unavailable applications show their info URL instead.
		/// </summary>
		private void buttonControl_Click(object sender, System.EventArgs e) {
			if(sender is ApplicationButtonControl && ((ApplicationButtonControl)sender).Tag != null) {
				ApplicationButtonControl buttonControl = (ApplicationButtonControl)sender;
				AppDefinition AppDefinition = (((ApplicationButtonControl)sender).Tag as AppDefinition);

				if(AppDefinition != null) {                
					AppDescription AppDescription = DefinitionHelper.GetAppDescription(AppDefinition);

					if(AppDefinition.IsAvailable) {
						switch(AppDefinition.ApplicationType) {
							case ApplicationTypeEnum.WebApplication:
								SetCookieForUrl(AppDefinition.ApplicationPath);
								CreateOrSelectWebTabPage(buttonControl, AppDefinition.ApplicationName, AppDefinition.ApplicationPath, false);
								SetWindowTitle(AppDescription.Label);
								buttonControl.ApplicationActive = true;
								break;
							case ApplicationTypeEnum.WindowsApplication:
								applicationManager.CreateOrStartProcess(AppDefinition);
								break;
							case ApplicationTypeEnum.EmbeddedControl:
								if (CreateOrSelectEmbeddedControl(AppDefinition))
								{
									buttonControl.ApplicationActive = true;
								}
								else
								{
									return;
								}
								break;
						}
					}
					else {
						CreateOrSelectWebTabPage(buttonControl, AppDefinition.ApplicationName, AppDefinition.ApplicationInfoUrl, false);
						SetWindowTitle(AppDescription.Label);
					}

					ApplyUserApplicationPreference();
				}
			}
		}

		/// <summary>
		/// GetLeftPart(Authority) keeps scheme, host and port and drops path and query, so the
		/// cookie applies to the whole site. The cookie name is null because the data string
		/// carries name=value itself. new Uri throws on a relative or malformed path.
		/// </summary>
		private void SetCookieForUrl(string url) {
			Uri u = new Uri(url);
			string baseUrl = u.GetLeftPart(UriPartial.Authority);
			InternetSetCookie(baseUrl, null, "SSO_ID=" + signOnResult.Cookie);
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Leaving full screen restores the 80-pixel header and either the full or the 5-pixel
		/// collapsed launch panel, depending on the pin state. Entering it hides both. The new
		/// state is saved under the selected tab's text.
		/// </summary>
		private void FullScreenButton_Click(object sender, System.EventArgs e) {
			fullScreenMode = !fullScreenMode;

			if(!fullScreenMode) {
				if(launchPanelPinned)												launchPanel.Width = LAUNCHPANELWIDTH;
				else																launchPanel.Width = 5;

				splitMain.Panel1Collapsed = !launchPanelPinned;
				headerPanel.Height = HEADERPANELHEIGHT;
				restoreLink.Text = "Full screen";
			}
			else {
				launchPanel.Width = 5;
				splitMain.Panel1Collapsed = true;

				headerPanel.Height = 0;
				restoreLink.Text = "Restore";
				}

			// store preference
			if(tabControl1.SelectedTab != null) {
				string currentApplication = tabControl1.SelectedTab.Text;
				SignOnManager.GetUserApplicationPreference(signOnDetails, currentApplication).ShowFullScreen = fullScreenMode;
				SignOnManager.StoreUserData(signOnDetails);
			}
		}

		/// <summary>
		/// Acts only where the stored preference differs from the current layout: the launch panel
		/// first, then full screen. Toggling full screen writes the same value back.
		/// </summary>
		private void ApplyUserApplicationPreference() {
			if(tabControl1.SelectedTab == null){
				return;
			}

			string currentApplication = tabControl1.SelectedTab.Text;
			AppPreferences prefs = SignOnManager.GetUserApplicationPreference(signOnDetails, currentApplication);

			if(prefs.ShowLaunchMenu == true && launchPanelPinned == false)			ShowAndPinLaunchPanel();
			else if(prefs.ShowLaunchMenu == false && launchPanelPinned == true)		HideAndUnpinLaunchPanel();

			if((prefs.ShowFullScreen == true && fullScreenMode == false) || (prefs.ShowFullScreen == false && fullScreenMode == true))	FullScreenButton_Click(this, new EventArgs());
		}

		/// <summary>
		/// For example, a title of "RSS" gives "Global Claims Centre - RSS"; null or empty gives
		/// just the base title.
		/// </summary>
		private void SetWindowTitle(string Title) {
			if(Title != null && Title != "")													this.Text = String.Format("{0} - {1}", WINDOWTITLE, Title);
			else																				this.Text = WINDOWTITLE;
		}

		private void restoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e){
			FullScreenButton_Click(sender, e);
		}

		/// <summary>
		/// The sender must be an IClaimsCentrePlugin, or the cast throws.
		/// </summary>
		private void plugin_TitleChanged(Object sender, System.EventArgs e) {
			SetWindowTitle(((IClaimsCentrePlugin)sender).Text);
		}

		/// <summary>
		/// The unpinned state is saved at once, but the panel hides only when animateTimer sees
		/// 1000 ms elapsed. With its 500 ms interval that is usually the second or third tick.
		/// </summary>
		private void titleBarControl1_PinnedClick(object sender, System.EventArgs e){
			animateStart = DateTime.Now;
			animateTimer.Start();
			launchPanelPinned = false;

			UpdatePinnedPreference();
		}

		/// <summary>
		/// Runs on the UI thread because SynchronizingObject is the form, so it may change controls
		/// directly.
		/// </summary>
		private void animateTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e){
			if((DateTime.Now - animateStart).TotalMilliseconds >= 1000) {
				animateTimer.Stop();
				HideAndUnpinLaunchPanel();
			}
		}

		/// <summary>
		/// Both the form and the launch panel use this handler, so e.X is relative to whichever
		/// raised it. A pointer within 5 pixels of that left edge, while unpinned and not full
		/// screen, starts the restore delay once; moving away cancels it.
		/// </summary>
		private void Mainform_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
			if(!fullScreenMode) {
				if(!launchPanelPinned && e.X < 5) {
					if(!restoreHoverStart) {
						restoreHoverStart = true;
						animateStart = DateTime.Now;
						restoreTimer.Start();
					}
				}
				else {
					if(restoreHoverStart) {
						restoreTimer.Stop();
						restoreHoverStart = false;
					}
				}
			}
		}

		/// <summary>
		/// restoreTimer keeps the default 100 ms interval, so the panel returns on about the fifth
		/// tick of continuous hover.
		/// </summary>
		private void restoreTimer_Tick(object sender, System.EventArgs e) {			
			if((DateTime.Now - animateStart).TotalMilliseconds >= 500) {
				restoreTimer.Stop();
				ShowAndPinLaunchPanel();
				UpdatePinnedPreference();
			}
		}

		private void ShowAndPinLaunchPanel()
		{
			launchPanel.Width = LAUNCHPANELWIDTH;
			launchPanelPinned = true;
			titleBarControl1.Visible = true;
			titleBarControl1.Pinned = true;
			splitMain.Panel1Collapsed = false;
		}

		/// <summary>
		/// Leaves a 5-pixel width, matching the edge zone that Mainform_MouseMove watches.
		/// </summary>
		private void HideAndUnpinLaunchPanel()
		{
			launchPanelPinned = false;
			launchPanel.Width = 5;
			titleBarControl1.Pinned = false;
			titleBarControl1.Visible = false;
			splitMain.Panel1Collapsed = true;

		}


		/// <summary>
		/// With no selected tab nothing is stored.
		/// </summary>
		private void UpdatePinnedPreference() {
			if(tabControl1.SelectedTab == null) {
				return;
			}

			string currentApplication = tabControl1.SelectedTab.Text;
			SignOnManager.GetUserApplicationPreference(signOnDetails, currentApplication).ShowLaunchMenu = launchPanelPinned;

			SignOnManager.StoreUserData(signOnDetails);
		}


		/// <summary>
		/// Skipped when the bottom-anchored contents box would overlap the lowest button, and when
		/// the application has no contents HTML.
		/// </summary>
		private void buttonControl_StartHover(object sender, System.EventArgs e) {
			if(contentsBox1.Top <= bottomOfBottomApplicationButton)			return;

			if(sender is ApplicationButtonControl) {
				ApplicationButtonControl buttonControl = (ApplicationButtonControl)sender;

				if(buttonControl.Tag != null && buttonControl.Tag is AppDefinition) {
					AppDefinition AppDefinition = (AppDefinition)buttonControl.Tag;
					AppDescription AppDescription = DefinitionHelper.GetAppDescription(AppDefinition);

					if(AppDescription.ContentsBoxHtml != null) {
						contentsBox1.LoadHtml(AppDescription.ContentsBoxHtml);
						contentsBox1.FadeIn();
					}
				}
			}
		}

		private void buttonControl_EndHover(object sender, System.EventArgs e) {
			contentsBox1.FadeOut();
		}

		/// <summary>
		/// The application manager receives the CancelEventArgs and can stop the close.
		/// </summary>
		private void Mainform_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			applicationManager.Mainform_Closing(sender, e);
		}

		private void Mainform_Closed(object sender, System.EventArgs e) {
			// Set first so the RSS loops exit and SetRssText stops posting to the form while the
			// rest of shutdown runs.
			m_closed = true;
			this.Cursor = Cursors.WaitCursor;

			applicationManager.Mainform_Closed(sender, e);

			if (m_allaTiaManager != null)
			{
				m_allaTiaManager.Dispose();
				m_allaTiaManager = null;
			}

			if(rssFeedPanelScroller != null) {
				rssFeedPanelScroller.Stop();
			}
		}


		private void InitialiseRssThreads() {
			Thread thread;

			// kick off download thread
			thread = new Thread(new ThreadStart(RssRetrieveLoop));
			// Background threads do not keep the process alive after the main form closes.
			thread.IsBackground = true;
			thread.Start();

			// kick off message display thread
			thread = new Thread(new ThreadStart(RssDisplayLoop));
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// m_closed is checked only between 15-second sleeps, so one more item may be processed
		/// after close; SetRssText's own check covers that.
		/// </summary>
		private void RssDisplayLoop() {
			while (!m_closed)
			{
				DisplayNextRSSItem();
				Thread.Sleep(RssDisplayInterval);
			}
		}

		private void RssRetrieveLoop() {
			while (!m_closed) {
				// The first download happens immediately at load; later ones follow each sleep of
				// 90 to 179 minutes.
				RetrieveAndUpdateRSSFeed();
				Thread.Sleep(RssFeedInterval);
			}
		}

		private delegate void RssTextHandler(string text);
		
		private void SetRssText(string text) {
			if (m_closed)
			{
				return;
			}

			if (InvokeRequired)
			{
				// BeginInvoke does not wait, which matters because DisplayNextRSSItem calls this
				// while holding m_rssLocker and the UI thread takes the same lock in
				// tsRssFeed_Click.
				BeginInvoke(new RssTextHandler(SetRssText), new object[] { text });
			}
			else
			{
				rssFeedPanelScroller.SetSingleMessage(text);
			}
		}

		/// <summary>
		/// Advances with wraparound: with 3 items and index 2 the index becomes 3, which is reset
		/// to 0. An empty list leaves the text unchanged. The configured format receives PubDate,
		/// Title, Description and Author as {0} to {3}. After an exception the feed is cleared, so
		/// "Retrieving" shows until the next download.
		/// </summary>
		private void DisplayNextRSSItem() {
			try {
				lock(m_rssLocker) {
					if(rssItems != null) {
						rssItemIndex++;
						if(rssItems.Count <= rssItemIndex) rssItemIndex = 0;

						if(rssItemIndex < rssItems.Count) {
							previousItem = currentItem;
							currentItem = rssItems[rssItemIndex];						
							string text = string.Format(signOnResult.Configuration.RssFeed.Format,
														currentItem.PubDate,
														currentItem.Title,
														currentItem.Description,
														currentItem.Author);

							SetRssText(text);
						}
					}
					else {
						SetRssText("Retrieving WELMELIO news items");
					}
				}
			}
			catch(Exception e) {
				SetRssText("Unable to display news items.\r\nException: " + e);
				lock(m_rssLocker) {
					rssFeed = null;
					rssItems = null;
					rssItemIndex = -1;
				}
			}
		}

		/// <summary>
		/// The download runs outside the lock so the display thread is not held up. Items are
		/// compared through the configured format, so only visible differences count. An unchanged
		/// list keeps the current index; a changed one resets it to -1 so rotation restarts at item
		/// 0. Download errors leave the old items in place.
		/// </summary>
		private void RetrieveAndUpdateRSSFeed() {
			bool newItemsAvailable = true;

			try {
				Rss.RssFeed newFeed = Rss.RssFeed.Read(signOnResult.Configuration.RssFeed.Url, ProxyManager.GetProxy(signOnResult.Configuration.RssFeed.Url));
				Rss.RssItemCollection newItems = newFeed.Channels[0].Items;

				// compare the feeds
				lock(m_rssLocker) {
				if(rssItems != null && rssItems.Count == newItems.Count) {
					newItemsAvailable = false;

					for (int i = 0; i < rssItems.Count; i++) {
                        string oldItem = string.Format(signOnResult.Configuration.RssFeed.Format, rssItems[i].PubDate, rssItems[i].Title, rssItems[i].Description, rssItems[i].Author);
                        string newItem = string.Format(signOnResult.Configuration.RssFeed.Format, newItems[i].PubDate, newItems[i].Title, newItems[i].Description, newItems[i].Author);

						if (oldItem != newItem) {
							newItemsAvailable = true;
							break;
						}
					}
				}
				}

				// update the feed
				if(newItemsAvailable) {
					lock(m_rssLocker) {
						rssFeed = newFeed;
						rssItems = newItems;
						rssItemIndex = -1;
					}
				}
			}
			catch(Exception e) {
				SetRssText("Unable to retrieve news items.\r\nException: " + e);
			}
		}

		/// <summary>
		/// Returns null when the resource is missing or the lookup throws.
		/// </summary>
		public Stream GetEmbeddedFile(string Name) {
			try {
				Assembly _assembly = Assembly.GetExecutingAssembly();
				return _assembly.GetManifestResourceStream(Name);
			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// Polls IsPluginClosed every 200 ms on the caller's thread, then raises WaitFinished on
		/// that same thread with the plugin as sender.
		/// </summary>
		public class PluginIdentifier {
			private IClaimsCentrePlugin plugin;
			public PluginIdentifier(IClaimsCentrePlugin plugin) {
				this.plugin = plugin;
			}

			public void WaitForPluginClose() {
				while (!plugin.IsPluginClosed)
					Thread.Sleep(200);

				EventHandler handler = WaitFinished;
				if (handler != null) handler(plugin, new EventArgs());
			}

			public event EventHandler WaitFinished;
		}

		private delegate void FakeEventHandler(object sender, EventArgs e);

		private void applicationManager_PluginClosed(object sender, EventArgs e) {
			PluginIdentifier thingID = new PluginIdentifier((IClaimsCentrePlugin)sender);
			thingID.WaitFinished += new EventHandler(OnPluginClose);
			// Each closed plugin gets its own background polling thread, so the UI thread is not
			// blocked while the plugin finishes closing.
			new Thread(new ThreadStart(thingID.WaitForPluginClose)) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Waits synchronously on the UI thread, then removes the plugin's registration and tab,
		/// clears its button and opens the "Main" tab with forced navigation.
		/// </summary>
		private void OnPluginClose(object sender, EventArgs e) {
			// thread wrapper
			if(this.InvokeRequired) {
				Invoke(new FakeEventHandler(OnPluginClose), new object[] { sender, e });
				return;
			}

			IClaimsCentrePlugin plugin = (IClaimsCentrePlugin)sender;
			string appName = applicationManager.GetPluginName(plugin);

			if(appName != null) {
				applicationManager.RemovePlugin(appName);
				TabPage tab = FindTab(appName);
				tabControl1.TabPages.Remove(tab);
			}

			if(appName != null && launchButtons[appName] != null) {
				ApplicationButtonControl bCont = (ApplicationButtonControl)launchButtons[appName];
				bCont.ApplicationActive = false;
			}

			CreateOrSelectWebTabPage("Main", "http://www.claimsportal.example/index2.php", true);
			ApplyUserApplicationPreference();
		}

		private void BrowserTabClosed(object sender, System.EventArgs e) {
			WebApplicationCloseUrlHit(sender, null);
		}

		/// <summary>
		/// Only pages created from a launch button carry one in Tag; the page is removed from the
		/// tab control before it is disposed.
		/// </summary>
		private void WebApplicationCloseUrlHit(object sender, NavigationEventArgs e) {
			BrowserTabPage browserTabPage = (BrowserTabPage)sender;
			ApplicationButtonControl buttonControl = browserTabPage.Tag as ApplicationButtonControl;

			if (buttonControl != null)
			{
				buttonControl.ApplicationActive = false;
			}

			tabControl1.TabPages.Remove(browserTabPage);
			browserTabPage.Dispose();
		}

		private void ShowAboutDialog(object sender, LinkLabelLinkClickedEventArgs e) {
			using (AboutDialog dialog = new AboutDialog())
			{
				dialog.ShowDialog();
			}
		}

		private void InitialiseRssFeedInterval()
		{
			Random r = new Random();

			// Random.Next excludes its upper bound, giving 90 to 179 minutes.
			RssFeedInterval = TimeSpan.FromMinutes(r.Next(90, 180));
		}
		#endregion

		private void tsRssFeed_Click(object sender, EventArgs e)
		{
			lock (m_rssLocker)
			{
				// Index -1 means nothing has been shown since the last refresh. Holding the lock
				// keeps the download thread from swapping the list while the link is read.
				if (rssItems != null && rssItemIndex != -1 && rssItemIndex < rssItems.Count)
				{
					statusStrip.Cursor = Cursors.AppStarting;
					CreateOrSelectWebTabPage("RSS", rssItems[rssItemIndex].Link.AbsoluteUri, true);
					statusStrip.Cursor = Cursors.Default;

					ApplyUserApplicationPreference();
				}
			}
		}
	}
}
