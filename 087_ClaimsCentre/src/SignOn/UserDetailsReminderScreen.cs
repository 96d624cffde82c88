/*
 * Runs a small modal dialog that takes an email address and asks a SignOnManager to send a
 * user-details reminder to it. The OK button, which is also the accept button, calls
 * RequestReminder. RequestReminder shows a wait cursor, wires the manager's events to this form's
 * handlers and starts the request. Those handlers report failures in message boxes, offer proxy
 * credentials and a retry, or close the form with DialogResult.OK on success. Cancel closes the
 * form with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Common.Proxy;

namespace ClaimsCentre.SignOn
{
    /// <summary>
    /// Provides an automatic mechanism to have a user reminder sent to you.
    /// </summary>
    public class UserDetailsReminderScreen : System.Windows.Forms.Form
    {
        private GradientControl gradientPanel1;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Label m_descriptionLabel;
        private System.Windows.Forms.TextBox m_emailAddressInput;
        private System.Windows.Forms.Label m_emailAddressLabel;

        /// <summary>
        /// Counts the proxy credential prompts the user has accepted during the current request;
        /// RequestReminder sets it back to zero before each send so earlier attempts don't use up
        /// the limit.
        /// </summary>
        private int m_retryCount = 0;

        /// <summary>
        /// Constructor details.
        /// </summary>
        public UserDetailsReminderScreen() {
            InitializeComponent();
        }

        private void HandleCancel(object sender, System.EventArgs e) {
            // Closing with Cancel lets the caller tell a dismissal apart from the OK result set
            // after a reminder is sent.
            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }

        private void DisplayError(string text) {

            MessageBox.Show(text, "Error", MessageBoxButtons.OK);

        }

  
        private void DisplayCommunicationsFailure(object sender,
                                                  CommunicationFailureEventArgs e)
        {

            if (e.IsProxyAuthenticationRequired) {
                
                ProxyCredentialsScreen screen = new ProxyCredentialsScreen();
                DialogResult result = screen.ShowDialog();
                screen.Dispose();
                
                // If the credentials dialog is cancelled, no retry is requested and no error is
                // shown.
                if (result == DialogResult.OK) {
                    m_retryCount++;
                    // With MaxProxyRetryAttempts of 3, the first three accepted prompts ask for a
                    // retry and the fourth shows the proxy failure message instead.
                    if (m_retryCount <= e.MaxProxyRetryAttempts) {
                        e.Retry = true;        
                    }
                    else {
                        DisplayError(SignOnMessages.ProxyCommunicationsFailureMessage);
                    }
                }
                        
            }
            else {
                DisplayError(SignOnMessages.CommunicationsFailureMessage);
            }

        }

        private void DisplayServiceFailure(object sender,
                                           EventArgs e)
        {

            DisplayError(SignOnMessages.ServiceFailureMessage);

        }

        private void DisplayOperationFailure(object sender,
                                             FailureEventArgs e) {

            // The failure status is mapped to its display text through SignOnMessages.
            DisplayError(SignOnMessages.GetMessage(e.Status));

        }

        private void DisplaySuccessAndClose(object sender, EventArgs e) {

            MessageBox.Show(SignOnMessages.GetMessage("Success.UserNameReminderSent"),
                SignOnMessages.GetMessage(SignOnStatusEnum.Success), MessageBoxButtons.OK);
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        private void RequestReminder(object sender, System.EventArgs e) {

            // A new manager is made on every click, so the handlers attached below don't pile up
            // on a shared instance.
            SignOnManager manager = new SignOnManager();

            ShowWaitCursor();
            
            // Handlers are attached before the send so that none of the events it raises are
            // missed; OperationCompleted restores the cursor set just above.
            manager.OperationCompleted += ResetCursor;
            manager.CommunicationsFailure += DisplayCommunicationsFailure;
            manager.OperationSuccessful += DisplaySuccessAndClose;
            manager.OperationFailure += DisplayOperationFailure;
            manager.ServiceFailure += DisplayServiceFailure;

            m_retryCount = 0;
            manager.SendUserInfoReminder(m_emailAddressInput.Text);

        }

        private void ShowWaitCursor() {
            this.Cursor = Cursors.WaitCursor;

        }

        private void ResetCursor(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserDetailsReminderScreen));
            this.gradientPanel1 = new ClaimsCentre.GradientControl();
            this.m_emailAddressInput = new System.Windows.Forms.TextBox();
            this.m_emailAddressLabel = new System.Windows.Forms.Label();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_descriptionLabel = new System.Windows.Forms.Label();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.AccessibleDescription = resources.GetString("gradientPanel1.AccessibleDescription");
            this.gradientPanel1.AccessibleName = resources.GetString("gradientPanel1.AccessibleName");
            this.gradientPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gradientPanel1.Anchor")));
            this.gradientPanel1.AutoScroll = ((bool)(resources.GetObject("gradientPanel1.AutoScroll")));
            this.gradientPanel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("gradientPanel1.AutoScrollMargin")));
            this.gradientPanel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("gradientPanel1.AutoScrollMinSize")));
            this.gradientPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gradientPanel1.BackgroundImage")));
            this.gradientPanel1.Colour1 = System.Drawing.Color.WhiteSmoke;
            this.gradientPanel1.Colour2 = System.Drawing.Color.LightSteelBlue;
            this.gradientPanel1.Controls.Add(this.m_emailAddressInput);
            this.gradientPanel1.Controls.Add(this.m_emailAddressLabel);
            this.gradientPanel1.Controls.Add(this.m_cancelButton);
            this.gradientPanel1.Controls.Add(this.m_okButton);
            this.gradientPanel1.Controls.Add(this.m_descriptionLabel);
            this.gradientPanel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gradientPanel1.Dock")));
            this.gradientPanel1.Enabled = ((bool)(resources.GetObject("gradientPanel1.Enabled")));
            this.gradientPanel1.Font = ((System.Drawing.Font)(resources.GetObject("gradientPanel1.Font")));
            this.gradientPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientPanel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gradientPanel1.ImeMode")));
            this.gradientPanel1.Location = ((System.Drawing.Point)(resources.GetObject("gradientPanel1.Location")));
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gradientPanel1.RightToLeft")));
            this.gradientPanel1.Size = ((System.Drawing.Size)(resources.GetObject("gradientPanel1.Size")));
            this.gradientPanel1.TabIndex = ((int)(resources.GetObject("gradientPanel1.TabIndex")));
            this.gradientPanel1.Text = resources.GetString("gradientPanel1.Text");
            this.gradientPanel1.Visible = ((bool)(resources.GetObject("gradientPanel1.Visible")));
            // 
            // m_emailAddressInput
            // 
            this.m_emailAddressInput.AccessibleDescription = resources.GetString("m_emailAddressInput.AccessibleDescription");
            this.m_emailAddressInput.AccessibleName = resources.GetString("m_emailAddressInput.AccessibleName");
            this.m_emailAddressInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_emailAddressInput.Anchor")));
            this.m_emailAddressInput.AutoSize = ((bool)(resources.GetObject("m_emailAddressInput.AutoSize")));
            this.m_emailAddressInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_emailAddressInput.BackgroundImage")));
            this.m_emailAddressInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_emailAddressInput.Dock")));
            this.m_emailAddressInput.Enabled = ((bool)(resources.GetObject("m_emailAddressInput.Enabled")));
            this.m_emailAddressInput.Font = ((System.Drawing.Font)(resources.GetObject("m_emailAddressInput.Font")));
            this.m_emailAddressInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_emailAddressInput.ImeMode")));
            this.m_emailAddressInput.Location = ((System.Drawing.Point)(resources.GetObject("m_emailAddressInput.Location")));
            this.m_emailAddressInput.MaxLength = ((int)(resources.GetObject("m_emailAddressInput.MaxLength")));
            this.m_emailAddressInput.Multiline = ((bool)(resources.GetObject("m_emailAddressInput.Multiline")));
            this.m_emailAddressInput.Name = "m_emailAddressInput";
            this.m_emailAddressInput.PasswordChar = ((char)(resources.GetObject("m_emailAddressInput.PasswordChar")));
            this.m_emailAddressInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_emailAddressInput.RightToLeft")));
            this.m_emailAddressInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_emailAddressInput.ScrollBars")));
            this.m_emailAddressInput.Size = ((System.Drawing.Size)(resources.GetObject("m_emailAddressInput.Size")));
            this.m_emailAddressInput.TabIndex = ((int)(resources.GetObject("m_emailAddressInput.TabIndex")));
            this.m_emailAddressInput.Text = resources.GetString("m_emailAddressInput.Text");
            this.m_emailAddressInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_emailAddressInput.TextAlign")));
            this.m_emailAddressInput.Visible = ((bool)(resources.GetObject("m_emailAddressInput.Visible")));
            this.m_emailAddressInput.WordWrap = ((bool)(resources.GetObject("m_emailAddressInput.WordWrap")));
            // 
            // m_emailAddressLabel
            // 
            this.m_emailAddressLabel.AccessibleDescription = resources.GetString("m_emailAddressLabel.AccessibleDescription");
            this.m_emailAddressLabel.AccessibleName = resources.GetString("m_emailAddressLabel.AccessibleName");
            this.m_emailAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_emailAddressLabel.Anchor")));
            this.m_emailAddressLabel.AutoSize = ((bool)(resources.GetObject("m_emailAddressLabel.AutoSize")));
            this.m_emailAddressLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_emailAddressLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_emailAddressLabel.Dock")));
            this.m_emailAddressLabel.Enabled = ((bool)(resources.GetObject("m_emailAddressLabel.Enabled")));
            this.m_emailAddressLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_emailAddressLabel.Font")));
            this.m_emailAddressLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_emailAddressLabel.Image")));
            this.m_emailAddressLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_emailAddressLabel.ImageAlign")));
            this.m_emailAddressLabel.ImageIndex = ((int)(resources.GetObject("m_emailAddressLabel.ImageIndex")));
            this.m_emailAddressLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_emailAddressLabel.ImeMode")));
            this.m_emailAddressLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_emailAddressLabel.Location")));
            this.m_emailAddressLabel.Name = "m_emailAddressLabel";
            this.m_emailAddressLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_emailAddressLabel.RightToLeft")));
            this.m_emailAddressLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_emailAddressLabel.Size")));
            this.m_emailAddressLabel.TabIndex = ((int)(resources.GetObject("m_emailAddressLabel.TabIndex")));
            this.m_emailAddressLabel.Text = resources.GetString("m_emailAddressLabel.Text");
            this.m_emailAddressLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_emailAddressLabel.TextAlign")));
            this.m_emailAddressLabel.Visible = ((bool)(resources.GetObject("m_emailAddressLabel.Visible")));
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.AccessibleDescription = resources.GetString("m_cancelButton.AccessibleDescription");
            this.m_cancelButton.AccessibleName = resources.GetString("m_cancelButton.AccessibleName");
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cancelButton.Anchor")));
            this.m_cancelButton.BackColor = System.Drawing.Color.Transparent;
            this.m_cancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cancelButton.BackgroundImage")));
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cancelButton.Dock")));
            this.m_cancelButton.Enabled = ((bool)(resources.GetObject("m_cancelButton.Enabled")));
            this.m_cancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cancelButton.FlatStyle")));
            this.m_cancelButton.Font = ((System.Drawing.Font)(resources.GetObject("m_cancelButton.Font")));
            this.m_cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("m_cancelButton.Image")));
            this.m_cancelButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cancelButton.ImageAlign")));
            this.m_cancelButton.ImageIndex = ((int)(resources.GetObject("m_cancelButton.ImageIndex")));
            this.m_cancelButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cancelButton.ImeMode")));
            this.m_cancelButton.Location = ((System.Drawing.Point)(resources.GetObject("m_cancelButton.Location")));
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cancelButton.RightToLeft")));
            this.m_cancelButton.Size = ((System.Drawing.Size)(resources.GetObject("m_cancelButton.Size")));
            this.m_cancelButton.TabIndex = ((int)(resources.GetObject("m_cancelButton.TabIndex")));
            this.m_cancelButton.Text = resources.GetString("m_cancelButton.Text");
            this.m_cancelButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cancelButton.TextAlign")));
            this.m_cancelButton.Visible = ((bool)(resources.GetObject("m_cancelButton.Visible")));
            this.m_cancelButton.Click += new System.EventHandler(this.HandleCancel);
            // 
            // m_okButton
            // 
            this.m_okButton.AccessibleDescription = resources.GetString("m_okButton.AccessibleDescription");
            this.m_okButton.AccessibleName = resources.GetString("m_okButton.AccessibleName");
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_okButton.Anchor")));
            this.m_okButton.BackColor = System.Drawing.Color.Transparent;
            this.m_okButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_okButton.BackgroundImage")));
            this.m_okButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_okButton.Dock")));
            this.m_okButton.Enabled = ((bool)(resources.GetObject("m_okButton.Enabled")));
            this.m_okButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_okButton.FlatStyle")));
            this.m_okButton.Font = ((System.Drawing.Font)(resources.GetObject("m_okButton.Font")));
            this.m_okButton.Image = ((System.Drawing.Image)(resources.GetObject("m_okButton.Image")));
            this.m_okButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_okButton.ImageAlign")));
            this.m_okButton.ImageIndex = ((int)(resources.GetObject("m_okButton.ImageIndex")));
            this.m_okButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_okButton.ImeMode")));
            this.m_okButton.Location = ((System.Drawing.Point)(resources.GetObject("m_okButton.Location")));
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_okButton.RightToLeft")));
            this.m_okButton.Size = ((System.Drawing.Size)(resources.GetObject("m_okButton.Size")));
            this.m_okButton.TabIndex = ((int)(resources.GetObject("m_okButton.TabIndex")));
            this.m_okButton.Text = resources.GetString("m_okButton.Text");
            this.m_okButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_okButton.TextAlign")));
            this.m_okButton.Visible = ((bool)(resources.GetObject("m_okButton.Visible")));
            this.m_okButton.Click += new System.EventHandler(this.RequestReminder);
            // 
            // m_descriptionLabel
            // 
            this.m_descriptionLabel.AccessibleDescription = resources.GetString("m_descriptionLabel.AccessibleDescription");
            this.m_descriptionLabel.AccessibleName = resources.GetString("m_descriptionLabel.AccessibleName");
            this.m_descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_descriptionLabel.Anchor")));
            this.m_descriptionLabel.AutoSize = ((bool)(resources.GetObject("m_descriptionLabel.AutoSize")));
            this.m_descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_descriptionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_descriptionLabel.Dock")));
            this.m_descriptionLabel.Enabled = ((bool)(resources.GetObject("m_descriptionLabel.Enabled")));
            this.m_descriptionLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_descriptionLabel.Font")));
            this.m_descriptionLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_descriptionLabel.Image")));
            this.m_descriptionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_descriptionLabel.ImageAlign")));
            this.m_descriptionLabel.ImageIndex = ((int)(resources.GetObject("m_descriptionLabel.ImageIndex")));
            this.m_descriptionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_descriptionLabel.ImeMode")));
            this.m_descriptionLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_descriptionLabel.Location")));
            this.m_descriptionLabel.Name = "m_descriptionLabel";
            this.m_descriptionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_descriptionLabel.RightToLeft")));
            this.m_descriptionLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_descriptionLabel.Size")));
            this.m_descriptionLabel.TabIndex = ((int)(resources.GetObject("m_descriptionLabel.TabIndex")));
            this.m_descriptionLabel.Text = resources.GetString("m_descriptionLabel.Text");
            this.m_descriptionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_descriptionLabel.TextAlign")));
            this.m_descriptionLabel.Visible = ((bool)(resources.GetObject("m_descriptionLabel.Visible")));
            // 
            // UserDetailsReminderScreen
            // 
            this.AcceptButton = this.m_okButton;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.ControlBox = false;
            this.Controls.Add(this.gradientPanel1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "UserDetailsReminderScreen";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.gradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
