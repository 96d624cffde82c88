/*
 * A modal sign-on dialog collects company code, user name, password and a remember flag, and
 * passes them to a new SignOnManager for each online login or password reset. Results come back
 * only through the manager's events. Success stores the details and result and closes the dialog
 * with OK. Failures write a message into the validation label and move focus back to the password.
 * Callers read SignOnDetails, SignOnResult, SessionId, Online, ProxyDetails and RememberUser after
 * the dialog closes. On load the form fills in the last user's details only if that user asked to
 * be remembered, and it decides whether the offline button is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ClaimsCentre.SignOn {
    public class LoginScreen : System.Windows.Forms.Form {
        /// <summary>
        /// Native key-state query used by CapsLockOn to read the Caps Lock toggle.
        /// </summary>
        [DllImport("User32.dll")]
        protected static extern int GetKeyState(int VirtKey);

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox userName;
        private System.Windows.Forms.Label m_passwordLabel;
        private System.Windows.Forms.TextBox m_password;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_company;
        private System.Windows.Forms.Button onlineButton;
        private System.Windows.Forms.Button offlineButton;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.Panel gradientPanel1;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel resetPasswordLink;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox rememberMe;

        private System.Guid m_sessionId = Guid.Empty;
        private bool m_online = false;

        private Garvidor.Common.Services.Authentication.Entities.SignOnDetails signOnDetails = null;
        private Garvidor.Common.Services.Authentication.Entities.ProxyDetails proxyDetails = null;
        private SignOnResult signOnResult = null;

        /// <summary>
        /// Counts proxy credential prompts within one operation; both the login and reset handlers
        /// set it back to zero before starting, so the limit applies per click.
        /// </summary>
        private int m_retryCount = 0;
        private System.Windows.Forms.Label validationLabel;
        private LinkLabel UserNameReminderLabel;
		
        public LoginScreen() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the '*' set inside InitializeComponent with a filled circle; it must run
            // after InitializeComponent or the designer value would overwrite it.
            m_password.PasswordChar = '\u25CF';
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginScreen));
			this.label1 = new System.Windows.Forms.Label();
			this.userName = new System.Windows.Forms.TextBox();
			this.m_passwordLabel = new System.Windows.Forms.Label();
			this.m_password = new System.Windows.Forms.TextBox();
			this.onlineButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.m_company = new System.Windows.Forms.TextBox();
			this.offlineButton = new System.Windows.Forms.Button();
			this.rememberMe = new System.Windows.Forms.CheckBox();
			this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gradientPanel1 = new System.Windows.Forms.Panel();
            this.UserNameReminderLabel = new System.Windows.Forms.LinkLabel();
			this.validationLabel = new System.Windows.Forms.Label();
			this.resetPasswordLink = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.gradientPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(32, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "User Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userName
			// 
			this.userName.Location = new System.Drawing.Point(128, 80);
			this.userName.Name = "userName";
			this.userName.Size = new System.Drawing.Size(176, 21);
			this.userName.TabIndex = 3;
			this.userName.Enter += new System.EventHandler(this.userName_Enter);
			this.userName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.userName_KeyUp);
			this.userName.Leave += new System.EventHandler(this.userName_Leave);
			// 
			// m_passwordLabel
			// 
			this.m_passwordLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_passwordLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_passwordLabel.Location = new System.Drawing.Point(32, 112);
			this.m_passwordLabel.Name = "m_passwordLabel";
			this.m_passwordLabel.Size = new System.Drawing.Size(64, 23);
			this.m_passwordLabel.TabIndex = 4;
			this.m_passwordLabel.Text = "Password";
			this.m_passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_password
			// 
			this.m_password.Location = new System.Drawing.Point(128, 112);
			this.m_password.MaxLength = 100;
			this.m_password.Name = "m_password";
			this.m_password.PasswordChar = '*';
			this.m_password.Size = new System.Drawing.Size(176, 21);
			this.m_password.TabIndex = 5;
			// 
			// onlineButton
			// 
			this.onlineButton.BackColor = System.Drawing.SystemColors.Control;
			this.onlineButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.onlineButton.Location = new System.Drawing.Point(80, 168);
			this.onlineButton.Name = "onlineButton";
			this.onlineButton.Size = new System.Drawing.Size(75, 23);
			this.onlineButton.TabIndex = 8;
			this.onlineButton.Text = "Login Online";
			this.onlineButton.UseVisualStyleBackColor = false;
			this.onlineButton.Click += new System.EventHandler(this.onlineButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(256, 168);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(32, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Company Code";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_company
			// 
			this.m_company.CharacterCasing = CharacterCasing.Upper;
			this.m_company.Location = new System.Drawing.Point(128, 48);
			this.m_company.Name = "m_company";
			this.m_company.Size = new System.Drawing.Size(176, 21);
			this.m_company.TabIndex = 1;
			// 
			// offlineButton
			// 
			this.offlineButton.BackColor = System.Drawing.SystemColors.Control;
			this.offlineButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.offlineButton.Location = new System.Drawing.Point(168, 168);
			this.offlineButton.Name = "offlineButton";
			this.offlineButton.Size = new System.Drawing.Size(75, 23);
			this.offlineButton.TabIndex = 9;
			this.offlineButton.Text = "Work Offline";
			this.offlineButton.UseVisualStyleBackColor = false;
			// 
			// rememberMe
			// 
			this.rememberMe.BackColor = System.Drawing.Color.Transparent;
			this.rememberMe.Location = new System.Drawing.Point(128, 136);
			this.rememberMe.Name = "rememberMe";
			this.rememberMe.Size = new System.Drawing.Size(96, 26);
			this.rememberMe.TabIndex = 7;
			this.rememberMe.Text = "Remember Me";
			this.m_toolTip.SetToolTip(this.rememberMe, "Remember Me");
			this.rememberMe.UseVisualStyleBackColor = false;
			// 
			// gradientPanel1
			// 
			this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Controls.Add(this.UserNameReminderLabel);
			this.gradientPanel1.Controls.Add(this.validationLabel);
			this.gradientPanel1.Controls.Add(this.resetPasswordLink);
			this.gradientPanel1.Controls.Add(this.offlineButton);
			this.gradientPanel1.Controls.Add(this.rememberMe);
			this.gradientPanel1.Controls.Add(this.m_passwordLabel);
			this.gradientPanel1.Controls.Add(this.m_password);
			this.gradientPanel1.Controls.Add(this.label3);
			this.gradientPanel1.Controls.Add(this.cancelButton);
			this.gradientPanel1.Controls.Add(this.onlineButton);
			this.gradientPanel1.Controls.Add(this.userName);
			this.gradientPanel1.Controls.Add(this.m_company);
			this.gradientPanel1.Controls.Add(this.label1);
			this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gradientPanel1.Location = new System.Drawing.Point(0, 104);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(406, 200);
			this.gradientPanel1.TabIndex = 1;
			// 
			// UserNameReminderLabel
			// 
			this.UserNameReminderLabel.Location = new System.Drawing.Point(312, 80);
			this.UserNameReminderLabel.Name = "UserNameReminderLabel";
			this.UserNameReminderLabel.Size = new System.Drawing.Size(88, 23);
			this.UserNameReminderLabel.TabIndex = 12;
			this.UserNameReminderLabel.TabStop = true;
			this.UserNameReminderLabel.Text = "Remind Me";
			this.UserNameReminderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UserNameReminderLabel.Click += new System.EventHandler(this.LaunchUserNameReminderScreen);
			// 
			// validationLabel
			// 
			this.validationLabel.BackColor = System.Drawing.Color.White;
			this.validationLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.validationLabel.ForeColor = System.Drawing.Color.Red;
			this.validationLabel.Location = new System.Drawing.Point(16, 8);
			this.validationLabel.Name = "validationLabel";
			this.validationLabel.Size = new System.Drawing.Size(376, 32);
			this.validationLabel.TabIndex = 11;
			this.validationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.validationLabel.Visible = false;
			// 
			// resetPasswordLink
			// 
			this.resetPasswordLink.Location = new System.Drawing.Point(312, 112);
			this.resetPasswordLink.Name = "resetPasswordLink";
			this.resetPasswordLink.Size = new System.Drawing.Size(88, 23);
			this.resetPasswordLink.TabIndex = 6;
			this.resetPasswordLink.TabStop = true;
			this.resetPasswordLink.Text = "Reset Password";
			this.resetPasswordLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resetPasswordLink.Click += new System.EventHandler(this.resetPasswordLink_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(408, 107);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// LoginScreen
			// 
			this.AcceptButton = this.onlineButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(406, 304);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.gradientPanel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginScreen";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Global Claims Centre Login";
			this.Load += new System.EventHandler(this.LoginScreen_Load);
			this.gradientPanel1.ResumeLayout(false);
			this.gradientPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void onlineButton_Click(object sender, System.EventArgs e) {
            // Hides any message left over from an earlier attempt.
            validationLabel.Visible = false;
            SignOnManager signOnManager = new SignOnManager();
            Garvidor.Common.Services.Authentication.Entities.SignOnDetails signOnDetails = CreateSignOnDetails();

            ShowWaitCursor();

            // Handlers are attached before PerformLogin because the outcome arrives only through
            // these events; a fresh manager per click keeps handlers from piling up on one
            // instance.
            signOnManager.OperationCompleted += new System.EventHandler(ResetCursor);
            signOnManager.LoginSuccessful += new LoginEventHandler(signOnManager_LoginSuccessful);
            signOnManager.OperationFailure += new FailureEventHandler(signOnManager_OperationFailure);
            signOnManager.ServiceFailure += new System.EventHandler(signOnManager_ServiceFailure);
            signOnManager.CommunicationsFailure += new CommunicationFailureEventHandler(signOnManager_CommunicationsFailure);
            m_retryCount = 0;
            signOnManager.PerformLogin(signOnDetails);
		}

        /// <summary>
        /// Builds the details from whatever the fields hold at call time, so a second call after
        /// editing the fields gives different values.
        /// </summary>
        private Garvidor.Common.Services.Authentication.Entities.SignOnDetails CreateSignOnDetails() {
            Garvidor.Common.Services.Authentication.Entities.SignOnDetails result = new Garvidor.Common.Services.Authentication.Entities.SignOnDetails();
            result.Username = this.userName.Text;
            result.Password = this.m_password.Text;
            result.CompanyCode = this.m_company.Text;
            result.RememberMe = this.rememberMe.Checked;

            return result;
        }

        private void resetPasswordLink_Click(object sender, System.EventArgs e) {
            // The reset uses the same field values as login; on success it shows a notice and
            // keeps the dialog open instead of closing it.
            SignOnManager signOnManager = new SignOnManager();
            ShowWaitCursor();
            Garvidor.Common.Services.Authentication.Entities.SignOnDetails signOnDetails = CreateSignOnDetails();

            signOnManager.OperationCompleted += new System.EventHandler(ResetCursor);
            signOnManager.OperationSuccessful += new System.EventHandler(signOnManager_ResetPasswordSuccessful);
            signOnManager.OperationFailure += new FailureEventHandler(signOnManager_OperationFailure);
            signOnManager.ServiceFailure += new System.EventHandler(signOnManager_ServiceFailure);
            signOnManager.CommunicationsFailure += new CommunicationFailureEventHandler(signOnManager_CommunicationsFailure);
            m_retryCount = 0;
            signOnManager.ResetPassword(signOnDetails);
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

        private void ShowCapsLockBalloon(Control parent) {
        }

        public bool CapsLockOn() {
            // In the returned short the low bit is the toggle and the high bit means pressed. A
            // value of 1 is toggled and released, and -127 is toggled and held. Other values, such
            // as 0 or -128 (held but not toggled), give false.
            int KeyState = GetKeyState((int)System.Windows.Forms.Keys.CapsLock); 
            return (KeyState == 1 || KeyState == -127);
        }

        #region Event Handlers

        private void userName_Leave(object sender, System.EventArgs e) {
        }

        private void userName_Enter(object sender, System.EventArgs e) {
            ShowCapsLockBalloon(userName);
        }
        #endregion

        private void userName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            ShowCapsLockBalloon(userName);
        }

        public Garvidor.Common.Services.Authentication.Entities.SignOnDetails SignOnDetails {
            get { return this.signOnDetails; }
        }

        public Guid SessionId { get { return this.m_sessionId; } }

        public bool Online { get { return this.m_online; } }

        public SignOnResult SignOnResult {
            get { return this.signOnResult; }
        }
        
        public Garvidor.Common.Services.Authentication.Entities.ProxyDetails ProxyDetails {
            get {
                return this.proxyDetails;
            }
        }

        /// <summary>
        /// Read live from the checkbox, so it reflects the box even if no login succeeded.
        /// </summary>
        public bool RememberUser {
            get { return this.rememberMe.Checked; }
        }

        private void signOnManager_LoginSuccessful(object sender, LoginEventArgs e) {
            // Details are rebuilt from the fields here rather than kept from the click.
            // DialogResult is set before Close so the caller of ShowDialog sees OK.
            this.signOnDetails = CreateSignOnDetails();
            this.signOnResult = e.SignOnResult;
            DialogResult = DialogResult.OK;
            this.Cursor = Cursors.Default;
            Close();
        }

        private void ShowWaitCursor() {
            this.Cursor = Cursors.WaitCursor;
        }

        private void ResetCursor(object sender, System.EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void LoginScreen_Load(object sender, System.EventArgs e) {
            // Showing the form first lets the Focus calls below take effect, since only a visible
            // control can receive focus.
            this.Show();

            Garvidor.Common.Services.Authentication.Entities.SignOnDetails lastUser = SignOnManager.LastUserDetails;

            // The DesignMode check keeps the designer from calling into SignOnManager.
            if (!this.DesignMode)
                offlineButton.Visible = SignOnManager.IsOfflineModeAllowed;
            rememberMe.Checked = lastUser.RememberMe;

            // If the remember flag is off, the saved details are dropped so the fields start
            // empty.
            if (!rememberMe.Checked)
                lastUser = null;

            if (lastUser != null) {
                m_company.Text = lastUser.CompanyCode;
                userName.Text = lastUser.Username;
            }

            // Focus goes to the first empty field. For example, with a company code filled in and
            // no user name, the user name box gets focus.
            if (m_company.Text == string.Empty)
                m_company.Focus();
            else if (userName.Text == string.Empty)
                userName.Focus();
            else
                m_password.Focus();
        }

        private void signOnManager_ResetPasswordSuccessful(object sender, EventArgs e) {
            this.validationLabel.Text = "A new password has been sent by email. When you log in with it, you will have to change your password.";
            this.validationLabel.Visible = true;
            this.m_password.Focus();
        }

        private void signOnManager_OperationFailure(object sender, FailureEventArgs e) {
            // Any status other than NoChangesRequired is turned into a stock message, and the
            // password is cleared. In the other case the text shown is the one carried in
            // e.Message.
            if (e.Status != Garvidor.Common.Services.Authentication.Entities.SignOnStatusEnum.NoChangesRequired) {
                this.validationLabel.Text = SignOnMessages.GetMessage(e.Status);
                this.m_password.Text = "";
                this.resetPasswordLink.Enabled = true;
                this.validationLabel.Visible = true;
                this.m_password.Focus();
            }
            else
            {
                // The label is 376 by 32 pixels, so long text goes to a message box instead. For
                // example, a 150-character message opens a box titled with the
                // General.LoginFailure text, while an 80-character one goes into the label.
                if (e.Message != null && e.Message.Length > 120)
                {
                    MessageBox.Show(e.Message, SignOnMessages.GetMessage("General.LoginFailure"));
                }
                else
                {
                    this.validationLabel.Text = e.Message;
                    this.validationLabel.Visible = true;
                }               
            }
        }

        private void signOnManager_ServiceFailure(object sender, EventArgs e) {
            this.validationLabel.Text = SignOnMessages.ServiceFailureMessage;
            this.validationLabel.Visible = true;
            this.m_password.Focus();
        }

        private void signOnManager_CommunicationsFailure(object sender, CommunicationFailureEventArgs e) {
            // If the proxy wants credentials, the user is prompted. Any other communications
            // failure only shows the stock message.
            if (e.IsProxyAuthenticationRequired)
            {
				Garvidor.Common.Proxy.ProxyCredentialsScreen form = new Garvidor.Common.Proxy.ProxyCredentialsScreen();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The count rises on each OK. With MaxProxyRetryAttempts of 3, prompts one to
                    // three set Retry and the fourth shows the failure message. Cancelling the
                    // prompt leaves Retry unset.
                    m_retryCount++;
                    if (m_retryCount > e.MaxProxyRetryAttempts)
                    {
                        this.validationLabel.Text = SignOnMessages.ProxyCommunicationsFailureMessage;
                        this.validationLabel.Visible = true;
                        this.m_password.Focus();
                    }
                    else
                    {
                        // Sets the flag on the event args that asks the manager to attempt the
                        // operation again.
                        e.Retry = true;
                    }
                }
                // The credentials form is disposed on every path through this branch, whatever its
                // result.
                form.Dispose();
            }
            else
            {
                this.validationLabel.Text = SignOnMessages.CommunicationsFailureMessage;
                this.validationLabel.Visible = true;
                this.m_password.Focus();
            }
        }

        /// <summary>
        /// Launch the dialog for the username reminder functionality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LaunchUserNameReminderScreen(object sender, EventArgs e)
        {
            // The login form is hidden while the reminder dialog runs modally, and it is shown
            // again once that dialog has been disposed.
            Visible = false;
            using (UserDetailsReminderScreen ofind = new UserDetailsReminderScreen())
            {
                ofind.ShowDialog();               
            }
            Visible = true;
        }
    }
}
