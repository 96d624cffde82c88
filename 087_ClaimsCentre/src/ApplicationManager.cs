/*
 * Keeps the list of configured claims applications and starts them in one of two ways. Plugins are
 * loaded into their own AppDomain through an AssemblyLoader instance created inside that domain.
 * Other applications are launched as separate processes. All four tables are keyed by
 * ApplicationName. Path strings may contain %%…%% tokens, which resolve to special folders or
 * registry values. Plugin callbacks that come in on other threads are re-posted to the UI thread
 * through the ISynchronizeInvoke passed in. On shutdown the main form's Closing and Closed
 * handlers ask plugins to close, then poll until they have gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Microsoft.Win32;
using System.ComponentModel;
using Garvidor.ClaimsCentre.Integration;
using Garvidor.Common.Services.Authentication.Entities;
using System.Security.Policy;
using Garvidor.Common.Proxy;
using System.Net;
using ClaimsCentre.AllaTia;

namespace ClaimsCentre
{
    /// <summary>
    /// Summary description for ApplicationManager.
    /// </summary>
    class ApplicationManager : MarshalByRefObject, IClaimsCentreHost
    {
        #region constructor + vars defn

        /// <summary>
        /// This is the UI object used to marshal plugin callbacks back onto its thread.
        /// </summary>
        private ISynchronizeInvoke m_sync;

        public ApplicationManager(ISynchronizeInvoke sync)
        {
            m_sync = sync;
        }

        #endregion constructor

        #region declarations etc

        /// <summary>
        /// A config named after the assembly with .exe is found before one with .dll.
        /// </summary>
        private static readonly string[] Extensions = { ".exe", ".dll" }; // order is important!

        private Hashtable launchedProcesses = new Hashtable();

        private Hashtable launchedPlugins = new Hashtable();

        private Hashtable runningAppDomains = new Hashtable();

        private Hashtable configuredApplications = new Hashtable();

        /// <summary>
        /// This flag is written on the UI thread in Mainform_Closed and read by plugin callbacks
        /// that may run on other threads.
        /// </summary>
        private volatile bool m_shuttingDown = false;

        public event EventHandler TitleChanged;

        public event EventHandler PluginClosed;

        public int ConfiguredApplicationsCount
        {
            get
            {
                return configuredApplications.Count;
            }
        }

        #endregion  declarations etc

        #region interface to ClaimsCentre GUI

        private delegate void SetPluginTitleDelegate(
            IClaimsCentrePlugin plugin,
            string text);

        /// <summary>
        /// Returning null gives this remoted object an unlimited lease, so proxies held inside
        /// plugin domains do not expire.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null; // live forever hopefully
        }

        public void SetPluginTitle(
            IClaimsCentrePlugin plugin, 
            string text)
        {
            if (m_shuttingDown)
            {
                return; //ignore
            }

            // A call from a plugin thread is re-posted with BeginInvoke, so the plugin does not
            // block while the UI thread raises TitleChanged.
            if (m_sync.InvokeRequired)
            {
                m_sync.BeginInvoke(
                    new SetPluginTitleDelegate(SetPluginTitle), new object[] { plugin, text });
            }
            else
            {
                if (TitleChanged != null) TitleChanged(plugin, new EventArgs());
            }                
        }

        #endregion

        #region interface to mainform

        public void NotifyAppClosing(IClaimsCentrePlugin plugin)
        {
            if (!m_shuttingDown)
            {
                if (PluginClosed != null) PluginClosed(plugin, new EventArgs());
            }
        }

        public void Mainform_Closing(object sender, CancelEventArgs e)
        {
            // Closing is cancelled if any launched plugin reports CanClosePlugin as false.
            // Checking stops at the first refusal.
            bool allRemoteAppsClosing = true;
            foreach (IClaimsCentrePlugin remotePlugin in launchedPlugins.Values)
            {
                allRemoteAppsClosing = allRemoteAppsClosing && remotePlugin.CanClosePlugin;
                if (!allRemoteAppsClosing) break;
            }

            if (!allRemoteAppsClosing) e.Cancel = true;
        }

        public void Mainform_Closed(object sender, System.EventArgs e)
        {
            // This is set before plugins are told to close, so their closing notifications and
            // title updates during teardown are ignored.
            m_shuttingDown = true;

            foreach (DictionaryEntry remotePluginEntry in launchedPlugins)
            {
                IClaimsCentrePlugin plugin = remotePluginEntry.Value as IClaimsCentrePlugin;
                plugin.ClosePlugin();
            }

            // The polling below waits at most 40 × 250 ms, about ten seconds, for plugins to
            // report IsPluginClosed.
            const int closeTimeout = 40; // quarter seconds
            for (int timeoutCount = 0; 
                 timeoutCount < closeTimeout && launchedPlugins.Count > 0; 
                 timeoutCount++)
            {
                // Keys are collected first because removing entries from a Hashtable while
                // enumerating it throws.
                ArrayList pluginsToRemove = new ArrayList();
                foreach (DictionaryEntry remotePluginEntry in launchedPlugins)
                {
                    if (((IClaimsCentrePlugin)remotePluginEntry.Value).IsPluginClosed)
                    {
                        pluginsToRemove.Add(remotePluginEntry.Key);
                    }
                }

                // Pumps pending messages so that UI-thread work posted by plugins during their
                // close can still run.
                Application.DoEvents();

                foreach(string closedPluginKey in pluginsToRemove)
                {
                    RemovePlugin(closedPluginKey);
                }

                if (launchedPlugins.Count > 0) 
                {
                     System.Threading.Thread.Sleep(250);
                }
            }

            //Even if we run out of timeout, quit on main thread.
            Application.Exit();
        }
        #endregion

        #region interface to plugins

        /// <summary>
        /// Hashtable.Add throws on a duplicate ApplicationName, so each name may be configured only
        /// once.
        /// </summary>
        public void AddConfiguredApplication(AppDefinition AppDefinition)
        {
            configuredApplications.Add(AppDefinition.ApplicationName, AppDefinition);
        }

        [Obsolete("Please use ProxyManager.GetProxy(string webServiceURL) in the Garvidor.Common assembly")]
        public IWebProxy WebProxy
        {
            get
            {
                throw new NotImplementedException("Please use ProxyManager.GetProxy(string webServiceURL) in the Garvidor.Common assembly.");
            }
        }            

        /// <summary>
        /// Returns null when no plugin of that name is loaded.
        /// </summary>
        public IClaimsCentrePlugin GetPlugin(string Name)
        {
            return launchedPlugins[Name] as IClaimsCentrePlugin;
        }

        /// <summary>
        /// This is a linear search by reference over the loaded plugins. It returns null if the
        /// instance is not found.
        /// </summary>
        public string GetPluginName(IClaimsCentrePlugin Plugin)
        {
            foreach (DictionaryEntry de in launchedPlugins)
                if (de.Value == Plugin) return (string)de.Key;
            return null;
        }

        /// <summary>
        /// Unloads the plugin's AppDomain if one is recorded, then drops the plugin entry. Returns
        /// true only when a plugin entry existed.
        /// </summary>
        public bool RemovePlugin(string Name)
        {
            if (runningAppDomains[Name] != null)
            {
                AppDomain ad = (AppDomain)runningAppDomains[Name];
                AppDomain.Unload(ad);
                runningAppDomains.Remove(Name);
            }

            if (launchedPlugins[Name] != null)
            {
                launchedPlugins.Remove(Name);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Refuses a name that is already loaded. It resolves the working directory and shows an
        /// error and returns null if that directory is missing. It then creates an AppDomain based
        /// there, with the plugin's .config file when one is found. The plugin is loaded through
        /// AssemblyLoader and initialised with this manager as its host. Any failure removes what
        /// was added and rethrows.
        /// </summary>
        internal IClaimsCentrePlugin CreatePlugin(AppDefinition appDefinition)
        {
            IClaimsCentrePlugin remotePlugin = null;
            if (GetPlugin(appDefinition.ApplicationName) != null)
                throw new Exception("Plugin already initialised and loaded");

            string path = ResolvePath(appDefinition.ApplicationWorkingDirectory);
            if (!Directory.Exists(path))
            {
                MessageBox.Show("Plugin for application " + DefinitionHelper.GetAppDescription(appDefinition).Label + " could not be found. Please contact technical support.", "Error");
                return null;
            }
            // Search for a .config file matching the assembly name
            string configFile = ResolveConfigFile(path, appDefinition.ApplicationPath);

            AppDomainSetup domainSetup = new AppDomainSetup();
            domainSetup.ApplicationBase = path;
            domainSetup.ApplicationName = appDefinition.ApplicationName;
            if (configFile != null)
            {
                domainSetup.ConfigurationFile = configFile;
            }

            try
            {
                Type t = typeof(AssemblyLoader);
                // The domain is recorded before the plugin loads, so the catch block can unload it
                // if loading or initialisation fails.
                AppDomain newDomain = AppDomain.CreateDomain(appDefinition.ApplicationName, null, domainSetup);
                object o = newDomain.CreateInstanceAndUnwrap(t.Assembly.FullName, t.FullName);

                AssemblyLoader loader = (AssemblyLoader)o;
                runningAppDomains.Add(appDefinition.ApplicationName, newDomain);
                remotePlugin = loader.LoadPlugin(appDefinition.ApplicationPath);
                remotePlugin.InitialisePlugin(this);
                // The plugin is registered only after InitialisePlugin succeeds, so GetPlugin
                // never returns a half-initialised plugin.
                launchedPlugins.Add(appDefinition.ApplicationName, remotePlugin);
            }
            catch (Exception ex)
            {
                if (runningAppDomains.ContainsKey(appDefinition.ApplicationName))
                {
                    AppDomain.Unload((AppDomain)runningAppDomains[appDefinition.ApplicationName]);
                    runningAppDomains.Remove(appDefinition.ApplicationName);
                }
                if (launchedPlugins.ContainsKey(appDefinition.ApplicationName))
                    launchedPlugins.Remove(appDefinition.ApplicationName);

                throw ex;
            }

            return remotePlugin;
        }

        /// <summary>
        /// Expects an assembly-qualified name such as "Foo.Plugin, Foo". It takes the second comma
        /// part, "Foo", and looks in the folder for Foo.exe.config and then Foo.dll.config.
        /// </summary>
        private static string ResolveConfigFile(string path, string fullTypeName)
        {
            string[] splitType = fullTypeName.Split(new char[] { ',' });

            // A name with no comma gives no assembly name, so the domain is created without an
            // explicit configuration file.
            if (splitType.Length < 2)
            {
                return null;
            }

            string lastType = splitType[1].Trim();

            // Attempt to find name of assembly - assume last element of type is assembly name
            // Append .dll or .exe
            // Search location for match
            foreach (string extension in Extensions)
            {
                string configPath = Path.Combine(path, lastType + extension + ".config");
                if (File.Exists(configPath))
                {
                    return configPath;
                }
            }

            return null;

        }

        /// <summary>
        /// If the application's process is still running, nothing happens. An exited process is
        /// forgotten and a new one is started from the resolved path.
        /// </summary>
        public void CreateOrStartProcess(AppDefinition appDefinition)
        {
            Process proc;
            // See if this app is already launched.
            if (launchedProcesses[appDefinition.ApplicationName] != null)
            {
                // Get the process. If it's closed, make a new one.
                proc = (Process)launchedProcesses[appDefinition.ApplicationName];
                if (proc.HasExited)
                    launchedProcesses.Remove(appDefinition.ApplicationName);
                else
                {
                    return;
                }
            }

            proc = Process.Start(ResolvePath(appDefinition.ApplicationPath));
            // Waits until the new process's message loop is idle before recording it. This call
            // throws for a process that has no graphical interface.
            proc.WaitForInputIdle();
            launchedProcesses.Add(appDefinition.ApplicationName, proc);
        }

        /// <summary>
        /// Replaces every %%KEY%% token in the string. A KEY starting with "REG:" becomes a
        /// registry value, and any other KEY must exactly match an Environment.SpecialFolder name.
        /// For example, "%%ProgramFiles%%\App\app.exe" becomes the Program Files path followed by
        /// "\App\app.exe". Null or blank input is returned unchanged, while an unknown or
        /// unterminated token throws.
        /// </summary>
        public static string ResolvePath(string PathString)
        {
            string retVal = PathString;

            const string REGISTRY_TOKEN = "REG:";

            if (PathString != null && PathString.Trim() != "")
            {
                int current;
                // Each pass takes the first remaining token. String.Replace substitutes every
                // occurrence of it, so repeated tokens are resolved in one pass.
                while (!((current = retVal.IndexOf("%%")) < 0))
                {
                    int end = retVal.IndexOf("%%", current + 2);

                    if (end != -1)
                    {
                        bool replaced = false;
                        string testString = retVal.Substring(current, end + 2 - current);
                        string stringKey = testString.Replace("%%", "");

                        if (stringKey.StartsWith(REGISTRY_TOKEN))
                        {
                            string pathString = stringKey.Substring(REGISTRY_TOKEN.Length);
                            retVal = retVal.Replace(testString, RegistryValue(pathString));
                            replaced = true;
                        }

                        if (!replaced)
                        {
                            foreach (string specialFolderString in Enum.GetNames(typeof(Environment.SpecialFolder)))
                            {
                                // The comparison is case-sensitive, so "programfiles" would not
                                // match ProgramFiles.
                                if (String.Compare(specialFolderString, stringKey, false) == 0)
                                {
                                    // Resolve the String keyw
                                    Environment.SpecialFolder specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), stringKey, false);
                                    replaced = true;
                                    retVal = retVal.Replace(testString, Environment.GetFolderPath(specialFolder));
                                }
                            }
                        }

                        if( !replaced )
                            throw new Exception( "Unknown token " + testString + " found in path " + PathString );
                    }
                    else
                        throw new Exception("Invalid path token " + PathString + " (no matching end %%)");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Takes "ROOT\subkey…\ValueName", with '/' also accepted as a separator. For
        /// "HKLM/Software/Vendor/InstallDir", the root is LocalMachine, the subkey is
        /// "Software\Vendor" and the value name is "InstallDir". A missing key or value yields "".
        /// A root other than HKLM, HKCU or HKCR throws.
        /// </summary>
        private static string RegistryValue(string RegPath)
        {
            RegPath = RegPath.Replace('/', '\\');
            string[] parts = RegPath.Split(new char[] { '\\' });
            string retVal = "";
            if (parts.Length > 1)
            {
                RegistryKey baseKey = null;
                if (parts[0] == "HKLM")
                    baseKey = Registry.LocalMachine;
                else if (parts[0] == "HKCU")
                    baseKey = Registry.CurrentUser;
                else if (parts[0] == "HKCR")
                    baseKey = Registry.ClassesRoot;
                else
                    throw new Exception("Invalid registry string - no root specified: " + RegPath);

                // Strips the root and its separator, so "HKLM\Software\Vendor\InstallDir" becomes
                // "Software\Vendor\InstallDir".
                RegPath = RegPath.Substring(parts[0].Length + 1);
                string regKeyName = parts[parts.Length - 1];
                // Strips "\InstallDir" from the end, leaving "Software\Vendor" as the subkey to
                // open.
                RegPath = RegPath.Substring(0, RegPath.Length - (regKeyName.Length + 1));

                using (RegistryKey regKey = baseKey.OpenSubKey(RegPath))
                {
                    if (regKey != null)
                        retVal = regKey.GetValue(regKeyName, "").ToString();
                }
            }
            else
                throw new Exception("Invalid registry string path given: " + RegPath);

            return retVal;
        }

        #endregion interface to plugins

        private void remotePlugin_Closing(object sender, EventArgs e)
        {
            if (PluginClosed != null) PluginClosed(sender, EventArgs.Empty);
        }
    }
}
