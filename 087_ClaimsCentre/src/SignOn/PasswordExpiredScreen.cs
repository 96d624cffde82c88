/*
 * Lets a user whose password has expired choose a new one in a modal form. The constructor fills
 * read-only company code, username and current password boxes from the given SignOnDetails and
 * keeps that object. Typing in either new-password box re-runs the match check that enables OK.
 * Clicking OK creates a SignOnManager, subscribes this form's handlers to its five events, and
 * then requests the change. Success writes the new password into the kept SignOnDetails and closes
 * with OK. Failures either show red text in the description label or show a message box, and proxy
 * failures can prompt for credentials and request a retry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Common.Proxy;

namespace ClaimsCentre.SignOn
{
    /// <summary>
    /// Screen for changing an expired password.
    /// </summary>
    public class PasswordExpiredScreen : Form
    {
        private GradientControl gradientPanel1;
		private TextBox m_currentPasswordInput;
        private Label m_currentPasswordLabel;
        private Label m_usernameLabel;
        private Label m_companyCodeLabel;
        private Button m_cancelButton;
        private Button m_okButton;
        private TextBox m_retypedPasswordInput;
        private TextBox m_newPasswordInput;
        private Label m_retypedPasswordLabel;
        private Label m_newPasswordLabel;
        private Label m_descriptionLabel;
        private TextBox m_userNameInput;
        private TextBox m_companyCodeInput;
        
        /// <summary>
        /// Counts proxy-credential retries for the current request and is compared with the limit
        /// carried on each communications-failure event.
        /// </summary>
        private int m_retryCount = 0;
        /// <summary>
        /// The same object given to the constructor, sent with the change request; its Password is
        /// replaced only on success.
        /// </summary>
        private SignOnDetails m_signOnDetails;
        #region Constructors

        /// <summary>
        /// The constructOr Is created that it takes Login
        /// </summary>
        /// <param name="login">Login</param>
		public PasswordExpiredScreen(SignOnDetails login)
		{
			InitializeComponent();

			m_companyCodeInput.Text = login.CompanyCode;
            m_userNameInput.Text = login.Username;
            m_currentPasswordInput.Text = login.Password;
            m_signOnDetails = login;
		}

        #endregion Constructors

        #region Private Methods
        /// <summary>
        /// comparing the new passwords
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CheckNewPasswordsMatch(object sender, EventArgs e)
        {
            // Both boxes must be non-empty and equal: "abc"/"abc" enables OK, "abc"/"abd" disables
            // it, and ""/"" disables it through the length test.
            m_okButton.Enabled = m_newPasswordInput.Text.Length > 0 && m_newPasswordInput.Text == m_retypedPasswordInput.Text;
        }


        /// <summary>
        /// Event Handler for password change
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ChangePassword(object sender, EventArgs e)
        {
            SignOnManager signOn = new SignOnManager();
            // Starts the retry count at zero for each OK click, so retries used on an earlier
            // attempt do not count against this one.
            m_retryCount = 0;
            ShowWaitCursor();

            // All handlers are attached before ChangePassword is called, so any event raised
            // during that call reaches this form.
            signOn.OperationCompleted += new EventHandler(ResetCursor);
            signOn.CommunicationsFailure += new CommunicationFailureEventHandler(DisplayCommunicationsFailure);
            signOn.OperationSuccessful += new EventHandler(ChangeSignOnDetailsAndClose);
            signOn.OperationFailure += new FailureEventHandler(DisplayOperationFailure);
            signOn.ServiceFailure += new EventHandler(DisplayServiceFailure);
            // The current password sent is whatever the details object holds, because the
            // current-password box is read-only.
            signOn.ChangePassword(m_signOnDetails, m_newPasswordInput.Text);
        }

        /// <summary>
        /// Event Handler for showing wait cursor
        /// </summary>
        private void ShowWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Event Handler for setting cursor to default
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ResetCursor(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Event Handler for Cancel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void HandleCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Displays an error message
        /// </summary>
        /// <param name="text">text</param>
        private void DisplayError(string text)
        {
            // The label keeps this border and red-on-white style for the rest of the form's life;
            // nothing here restores its first look.
            m_descriptionLabel.BorderStyle = BorderStyle.FixedSingle;
            m_descriptionLabel.BackColor = Color.White;
            m_descriptionLabel.ForeColor = Color.Red;
            m_descriptionLabel.Text = text;
        }

        /// <summary>
        /// Event Handler for Communications Failure
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DisplayCommunicationsFailure(object sender, CommunicationFailureEventArgs e)
        {
            if (e.IsProxyAuthenticationRequired)
            {
                ProxyCredentialsScreen credentialsWindow = new ProxyCredentialsScreen();
                DialogResult credentialsResult = credentialsWindow.ShowDialog();
                credentialsWindow.Dispose();

                // If the credentials dialog is cancelled, no message is shown and Retry is left
                // unset.
                if (credentialsResult == DialogResult.OK)
                {
                    m_retryCount++;
                    // With a limit of 2, the first and second accepted credential dialogs request
                    // a retry, and the third shows the proxy failure message instead.
                    if (m_retryCount <= e.MaxProxyRetryAttempts)
                    {
                        // Sets Retry on the event arguments for the raising SignOnManager to read
                        // once this handler returns.
                        e.Retry = true;
                    }
                    else
                    {
                        DisplayError(SignOnMessages.ProxyCommunicationsFailureMessage);
                    }
                }
            }
            else
            {
                // Any communications failure that does not need proxy authentication goes straight
                // to the label, with no prompt and no retry.
                DisplayError(SignOnMessages.CommunicationsFailureMessage);
            }
        }

        /// <summary>
        /// Event Handler for Display Service Failure
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DisplayServiceFailure(object sender, EventArgs e)
        {
            DisplayError(SignOnMessages.ServiceFailureMessage);
        }

        /// <summary>
        /// Event Handler for Display Operation Failure
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DisplayOperationFailure(object sender, FailureEventArgs e)
        {
            String message = SignOnMessages.GetMessage(e.Status);

            // A non-empty message from the failure is shown in a message box titled from a
            // resource key; otherwise the text looked up from the status code goes to the label.
            if (!String.IsNullOrEmpty(e.Message))
            {
                MessageBox.Show(e.Message, SignOnMessages.GetMessage("General.ResetPasswordErrorTitle"));
            }
            else
            {
                DisplayError(message);
            }
        }

        /// <summary>
        /// Assign Sign On Details
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ChangeSignOnDetailsAndClose(object sender, EventArgs e)
        {
            // The new password is stored before DialogResult is set to OK, so it is already in
            // place when the dialog returns OK.
            m_signOnDetails.Password = m_newPasswordInput.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion Private Methods

        #region Designer Generated Code

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PasswordExpiredScreen));
			this.gradientPanel1 = new GradientControl();
			this.m_currentPasswordInput = new System.Windows.Forms.TextBox();
			this.m_currentPasswordLabel = new System.Windows.Forms.Label();
			this.m_userNameInput = new System.Windows.Forms.TextBox();
			this.m_usernameLabel = new System.Windows.Forms.Label();
			this.m_companyCodeInput = new System.Windows.Forms.TextBox();
			this.m_companyCodeLabel = new System.Windows.Forms.Label();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_retypedPasswordInput = new System.Windows.Forms.TextBox();
			this.m_newPasswordInput = new System.Windows.Forms.TextBox();
			this.m_retypedPasswordLabel = new System.Windows.Forms.Label();
			this.m_newPasswordLabel = new System.Windows.Forms.Label();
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
			this.gradientPanel1.Controls.Add(this.m_currentPasswordInput);
			this.gradientPanel1.Controls.Add(this.m_currentPasswordLabel);
			this.gradientPanel1.Controls.Add(this.m_userNameInput);
			this.gradientPanel1.Controls.Add(this.m_usernameLabel);
			this.gradientPanel1.Controls.Add(this.m_companyCodeInput);
			this.gradientPanel1.Controls.Add(this.m_companyCodeLabel);
			this.gradientPanel1.Controls.Add(this.m_cancelButton);
			this.gradientPanel1.Controls.Add(this.m_okButton);
			this.gradientPanel1.Controls.Add(this.m_retypedPasswordInput);
			this.gradientPanel1.Controls.Add(this.m_newPasswordInput);
			this.gradientPanel1.Controls.Add(this.m_retypedPasswordLabel);
			this.gradientPanel1.Controls.Add(this.m_newPasswordLabel);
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
			// m_currentPasswordInput
			// 
			this.m_currentPasswordInput.AccessibleDescription = resources.GetString("m_currentPasswordInput.AccessibleDescription");
			this.m_currentPasswordInput.AccessibleName = resources.GetString("m_currentPasswordInput.AccessibleName");
			this.m_currentPasswordInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_currentPasswordInput.Anchor")));
			this.m_currentPasswordInput.AutoSize = ((bool)(resources.GetObject("m_currentPasswordInput.AutoSize")));
			this.m_currentPasswordInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_currentPasswordInput.BackgroundImage")));
			this.m_currentPasswordInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_currentPasswordInput.Dock")));
			this.m_currentPasswordInput.Enabled = ((bool)(resources.GetObject("m_currentPasswordInput.Enabled")));
			this.m_currentPasswordInput.Font = ((System.Drawing.Font)(resources.GetObject("m_currentPasswordInput.Font")));
			this.m_currentPasswordInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_currentPasswordInput.ImeMode")));
			this.m_currentPasswordInput.Location = ((System.Drawing.Point)(resources.GetObject("m_currentPasswordInput.Location")));
			this.m_currentPasswordInput.MaxLength = ((int)(resources.GetObject("m_currentPasswordInput.MaxLength")));
			this.m_currentPasswordInput.Multiline = ((bool)(resources.GetObject("m_currentPasswordInput.Multiline")));
			this.m_currentPasswordInput.Name = "m_currentPasswordInput";
			this.m_currentPasswordInput.PasswordChar = ((char)(resources.GetObject("m_currentPasswordInput.PasswordChar")));
			this.m_currentPasswordInput.ReadOnly = true;
			this.m_currentPasswordInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_currentPasswordInput.RightToLeft")));
			this.m_currentPasswordInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_currentPasswordInput.ScrollBars")));
			this.m_currentPasswordInput.Size = ((System.Drawing.Size)(resources.GetObject("m_currentPasswordInput.Size")));
			this.m_currentPasswordInput.TabIndex = ((int)(resources.GetObject("m_currentPasswordInput.TabIndex")));
			this.m_currentPasswordInput.Text = resources.GetString("m_currentPasswordInput.Text");
			this.m_currentPasswordInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_currentPasswordInput.TextAlign")));
			this.m_currentPasswordInput.Visible = ((bool)(resources.GetObject("m_currentPasswordInput.Visible")));
			this.m_currentPasswordInput.WordWrap = ((bool)(resources.GetObject("m_currentPasswordInput.WordWrap")));
			// 
			// m_currentPasswordLabel
			// 
			this.m_currentPasswordLabel.AccessibleDescription = resources.GetString("m_currentPasswordLabel.AccessibleDescription");
			this.m_currentPasswordLabel.AccessibleName = resources.GetString("m_currentPasswordLabel.AccessibleName");
			this.m_currentPasswordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_currentPasswordLabel.Anchor")));
			this.m_currentPasswordLabel.AutoSize = ((bool)(resources.GetObject("m_currentPasswordLabel.AutoSize")));
			this.m_currentPasswordLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_currentPasswordLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_currentPasswordLabel.Dock")));
			this.m_currentPasswordLabel.Enabled = ((bool)(resources.GetObject("m_currentPasswordLabel.Enabled")));
			this.m_currentPasswordLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_currentPasswordLabel.Font")));
			this.m_currentPasswordLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_currentPasswordLabel.Image")));
			this.m_currentPasswordLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_currentPasswordLabel.ImageAlign")));
			this.m_currentPasswordLabel.ImageIndex = ((int)(resources.GetObject("m_currentPasswordLabel.ImageIndex")));
			this.m_currentPasswordLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_currentPasswordLabel.ImeMode")));
			this.m_currentPasswordLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_currentPasswordLabel.Location")));
			this.m_currentPasswordLabel.Name = "m_currentPasswordLabel";
			this.m_currentPasswordLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_currentPasswordLabel.RightToLeft")));
			this.m_currentPasswordLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_currentPasswordLabel.Size")));
			this.m_currentPasswordLabel.TabIndex = ((int)(resources.GetObject("m_currentPasswordLabel.TabIndex")));
			this.m_currentPasswordLabel.Text = resources.GetString("m_currentPasswordLabel.Text");
			this.m_currentPasswordLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_currentPasswordLabel.TextAlign")));
			this.m_currentPasswordLabel.Visible = ((bool)(resources.GetObject("m_currentPasswordLabel.Visible")));
			// 
			// m_userNameInput
			// 
			this.m_userNameInput.AccessibleDescription = resources.GetString("m_userNameInput.AccessibleDescription");
			this.m_userNameInput.AccessibleName = resources.GetString("m_userNameInput.AccessibleName");
			this.m_userNameInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_userNameInput.Anchor")));
			this.m_userNameInput.AutoSize = ((bool)(resources.GetObject("m_userNameInput.AutoSize")));
			this.m_userNameInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_userNameInput.BackgroundImage")));
			this.m_userNameInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_userNameInput.Dock")));
			this.m_userNameInput.Enabled = ((bool)(resources.GetObject("m_userNameInput.Enabled")));
			this.m_userNameInput.Font = ((System.Drawing.Font)(resources.GetObject("m_userNameInput.Font")));
			this.m_userNameInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_userNameInput.ImeMode")));
			this.m_userNameInput.Location = ((System.Drawing.Point)(resources.GetObject("m_userNameInput.Location")));
			this.m_userNameInput.MaxLength = ((int)(resources.GetObject("m_userNameInput.MaxLength")));
			this.m_userNameInput.Multiline = ((bool)(resources.GetObject("m_userNameInput.Multiline")));
			this.m_userNameInput.Name = "m_userNameInput";
			this.m_userNameInput.PasswordChar = ((char)(resources.GetObject("m_userNameInput.PasswordChar")));
			this.m_userNameInput.ReadOnly = true;
			this.m_userNameInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_userNameInput.RightToLeft")));
			this.m_userNameInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_userNameInput.ScrollBars")));
			this.m_userNameInput.Size = ((System.Drawing.Size)(resources.GetObject("m_userNameInput.Size")));
			this.m_userNameInput.TabIndex = ((int)(resources.GetObject("m_userNameInput.TabIndex")));
			this.m_userNameInput.Text = resources.GetString("m_userNameInput.Text");
			this.m_userNameInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_userNameInput.TextAlign")));
			this.m_userNameInput.Visible = ((bool)(resources.GetObject("m_userNameInput.Visible")));
			this.m_userNameInput.WordWrap = ((bool)(resources.GetObject("m_userNameInput.WordWrap")));
			// 
			// m_usernameLabel
			// 
			this.m_usernameLabel.AccessibleDescription = resources.GetString("m_usernameLabel.AccessibleDescription");
			this.m_usernameLabel.AccessibleName = resources.GetString("m_usernameLabel.AccessibleName");
			this.m_usernameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_usernameLabel.Anchor")));
			this.m_usernameLabel.AutoSize = ((bool)(resources.GetObject("m_usernameLabel.AutoSize")));
			this.m_usernameLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_usernameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_usernameLabel.Dock")));
			this.m_usernameLabel.Enabled = ((bool)(resources.GetObject("m_usernameLabel.Enabled")));
			this.m_usernameLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_usernameLabel.Font")));
			this.m_usernameLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_usernameLabel.Image")));
			this.m_usernameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_usernameLabel.ImageAlign")));
			this.m_usernameLabel.ImageIndex = ((int)(resources.GetObject("m_usernameLabel.ImageIndex")));
			this.m_usernameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_usernameLabel.ImeMode")));
			this.m_usernameLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_usernameLabel.Location")));
			this.m_usernameLabel.Name = "m_usernameLabel";
			this.m_usernameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_usernameLabel.RightToLeft")));
			this.m_usernameLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_usernameLabel.Size")));
			this.m_usernameLabel.TabIndex = ((int)(resources.GetObject("m_usernameLabel.TabIndex")));
			this.m_usernameLabel.Text = resources.GetString("m_usernameLabel.Text");
			this.m_usernameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_usernameLabel.TextAlign")));
			this.m_usernameLabel.Visible = ((bool)(resources.GetObject("m_usernameLabel.Visible")));
			// 
			// m_companyCodeInput
			// 
			this.m_companyCodeInput.AccessibleDescription = resources.GetString("m_companyCodeInput.AccessibleDescription");
			this.m_companyCodeInput.AccessibleName = resources.GetString("m_companyCodeInput.AccessibleName");
			this.m_companyCodeInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_companyCodeInput.Anchor")));
			this.m_companyCodeInput.AutoSize = ((bool)(resources.GetObject("m_companyCodeInput.AutoSize")));
			this.m_companyCodeInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_companyCodeInput.BackgroundImage")));
			this.m_companyCodeInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_companyCodeInput.Dock")));
			this.m_companyCodeInput.Enabled = ((bool)(resources.GetObject("m_companyCodeInput.Enabled")));
			this.m_companyCodeInput.Font = ((System.Drawing.Font)(resources.GetObject("m_companyCodeInput.Font")));
			this.m_companyCodeInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_companyCodeInput.ImeMode")));
			this.m_companyCodeInput.Location = ((System.Drawing.Point)(resources.GetObject("m_companyCodeInput.Location")));
			this.m_companyCodeInput.MaxLength = ((int)(resources.GetObject("m_companyCodeInput.MaxLength")));
			this.m_companyCodeInput.Multiline = ((bool)(resources.GetObject("m_companyCodeInput.Multiline")));
			this.m_companyCodeInput.Name = "m_companyCodeInput";
			this.m_companyCodeInput.PasswordChar = ((char)(resources.GetObject("m_companyCodeInput.PasswordChar")));
			this.m_companyCodeInput.ReadOnly = true;
			this.m_companyCodeInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_companyCodeInput.RightToLeft")));
			this.m_companyCodeInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_companyCodeInput.ScrollBars")));
			this.m_companyCodeInput.Size = ((System.Drawing.Size)(resources.GetObject("m_companyCodeInput.Size")));
			this.m_companyCodeInput.TabIndex = ((int)(resources.GetObject("m_companyCodeInput.TabIndex")));
			this.m_companyCodeInput.Text = resources.GetString("m_companyCodeInput.Text");
			this.m_companyCodeInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_companyCodeInput.TextAlign")));
			this.m_companyCodeInput.Visible = ((bool)(resources.GetObject("m_companyCodeInput.Visible")));
			this.m_companyCodeInput.WordWrap = ((bool)(resources.GetObject("m_companyCodeInput.WordWrap")));
			// 
			// m_companyCodeLabel
			// 
			this.m_companyCodeLabel.AccessibleDescription = resources.GetString("m_companyCodeLabel.AccessibleDescription");
			this.m_companyCodeLabel.AccessibleName = resources.GetString("m_companyCodeLabel.AccessibleName");
			this.m_companyCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_companyCodeLabel.Anchor")));
			this.m_companyCodeLabel.AutoSize = ((bool)(resources.GetObject("m_companyCodeLabel.AutoSize")));
			this.m_companyCodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_companyCodeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_companyCodeLabel.Dock")));
			this.m_companyCodeLabel.Enabled = ((bool)(resources.GetObject("m_companyCodeLabel.Enabled")));
			this.m_companyCodeLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_companyCodeLabel.Font")));
			this.m_companyCodeLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_companyCodeLabel.Image")));
			this.m_companyCodeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_companyCodeLabel.ImageAlign")));
			this.m_companyCodeLabel.ImageIndex = ((int)(resources.GetObject("m_companyCodeLabel.ImageIndex")));
			this.m_companyCodeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_companyCodeLabel.ImeMode")));
			this.m_companyCodeLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_companyCodeLabel.Location")));
			this.m_companyCodeLabel.Name = "m_companyCodeLabel";
			this.m_companyCodeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_companyCodeLabel.RightToLeft")));
			this.m_companyCodeLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_companyCodeLabel.Size")));
			this.m_companyCodeLabel.TabIndex = ((int)(resources.GetObject("m_companyCodeLabel.TabIndex")));
			this.m_companyCodeLabel.Text = resources.GetString("m_companyCodeLabel.Text");
			this.m_companyCodeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_companyCodeLabel.TextAlign")));
			this.m_companyCodeLabel.Visible = ((bool)(resources.GetObject("m_companyCodeLabel.Visible")));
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
			this.m_okButton.Click += new System.EventHandler(this.ChangePassword);
			// 
			// m_retypedPasswordInput
			// 
			this.m_retypedPasswordInput.AccessibleDescription = resources.GetString("m_retypedPasswordInput.AccessibleDescription");
			this.m_retypedPasswordInput.AccessibleName = resources.GetString("m_retypedPasswordInput.AccessibleName");
			this.m_retypedPasswordInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_retypedPasswordInput.Anchor")));
			this.m_retypedPasswordInput.AutoSize = ((bool)(resources.GetObject("m_retypedPasswordInput.AutoSize")));
			this.m_retypedPasswordInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_retypedPasswordInput.BackgroundImage")));
			this.m_retypedPasswordInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_retypedPasswordInput.Dock")));
			this.m_retypedPasswordInput.Enabled = ((bool)(resources.GetObject("m_retypedPasswordInput.Enabled")));
			this.m_retypedPasswordInput.Font = ((System.Drawing.Font)(resources.GetObject("m_retypedPasswordInput.Font")));
			this.m_retypedPasswordInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_retypedPasswordInput.ImeMode")));
			this.m_retypedPasswordInput.Location = ((System.Drawing.Point)(resources.GetObject("m_retypedPasswordInput.Location")));
			this.m_retypedPasswordInput.MaxLength = ((int)(resources.GetObject("m_retypedPasswordInput.MaxLength")));
			this.m_retypedPasswordInput.Multiline = ((bool)(resources.GetObject("m_retypedPasswordInput.Multiline")));
			this.m_retypedPasswordInput.Name = "m_retypedPasswordInput";
			this.m_retypedPasswordInput.PasswordChar = ((char)(resources.GetObject("m_retypedPasswordInput.PasswordChar")));
			this.m_retypedPasswordInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_retypedPasswordInput.RightToLeft")));
			this.m_retypedPasswordInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_retypedPasswordInput.ScrollBars")));
			this.m_retypedPasswordInput.Size = ((System.Drawing.Size)(resources.GetObject("m_retypedPasswordInput.Size")));
			this.m_retypedPasswordInput.TabIndex = ((int)(resources.GetObject("m_retypedPasswordInput.TabIndex")));
			this.m_retypedPasswordInput.Text = resources.GetString("m_retypedPasswordInput.Text");
			this.m_retypedPasswordInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_retypedPasswordInput.TextAlign")));
			this.m_retypedPasswordInput.Visible = ((bool)(resources.GetObject("m_retypedPasswordInput.Visible")));
			this.m_retypedPasswordInput.WordWrap = ((bool)(resources.GetObject("m_retypedPasswordInput.WordWrap")));
			this.m_retypedPasswordInput.TextChanged += new System.EventHandler(this.CheckNewPasswordsMatch);
			// 
			// m_newPasswordInput
			// 
			this.m_newPasswordInput.AccessibleDescription = resources.GetString("m_newPasswordInput.AccessibleDescription");
			this.m_newPasswordInput.AccessibleName = resources.GetString("m_newPasswordInput.AccessibleName");
			this.m_newPasswordInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_newPasswordInput.Anchor")));
			this.m_newPasswordInput.AutoSize = ((bool)(resources.GetObject("m_newPasswordInput.AutoSize")));
			this.m_newPasswordInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_newPasswordInput.BackgroundImage")));
			this.m_newPasswordInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_newPasswordInput.Dock")));
			this.m_newPasswordInput.Enabled = ((bool)(resources.GetObject("m_newPasswordInput.Enabled")));
			this.m_newPasswordInput.Font = ((System.Drawing.Font)(resources.GetObject("m_newPasswordInput.Font")));
			this.m_newPasswordInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_newPasswordInput.ImeMode")));
			this.m_newPasswordInput.Location = ((System.Drawing.Point)(resources.GetObject("m_newPasswordInput.Location")));
			this.m_newPasswordInput.MaxLength = ((int)(resources.GetObject("m_newPasswordInput.MaxLength")));
			this.m_newPasswordInput.Multiline = ((bool)(resources.GetObject("m_newPasswordInput.Multiline")));
			this.m_newPasswordInput.Name = "m_newPasswordInput";
			this.m_newPasswordInput.PasswordChar = ((char)(resources.GetObject("m_newPasswordInput.PasswordChar")));
			this.m_newPasswordInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_newPasswordInput.RightToLeft")));
			this.m_newPasswordInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_newPasswordInput.ScrollBars")));
			this.m_newPasswordInput.Size = ((System.Drawing.Size)(resources.GetObject("m_newPasswordInput.Size")));
			this.m_newPasswordInput.TabIndex = ((int)(resources.GetObject("m_newPasswordInput.TabIndex")));
			this.m_newPasswordInput.Text = resources.GetString("m_newPasswordInput.Text");
			this.m_newPasswordInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_newPasswordInput.TextAlign")));
			this.m_newPasswordInput.Visible = ((bool)(resources.GetObject("m_newPasswordInput.Visible")));
			this.m_newPasswordInput.WordWrap = ((bool)(resources.GetObject("m_newPasswordInput.WordWrap")));
			this.m_newPasswordInput.TextChanged += new System.EventHandler(this.CheckNewPasswordsMatch);
			// 
			// m_retypedPasswordLabel
			// 
			this.m_retypedPasswordLabel.AccessibleDescription = resources.GetString("m_retypedPasswordLabel.AccessibleDescription");
			this.m_retypedPasswordLabel.AccessibleName = resources.GetString("m_retypedPasswordLabel.AccessibleName");
			this.m_retypedPasswordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_retypedPasswordLabel.Anchor")));
			this.m_retypedPasswordLabel.AutoSize = ((bool)(resources.GetObject("m_retypedPasswordLabel.AutoSize")));
			this.m_retypedPasswordLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_retypedPasswordLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_retypedPasswordLabel.Dock")));
			this.m_retypedPasswordLabel.Enabled = ((bool)(resources.GetObject("m_retypedPasswordLabel.Enabled")));
			this.m_retypedPasswordLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_retypedPasswordLabel.Font")));
			this.m_retypedPasswordLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_retypedPasswordLabel.Image")));
			this.m_retypedPasswordLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_retypedPasswordLabel.ImageAlign")));
			this.m_retypedPasswordLabel.ImageIndex = ((int)(resources.GetObject("m_retypedPasswordLabel.ImageIndex")));
			this.m_retypedPasswordLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_retypedPasswordLabel.ImeMode")));
			this.m_retypedPasswordLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_retypedPasswordLabel.Location")));
			this.m_retypedPasswordLabel.Name = "m_retypedPasswordLabel";
			this.m_retypedPasswordLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_retypedPasswordLabel.RightToLeft")));
			this.m_retypedPasswordLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_retypedPasswordLabel.Size")));
			this.m_retypedPasswordLabel.TabIndex = ((int)(resources.GetObject("m_retypedPasswordLabel.TabIndex")));
			this.m_retypedPasswordLabel.Text = resources.GetString("m_retypedPasswordLabel.Text");
			this.m_retypedPasswordLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_retypedPasswordLabel.TextAlign")));
			this.m_retypedPasswordLabel.Visible = ((bool)(resources.GetObject("m_retypedPasswordLabel.Visible")));
			// 
			// m_newPasswordLabel
			// 
			this.m_newPasswordLabel.AccessibleDescription = resources.GetString("m_newPasswordLabel.AccessibleDescription");
			this.m_newPasswordLabel.AccessibleName = resources.GetString("m_newPasswordLabel.AccessibleName");
			this.m_newPasswordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_newPasswordLabel.Anchor")));
			this.m_newPasswordLabel.AutoSize = ((bool)(resources.GetObject("m_newPasswordLabel.AutoSize")));
			this.m_newPasswordLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_newPasswordLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_newPasswordLabel.Dock")));
			this.m_newPasswordLabel.Enabled = ((bool)(resources.GetObject("m_newPasswordLabel.Enabled")));
			this.m_newPasswordLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_newPasswordLabel.Font")));
			this.m_newPasswordLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_newPasswordLabel.Image")));
			this.m_newPasswordLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_newPasswordLabel.ImageAlign")));
			this.m_newPasswordLabel.ImageIndex = ((int)(resources.GetObject("m_newPasswordLabel.ImageIndex")));
			this.m_newPasswordLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_newPasswordLabel.ImeMode")));
			this.m_newPasswordLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_newPasswordLabel.Location")));
			this.m_newPasswordLabel.Name = "m_newPasswordLabel";
			this.m_newPasswordLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_newPasswordLabel.RightToLeft")));
			this.m_newPasswordLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_newPasswordLabel.Size")));
			this.m_newPasswordLabel.TabIndex = ((int)(resources.GetObject("m_newPasswordLabel.TabIndex")));
			this.m_newPasswordLabel.Text = resources.GetString("m_newPasswordLabel.Text");
			this.m_newPasswordLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_newPasswordLabel.TextAlign")));
			this.m_newPasswordLabel.Visible = ((bool)(resources.GetObject("m_newPasswordLabel.Visible")));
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
			// PasswordExpiredScreen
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
			this.Name = "PasswordExpiredScreen";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.gradientPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion Designer Generated Code
	
    }
}
