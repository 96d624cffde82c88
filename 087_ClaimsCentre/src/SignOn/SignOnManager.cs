/*
 * Signs users in, changes and resets passwords and sends login reminders through a SOAP web
 * service. It also keeps each user's remembered sign-on details as serialised XML files in a
 * shared folder under the common application data folder. Every web call takes the same path: it
 * points the service at the configured URL and proxy, deserialises the returned string into a
 * ReturnValue, raises an outcome event, and then raises OperationCompleted. The static members
 * share WELMELIOPath and the CompanyCode_Username.config naming rule, which LastUserDetails,
 * RetrieveUserData and StoreUserData all depend on. LastUserDetails imports the older product's
 * last user at most once, guarded by a hidden flag file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Xml;

using Garvidor.Common;
using Garvidor.Common.Proxy;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Architectural.WebServiceUtilities;

namespace ClaimsCentre.SignOn
{
	/// <summary>
	/// Summary description for SignOnManager.
	/// </summary>
	public class SignOnManager
	{
		#region Events
		public event EventHandler OperationCompleted
		{
			add { m_operationCompleted += value; }
			remove { m_operationCompleted -= value; }
		}
		public event LoginEventHandler LoginSuccessful
		{
			add { m_loginSuccessful += value; }
			remove { m_loginSuccessful -= value; }
		}
		public event EventHandler OperationSuccessful
		{
			add { m_operationSuccessful += value; }
			remove { m_operationSuccessful -= value; }
		}
		public event FailureEventHandler OperationFailure
		{
			add { m_operationFailure += value; }
			remove { m_operationFailure -= value; }
		}
		public event EventHandler ServiceFailure
		{
			add { m_ServiceFailure += value; }
			remove { m_ServiceFailure -= value; }
		}
		public event CommunicationFailureEventHandler CommunicationsFailure
		{
			add { m_commsFailure += value; }
			remove { m_commsFailure -= value; }
		}
		public event EventHandler ProxyAuthenticationRequired
		{
			add { m_proxyAuth += value; }
			remove { m_proxyAuth -= value; }
		}
		#endregion
		#region Event Handling

		/// <summary>
		/// The no-op handlers seed every event field below, so the fields are never null and the
		/// methods can raise events without a null check. Removing a subscriber leaves the no-op in
		/// place, because it is private and cannot be removed from outside.
		/// </summary>
		private static void NoOpEventHandler(object sender, EventArgs e) {}
		private static void NoOpLoginEventHandler(object sender, LoginEventArgs e) {}
		private static void NoOpFailureEventHandler(object sender, FailureEventArgs e) {}
		private static void NoOpCommunicationFailureEventHandler(object sender, CommunicationFailureEventArgs e) {}

		EventHandler m_operationCompleted = new EventHandler(NoOpEventHandler);
		LoginEventHandler m_loginSuccessful = new LoginEventHandler(NoOpLoginEventHandler);
		EventHandler m_operationSuccessful = new EventHandler(NoOpEventHandler);
		FailureEventHandler m_operationFailure = new FailureEventHandler(NoOpFailureEventHandler);
		EventHandler m_ServiceFailure = new EventHandler(NoOpEventHandler);
		CommunicationFailureEventHandler m_commsFailure = new CommunicationFailureEventHandler(NoOpCommunicationFailureEventHandler);
		EventHandler m_proxyAuth = new EventHandler(NoOpEventHandler);

		#endregion
		#region User Data (Remember Me)

		/// <summary>
		/// This property returns a SignOnDetails object representing the last user to log on.
		/// To identify the last user, the date/time of the last write access
		/// to each user file (.config) is checked. This is done each time the application launches.
		/// If no user configuration file exists in the WELMELIO folder under the common application data
		/// folder, the last gold user is loaded once; otherwise a new SignOnDetails object is created and returned.
		/// </summary>
		/// <remarks>The lastwritetime check on the user config files is not intended
		/// to identify the last user to log-on, it always identifies the last user who MODIFIED
		/// any of their preferences.</remarks>
		public static SignOnDetails LastUserDetails
		{
			get 
			{
				string filename = null;
				if (Directory.Exists(WELMELIOPath))
				{
					// Keeps the file with the latest write time; the strict comparison means that
					// if two files share the latest time, the one returned first by GetFiles is
					// kept.
					DateTime lastWriteTime = DateTime.MinValue;
					// get the last modified .config file from all user config files.
					string [] files = Directory.GetFiles(WELMELIOPath, "*_*.config");
					// The *_*.config pattern matches the CompanyCode_Username.config names built
					// by GetUserPrefsPath, so only stored user files take part in the choice.
					foreach (string f in files) 
					{
						DateTime t = File.GetLastWriteTime(f);
						if (t > lastWriteTime) 
						{
							lastWriteTime = t;
							filename = f;
						}
					}
				}

				// we found one from the last modified list, unserialise into SignOnDetails object and 
				// return it.
				if (filename != null) 
				{
					// Reached only when a matching file was found, so the result is that user's
					// stored details, including their remembered preferences.
					return RetrieveUserDataFile(filename);
				} 
				else 
				{	
					// No local configuration. Create one using info from GC.
					string NoGold = Path.Combine(WELMELIOPath, "nogldchk.flg");  

					// check if we are allowed to configure based on existing Gold configuration.				
					if (File.Exists(NoGold))
						// no, return blank (default) SOD
						return CreateBlankSignOnDetails();
					else 
					{
						// The flag file is written before the import is attempted, so the import
						// runs at most once: if it throws, later launches with no user files take
						// the blank branch above. A failure creating the folder or the flag also
						// lands in the catch and yields blank details.
						try 
						{
							// we're allowed to configure, if the base WELMELIO folder doesn't exist, create it.
							if (!Directory.Exists(WELMELIOPath)) 
							{
								Directory.CreateDirectory(WELMELIOPath);
							}
							
						    // need to create flag file to indicate we have shadowed.
							File.Create(NoGold).Close();
							// Hiding the flag keeps it out of normal folder listings, but
							// File.Exists still finds it.
							File.SetAttributes(NoGold, FileAttributes.Hidden);

							// retrieve info from gold settings.
							return AttemptToLoadLastGoldUser();
						}
						catch 
						{
							// gold settings failed, revert to blank SOD.
							return CreateBlankSignOnDetails();
						}
					}
				}
			}
		}

		/// <summary>
		/// Opens gold's users.cfg and attempts to load in the most recently logged on user to GC
		/// </summary>
		/// <returns>The details of the last gold user.</returns>
		private static SignOnDetails AttemptToLoadLastGoldUser()
		{
			// get common app data folder for Windows 2000/XP.
			string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

			// Build the path of gold's users.cfg file.
			StringBuilder sb = new StringBuilder(commonAppData);
			// The path is fixed below the common application data folder; a missing file makes
			// File.OpenText throw, and LastUserDetails catches that and returns blank details.
			sb.Append(@"\Garvidor\ZendarexEnterprise3\Users.cfg");
			string GoldConfigFile = sb.ToString();

			// Open file and decrypt the xml.
			string encData;
			using (StreamReader reader = File.OpenText(GoldConfigFile))
			{
				encData = reader.ReadToEnd();
			}
			// The whole file is read as text and decrypted into an XML string; a decryption
			// failure throws to the caller in the same way.
			string xmlData = Encryption.DecryptString(encData, "YOUR_USERS_CONFIG_KEY");

			// load decrypted data into the xml document.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xmlData);

			// find the element which denotes the last user, read in the CompanyId and Username and
			// create a blank SignOnDetails.
			XmlElement elem = (XmlElement) doc.SelectSingleNode("/UserConfig/LastUser");
			// A missing LastUser element becomes an exception so the caller falls back to blank
			// details. A missing CompanyId or LoginName child also throws, because indexing an
			// empty XmlNodeList gives null and reading InnerText on it fails.
			if (elem == null)
				throw new Exception("No last user");  

			// transfer the data from the gold config to our config.
			return new SignOnDetails
				{
					RememberMe = true,
					CompanyCode = elem.GetElementsByTagName("CompanyId")[0].InnerText,
					Username = elem.GetElementsByTagName("LoginName")[0].InnerText
				};
		}

		/// <summary>
		/// This method returns a new SignOnDetails.
		/// </summary>
		/// <returns>A new SignOnDetails object.</returns>
		private static SignOnDetails CreateBlankSignOnDetails()
		{
			// Only RememberMe is set; CompanyCode, Username and the rest keep their defaults.
			return new SignOnDetails { RememberMe = true };
		}

		/// <summary>
		/// Read only property to indicated if offline mode is allowed.
		/// </summary>
		public static bool IsOfflineModeAllowed
		{
			get {return false;}
		}

		/// <summary>
		/// Returns the URL for the Web Service.
		/// </summary>
		public static string WebServiceLoginUrl
		{
			// The service file name is appended with no separator, so the configured base value
			// must already end with one; a missing key leaves just the file name.
			get { return System.Configuration.ConfigurationSettings.AppSettings["ZendarexSSO.URL"] + "ZendarexSSO.asmx"; }
		}

		/// <summary>
		/// Changes the password of the given user.
		/// </summary>
		/// <param name="sod">The user's sign on details, including the current password.</param>
		/// <param name="newPassword">The new password.</param>
		public void ChangePassword(SignOnDetails sod, string newPassword)
		{
			// The service returns a serialised ReturnValue. Its Success flag reports whether the
			// service itself worked, while its Status entry reports the sign-on outcome. A false
			// flag therefore raises ServiceFailure, and a Status other than Success raises
			// OperationFailure carrying the service's ReturnMessage.
			try
			{
				using (ClaimsCentre.ZendarexSSOWS.ZendarexSSO service = new ClaimsCentre.ZendarexSSOWS.ZendarexSSO())
				{
					service.Url = WebServiceLoginUrl;
					service.Proxy = ProxyManager.GetProxy(WebServiceLoginUrl);
				
					ReturnValueSerializer rv = new ReturnValueSerializer();
					string retval = service.ChangePassword
						(
						sod.Username, 
						sod.CompanyCode, 
						sod.Password, 
						newPassword
						);

					ReturnValue wsat = rv.Deserialize(retval);
					if (wsat.Success)
					{
						// Status is parsed by name, ignoring case. Text that is not a
						// SignOnStatusEnum name throws ArgumentException, which is not caught here
						// and propagates once OperationCompleted has been raised.
						SignOnStatusEnum ssError =	 (SignOnStatusEnum) Enum.Parse(typeof(SignOnStatusEnum), (wsat["Status"]), true);
						if (ssError == SignOnStatusEnum.Success)
						{
							m_operationSuccessful(this, EventArgs.Empty);
						} 
						else 
						{
							m_operationFailure(this, new FailureEventArgs(ssError, wsat["ReturnMessage"]));
						}
					}
					else
					{
						m_ServiceFailure(this, EventArgs.Empty);
					}
				}
			}
			catch (System.Net.WebException webex)
			{
				// Handlers of CommunicationsFailure choose whether to retry by setting Retry. The
				// retry is a recursive call with the same arguments, and each call's finally
				// raises OperationCompleted, so a retried operation raises it once per attempt.
				CommunicationFailureEventArgs commfailure = new CommunicationFailureEventArgs(webex);
				m_commsFailure(this, commfailure);
				if (commfailure.Retry)
				{
					ChangePassword(sod, newPassword);
				}
			}
			finally
			{
				// Runs on every path, including exceptions that escape the method.
				m_operationCompleted(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Send reminder for forgotten password
		/// </summary>
		/// <param name="emailAddress">The e-mail address of the user.</param>
		public void SendUserInfoReminder(string emailAddress)
		{
			try
			{
				using (ClaimsCentre.ZendarexSSOWS.ZendarexSSO service = new ClaimsCentre.ZendarexSSOWS.ZendarexSSO())
				{
					service.Url = WebServiceLoginUrl;
					service.Proxy = ProxyManager.GetProxy(WebServiceLoginUrl);
				
					ReturnValueSerializer rv = new ReturnValueSerializer();
					string retval = service.SendUserInfoReminder(emailAddress);

					ReturnValue wsat = rv.Deserialize(retval);
					if (wsat.Success)
					{
						SignOnStatusEnum ssError =	 (SignOnStatusEnum) Enum.Parse(typeof(SignOnStatusEnum), (wsat["Status"]), true);
						if (ssError == SignOnStatusEnum.Success)
						{
							m_operationSuccessful(this, EventArgs.Empty);
						} 
						else 
						{
							// Unlike ChangePassword, the failure carries an empty message, so any
							// text shown must come from the status, for example through
							// SignOnMessages.
							m_operationFailure(this, new FailureEventArgs(ssError, ""));
						}
					}
					else
					{
						m_ServiceFailure(this, EventArgs.Empty);
					}
				}
			}
			catch (System.Net.WebException webex)
			{
				CommunicationFailureEventArgs commfailure = new CommunicationFailureEventArgs(webex);
				m_commsFailure(this, commfailure);
				if (commfailure.Retry)
				{
					SendUserInfoReminder(emailAddress);
				}
			}
			finally
			{
				m_operationCompleted(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Resets the password of the given user.
		/// </summary>
		/// <param name="sod">The user's sign on details.</param>
		public void ResetPassword(SignOnDetails sod)
		{
			try
			{
				using (ClaimsCentre.ZendarexSSOWS.ZendarexSSO service = new ClaimsCentre.ZendarexSSOWS.ZendarexSSO())
				{
					service.Url = WebServiceLoginUrl;
					service.Proxy = ProxyManager.GetProxy(WebServiceLoginUrl);
				
					ReturnValueSerializer rv = new ReturnValueSerializer();
					// Only the username and company code are sent; the current password is not
					// needed for a reset.
					string retval = service.ResetPassword(sod.Username, sod.CompanyCode);

					ReturnValue wsat = rv.Deserialize(retval);
					if (wsat.Success)
					{
						SignOnStatusEnum ssError =	 (SignOnStatusEnum) Enum.Parse(typeof(SignOnStatusEnum), (wsat["Status"]), true);
						if (ssError == SignOnStatusEnum.Success)
						{
							m_operationSuccessful(this, EventArgs.Empty);
						} 
						else 
						{
							m_operationFailure(this, new FailureEventArgs(ssError, ""));
						}
					}
					else
					{
						m_ServiceFailure(this, EventArgs.Empty);
					}
				}
			}
			catch (System.Net.WebException webex)
			{
				CommunicationFailureEventArgs commfailure = new CommunicationFailureEventArgs(webex);
				m_commsFailure(this, commfailure);
				if (commfailure.Retry)
				{
					ResetPassword(sod);
				}
			}
			finally
			{
				m_operationCompleted(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Logs the given user on and retrieves the user's configuration.
		/// </summary>
		/// <param name="sod">The user's sign on details.</param>
		public void PerformLogin(SignOnDetails sod)
		{
			try
			{
				using (ClaimsCentre.ZendarexSSOWS.ZendarexSSO service = new ClaimsCentre.ZendarexSSOWS.ZendarexSSO())
				{
					service.Url = WebServiceLoginUrl;
					service.Proxy = ProxyManager.GetProxy(WebServiceLoginUrl);
				
					ReturnValueSerializer rv = new ReturnValueSerializer();
					string retval = service.LoginAndRetrieveConfiguration
						(
						sod.Username, 
						sod.CompanyCode, 
						sod.Password
						);

					ReturnValue wsat = rv.Deserialize(retval);
					if (wsat.Success)
					{
						SignOnStatusEnum ssError =	 (SignOnStatusEnum) Enum.Parse(typeof(SignOnStatusEnum), (wsat["Status"]), true);
						if (ssError == SignOnStatusEnum.Success)
						{
							// SignOnResult reads the applications, expiry days, cookie and
							// configuration from this same ReturnValue; it is built only for a
							// Success status.
							SignOnResult sor = new SignOnResult(wsat);
							m_loginSuccessful(this, new LoginEventArgs(sor));
						} 
						else 
						{
							FailureEventArgs args;	
							// Only SubscriptionExpired passes the service's ReturnMessage through;
							// every other failure status carries an empty message.
							if (ssError != SignOnStatusEnum.SubscriptionExpired)
								args = new FailureEventArgs(ssError, "");
							else
								args = new FailureEventArgs(ssError, wsat["ReturnMessage"]);
							m_operationFailure(this, args);
						}
					}
					else
					{
						m_ServiceFailure(this, EventArgs.Empty);
					}
				}
			}
			catch (System.Net.WebException webex)
			{
				CommunicationFailureEventArgs commfailure = new CommunicationFailureEventArgs(webex);
				m_commsFailure(this, commfailure);
				if (commfailure.Retry)
				{
					PerformLogin(sod);
				}
			}
			finally
			{
				m_operationCompleted(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns the user's preferences for the given application, adding default preferences
		/// if none exist yet.
		/// </summary>
		/// <param name="Sod">The user's sign on details.</param>
		/// <param name="ApplicationName">The name of the application.</param>
		/// <returns>The application preferences.</returns>
		public static AppPreferences GetUserApplicationPreference(SignOnDetails Sod, string ApplicationName)
		{
			// Names match ignoring case and the first match wins; for example, a request for
			// "claims" returns stored preferences named "Claims".
			foreach (AppPreferences prefs in Sod.AppPreferences)
			{
				if (String.Compare(prefs.ApplicationName, ApplicationName, true) == 0)
					return prefs;
			}

			// none found, add default preferences for the application.
			AppPreferences newPrefs = (AppPreferences) ((DocumentEntity) Sod).AddAssociated("AppPreferences");
			newPrefs.ApplicationName = ApplicationName;
			newPrefs.ShowFullScreen = false;
			newPrefs.ShowLaunchMenu = true;
			return newPrefs;
		}

		/// <summary>
		/// Read in user preferences data for the given username and company code.
		/// </summary>
		/// <param name="CompanyCode">The company code of the user.</param>
		/// <param name="Username">The username of the user.</param>
		/// <returns>The stored user data, or new details for the user.</returns>
		public static SignOnDetails RetrieveUserData(string CompanyCode, string Username)
		{
			// GetUserPrefsPath returns null when either name contains a character not allowed in a
			// file name. File.Exists(null) is false, so such a user, like one with no stored file,
			// gets fresh details with RememberMe set.
			string filename = GetUserPrefsPath(CompanyCode, Username);
			SignOnDetails sod = RetrieveUserDataFile(filename);
			if (sod == null) 
			{
				sod = new SignOnDetails();
				sod.CompanyCode = CompanyCode;
				sod.Username = Username;
				sod.RememberMe = true;
			}
			return (sod);
		}

		/// <summary>
		/// Returns null when the file does not exist, which RetrieveUserData takes to mean that no
		/// details are stored.
		/// </summary>
		private static SignOnDetails RetrieveUserDataFile (string filename)
		{
			SignOnDetails sod = null;
			if (File.Exists(filename)) 
			{
				string buffer = null;
				using(StreamReader reader = new StreamReader(filename)) 
				{
					buffer = reader.ReadToEnd();
					reader.Close();
				}
				sod = (SignOnDetails) XmlPersistence.DeserialiseObjectFromString(buffer, typeof(SignOnDetails));
			}
			return sod;
		}

		/// <summary>
		/// Rebuilt on every access from the common application data folder and two fixed folder
		/// names, joined with the platform separator. Every user file and the flag file sit
		/// directly in this folder.
		/// </summary>
		static string WELMELIOPath
		{
			get
			{
				string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				return String.Format("{0}{1}{2}{1}{3}", commonAppData, System.IO.Path.DirectorySeparatorChar, "Garvidor", "WELMELIO");
			}
		}

		/// <summary>
		/// Builds CompanyCode_Username.config; for example, company ABC and user user1 give
		/// ABC_user1.config. When either part contains an invalid file name character, such as a
		/// slash, it returns null instead of a path.
		/// </summary>
		private static string GetUserPrefsPath(string CompanyCode, string Username)
		{
			string fileName = String.Format("{0}_{1}.config", CompanyCode, Username);
			if (fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
				return null;
			return String.Format("{0}{1}{2}", WELMELIOPath, System.IO.Path.DirectorySeparatorChar, fileName);
		}

		/// <summary>
		/// Returns false instead of throwing when the folder cannot be created or the file cannot
		/// be written; an existing file for the same user is overwritten.
		/// </summary>
		public static bool StoreUserData(SignOnDetails Sod)
		{
			// make sure WELMELIO folder exists, and create it if not
			bool success=true;
			if (!Directory.Exists(WELMELIOPath)) 
			{
				try 
				{
					Directory.CreateDirectory(WELMELIOPath);
				} 
				catch(Exception) 
				{
					success=false;
				}
			}

			// only try saving data if we created the GC folder or if it already exists
			if (success) 
			{
				// set password equal to null so that it doesn't get serialized
				string RealPassword = Sod.Password;
				// The password is cleared only while the details are serialised and is restored
				// after the try, even when writing fails, because the catch absorbs the error; the
				// caller's object is changed only for the length of the call.
				Sod.Password = null;
				try 
				{	
					// A null path from invalid names makes the StreamWriter constructor throw,
					// which is caught and reported as false.
					string _filespec = GetUserPrefsPath(Sod.CompanyCode, Sod.Username);
					string valueString = XmlPersistence.SerialiseObjectToString(Sod);
					using(StreamWriter writer = new StreamWriter(_filespec, false)) 
					{
						writer.WriteLine(valueString);
						writer.Close();
					}
				} 
				catch(Exception) 
				{
					success=false;
				} 
				// restore password object
				Sod.Password = RealPassword;
			}
			return success;
		}
		#endregion
	}
}
