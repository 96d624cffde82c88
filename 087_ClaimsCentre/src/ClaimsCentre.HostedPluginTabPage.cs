using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvidor.ClaimsCentre.Integration;

namespace ClaimsCentre
{
	/// <summary>
	/// A TabPage which hosts the user interface of a plugin.
	/// </summary>
	public class HostedPluginTabPage : System.Windows.Forms.TabPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region private members
		private IClaimsCentrePlugin plugin = null;
		#endregion
		#region constructors
		public HostedPluginTabPage(string Title, IClaimsCentrePlugin Plugin)
		{
			this.Text = Title;
			InitializeComponent();
			plugin = Plugin;
			plugin.PrepareUserInterface(this.Handle);
			plugin.Resize(this.Width, this.Height);
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Resize += new System.EventHandler(this.HostedPluginTabPage_Resize);
		}

		private void HostedPluginTabPage_Resize(object sender, System.EventArgs e)
		{
			plugin.Resize(this.Width, this.Height);
		}
	}
}
