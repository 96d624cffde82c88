using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Writer.Html;

namespace ClaimsCentre
{
	/// <summary>
	/// The ContentsBox is the part of the main GUI which displays HTML content.
	/// </summary>
	public class ContentsBox : System.Windows.Forms.UserControl
	{
		private Writer.Html.HtmlControl htmlControl = null;

	
		private System.Timers.Timer fadeTimer;
		private System.DateTime animationStart;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the one constructor needed
		/// </summary>
		public ContentsBox()
		{
			InitializeComponent();

			htmlControl = new HtmlControl();
			htmlControl.Dock = DockStyle.Fill;
			this.Controls.Add(htmlControl);
		}

		/// <summary>
		/// Loads some Html into the content area
		/// </summary>
		/// <param name="htmlString">The html to load</param>
		public void LoadHtml(string htmlString)
		{
			htmlControl.LoadHtml(htmlString);
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components !=null)
				{
					components.Dispose();
				}
				if(fadeTimer != null)
				{
					fadeTimer.Stop();
					fadeTimer.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "ContentsBox";
			this.Size = new System.Drawing.Size(160, 150);
			// fadeTimer
			this.fadeTimer = new System.Timers.Timer();
			this.fadeTimer.Interval = 100;
			this.fadeTimer.Enabled = false;
			this.fadeTimer.SynchronizingObject = this;
			this.fadeTimer.Elapsed +=new ElapsedEventHandler(fadeTimer_Elapsed);
		}
		#endregion

		public void FadeOut()
		{
			animationStart = System.DateTime.Now;
			this.fadeTimer.Start();
		}

		public void FadeIn()
		{
			this.fadeTimer.Stop();
			this.Visible = true;
		}

		private void fadeTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			if((System.DateTime.Now - animationStart).TotalMilliseconds > 1000)
			{
				this.fadeTimer.Stop();
				this.Visible = false;
			}
			
		}
	}
}
