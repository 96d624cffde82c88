/*
 * Shows a fixed-size About box with a banner, a "Software version:" label and a Close button that
 * returns DialogResult.OK. The version text is filled once, in the constructor, after the designer
 * layout has been built.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Linq;
using ClaimsCentre.ApplicationButton;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.ClaimsCentre.Integration;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Common.Services;
using Garvidor.Common.Services.Crypto;
using ClaimsCentre.AllaTia;

namespace ClaimsCentre
{
    /// <summary>
    /// Summary description for AboutDialog.
    /// </summary>
    public class AboutDialog : System.Windows.Forms.Form
	{
        private System.Windows.Forms.PictureBox m_bannerImage;
        private System.Windows.Forms.Label m_versionDescription;
		private System.Windows.Forms.Label m_versionInfo;
		private System.Windows.Forms.Button m_okButton;

        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        protected static extern int GetKeyState(long VirtKey);

		/// <summary>
		/// Constructor
		/// </summary>
        public AboutDialog()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the label only exists once the
            // designer code has created it.
            m_versionInfo.Text = GetVersionInfo();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.m_bannerImage = new System.Windows.Forms.PictureBox();
            this.m_versionDescription = new System.Windows.Forms.Label();
            this.m_versionInfo = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_bannerImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_bannerImage
            // 
            this.m_bannerImage.Image = ((System.Drawing.Image)(resources.GetObject("m_bannerImage.Image")));
            this.m_bannerImage.Location = new System.Drawing.Point(0, 0);
            this.m_bannerImage.Name = "m_bannerImage";
            this.m_bannerImage.Size = new System.Drawing.Size(408, 107);
            this.m_bannerImage.TabIndex = 4;
            this.m_bannerImage.TabStop = false;
            // 
            // m_versionDescription
            // 
            this.m_versionDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_versionDescription.Font = new System.Drawing.Font("Tahoma", 10F);
            this.m_versionDescription.Location = new System.Drawing.Point(24, 128);
            this.m_versionDescription.Name = "m_versionDescription";
            this.m_versionDescription.Size = new System.Drawing.Size(136, 23);
            this.m_versionDescription.TabIndex = 5;
            this.m_versionDescription.Text = "Software version:";
            // 
            // m_versionInfo
            // 
            this.m_versionInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_versionInfo.Font = new System.Drawing.Font("Tahoma", 10F);
            this.m_versionInfo.Location = new System.Drawing.Point(184, 128);
            this.m_versionInfo.Name = "m_versionInfo";
            this.m_versionInfo.Size = new System.Drawing.Size(185, 55);
            this.m_versionInfo.TabIndex = 6;
            this.m_versionInfo.Text = "Version info goes here";
            // 
            // m_okButton
            // 
            this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_okButton.Location = new System.Drawing.Point(320, 192);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 7;
            this.m_okButton.Text = "Close";
            // 
            // AboutDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(406, 224);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_versionInfo);
            this.Controls.Add(this.m_versionDescription);
            this.Controls.Add(this.m_bannerImage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Global Claims Centre";
            ((System.ComponentModel.ISupportInitialize)(this.m_bannerImage)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Starts from Application.ProductVersion and replaces it with the FileVersion of the first
        /// loaded assembly whose simple name is "welmelio", compared case-insensitively. If no such
        /// assembly is loaded, or reading its file version throws, the product version is returned
        /// unchanged.
        /// </summary>
        private string GetVersionInfo()
        {
            string version = Application.ProductVersion;
            try
            {
                // The loop only ever looks at the first match, because it breaks after one pass.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(assembly => String.Compare(assembly.GetName().Name, "welmelio", ignoreCase: true) == 0))
                {
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
                    version = fvi.FileVersion;
                    break;
                }
            }
            catch
            {
            }

            return version;
        }
    }
}
