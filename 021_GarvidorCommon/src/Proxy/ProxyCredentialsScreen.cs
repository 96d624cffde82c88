/*
 * Asks for the proxy user name, password and domain when a proxy refuses a call (HTTP 407) and
 * keeps them where ProxyData reads them (HKEY_CURRENT_USER\Software\Garvidor\Proxy), so the next
 * proxy that ProxyManager gives carries them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Garvidor.Common.Proxy
{
	public class ProxyCredentialsScreen : Form
	{
		private const string RegistryKeyName = @"Software\Garvidor\Proxy";

		private readonly TextBox m_username = new TextBox();
		private readonly TextBox m_password = new TextBox();
		private readonly TextBox m_domain = new TextBox();

		public ProxyCredentialsScreen()
		{
			Text = "Proxy authentication required";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(300, 150);

			AddField("User name", m_username, 12, ProxyData.RegProxyUsername);
			AddField("Password", m_password, 42, ProxyData.RegProxyPassword);
			AddField("Domain", m_domain, 72, ProxyData.RegProxyDomain);
			m_password.PasswordChar = '*';

			Button okButton = new Button { Text = "OK", Location = new Point(132, 110), DialogResult = DialogResult.OK };
			okButton.Click += new EventHandler(StoreCredentials);
			Button cancelButton = new Button { Text = "Cancel", Location = new Point(214, 110), DialogResult = DialogResult.Cancel };
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		private void AddField(string label, TextBox input, int top, string value)
		{
			Controls.Add(new Label { Text = label, Location = new Point(12, top + 3), Size = new Size(80, 20) });
			input.Location = new Point(100, top);
			input.Size = new Size(188, 20);
			input.Text = value;
			Controls.Add(input);
		}

		private void StoreCredentials(object sender, EventArgs e)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyName))
			{
				key.SetValue("Username", m_username.Text);
				key.SetValue("Password", m_password.Text);
				key.SetValue("Domain", m_domain.Text);
			}
		}
	}
}
