/*
 * Runs the software update client in the background. Configuration is read once, in the static
 * constructor. Start launches a thread that checks for and downloads updates, then sleeps for a
 * randomised period before checking again. Progress is reported through the Notification event on
 * that worker thread. Dispose ends the loop by waking the wait and aborting any download in
 * progress. The static CheckForUpdatesAndOfferToInstall applies already-downloaded updates after
 * asking the user, and does not need an instance.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using Garvidor.Architectural.Services.AllaTia.Client;
using Garvidor.Common.Proxy;
using System.IO;
using System.Diagnostics;

namespace ClaimsCentre.AllaTia
{
    public class AllaTiaEventArgs
    {
        private readonly string m_message;

        public AllaTiaEventArgs(string message)
        {
            m_message = message;
        }

        public string Message
        {
            get { return m_message; }
        }

    }

    public class AllaTiaManager : IDisposable
    {
        private static readonly Random m_random;
        private static readonly int AverageUpdateCheckPeriodMinutes;
        private static readonly string UpdateDataLocation;
        private static readonly string AllaTiaUrl;
        public const string AllaTiaApplicationName = "WELMELIO";
        private const string SoftwareComponent = "Software";
        
        #region Events

        private AllaTiaEventHandler m_notificationHandler;
        /// <summary>
        /// Subscribing and unsubscribing happen under m_eventLock, so OnNotification can take a
        /// consistent snapshot of the handler from the worker thread.
        /// </summary>
        public event AllaTiaEventHandler Notification
        {
            add
            {
                lock (m_eventLock)
                {
                    m_notificationHandler += value;
                }
            }
            remove
            {
                lock (m_eventLock)
                {
                    m_notificationHandler -= value;
                }
            }
        }

        #endregion Events

        /// <summary>
        /// Int32.Parse throws if "UpdateCheckPeriod" is missing or not a number, which makes the
        /// first use of this type fail. The update data folder under CommonApplicationData is
        /// created if it is absent.
        /// </summary>
        static AllaTiaManager()
        {
            m_random = new Random();
            AverageUpdateCheckPeriodMinutes = Int32.Parse(ConfigurationSettings.AppSettings["UpdateCheckPeriod"]);
            UpdateDataLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                              ConfigurationSettings.AppSettings["UpdateDataLocationRelative"]);
            AllaTiaUrl = ConfigurationSettings.AppSettings["AllaTia.URL"];

            if (!Directory.Exists(UpdateDataLocation))
            {
                Directory.CreateDirectory(UpdateDataLocation);
            }        
        }

        private readonly MaintenanceManager m_maintenanceManager;
        private readonly object m_eventLock = new object();
        private readonly object m_downloadLock = new object();
        /// <summary>
        /// Dispose sets this event to cut the worker's wait short.
        /// </summary>
        private readonly AutoResetEvent m_waitEvent = new AutoResetEvent(false);
        private readonly string m_companyCode;
        private readonly string m_username;
        
        private DownloadManager m_downloadManager;
        /// <summary>
        /// This flag is written by Dispose and read by the worker loop on another thread.
        /// </summary>
        private volatile bool m_disposed;

        public AllaTiaManager(string companyCode, string username)
        {
            m_maintenanceManager = new MaintenanceManager(AllaTiaApplicationName, Application.ProductVersion, UpdateDataLocation, username, companyCode);
            m_maintenanceManager.InitialiseComms(AllaTiaUrl, ProxyManager.GetProxy(AllaTiaUrl));
            m_companyCode = companyCode;
            m_username = username;
        }

        public void Start()
        {
            // The thread keeps the default foreground status, so the process does not end until
            // Dispose lets the loop finish.
            new Thread(MainThreadLoop).Start();
        }

        private void MainThreadLoop()
        {
            while (!m_disposed)
            {
                CheckAndDownloadUpdates();

                if (!m_disposed)
                {
                    // WaitOne returns either when the randomised period has elapsed or as soon as
                    // Dispose sets the event. The loop then re-tests m_disposed.
                    m_waitEvent.WaitOne(GetNextWaitPeriod(), false);
                }
            }
        }

        private void CheckAndDownloadUpdates()
        {
            try
            {
                OnNotification("Checking for updates");

// HACK to fix a known issue with AllaTia Client Code not defaulting to a zero last online check.
var maintItemHistory = new MaintItemHistory(AllaTiaApplicationName, SoftwareComponent, UpdateDataLocation)
                                  {
                LastOnlineCheck = DateTime.MinValue};
                // The history is written before every check, so the stored last online check is
                // reset each cycle before GetNewCachedUpdateIds runs.
                maintItemHistory.SaveHistory();


                Guid[] updateIds =
                    m_maintenanceManager.GetNewCachedUpdateIds(SoftwareComponent);

                // A download is started only when new update ids exist. m_downloadManager is
                // replaced on each such cycle.
                if (updateIds.Length > 0)
                {
                    lock (m_downloadLock)
                    {
                        if (!m_disposed)
                        {
                            m_downloadManager = m_maintenanceManager.DownloadNewUpdates(SoftwareComponent, UpdateDataLocation);
                            m_downloadManager.ProgressUpdate += DownloadManagerProgressUpdate;
                            m_downloadManager.Start();
                        }
                    }
                }
                else
                {
                    OnNotification("No updates available");
                }

                // The session is closed at the end of each cycle, so none stays open during the
                // wait.
                if (m_maintenanceManager.IsSessionOpen)
                {
                    m_maintenanceManager.CloseSession();
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, so the loop keeps running and retries after the
                // next wait.
                OnNotification("Error checking for updates.\r\nRetrying later.");
                m_maintenanceManager.LogException("Error checking or downloading updates", exception);
                try
                {
                    if (m_maintenanceManager.IsSessionOpen)
                    {
                        m_maintenanceManager.CloseSession();
                    }
                }
                catch (Exception closeException)
                {
                    m_maintenanceManager.LogException("Error closing AllaTia session", closeException);
                }
            }
        }

        /// <summary>
        /// The handler is copied under the lock and invoked outside it, so handlers cannot deadlock
        /// against subscription. Handlers run on the calling thread, not the UI thread.
        /// </summary>
        private void OnNotification(string message)
        {
            AllaTiaEventHandler notificationHandler;
            lock (m_eventLock)
            {
                notificationHandler = m_notificationHandler;
            }

            if (notificationHandler != null)
            {
                notificationHandler(this, new AllaTiaEventArgs(message));
            }
        }

        private void DownloadManagerProgressUpdate(
            object sender, 
            UpdateProgressEventArgs e)
        {
            switch (e.ProgressType)
            {
                case ProgressUpdateType.Ended:
                    OnNotification("Update download completed.\r\nRestart to install.");
                    // A finished download stops all further checks. The downloaded updates are
                    // left for CheckForUpdatesAndOfferToInstall to apply.
                    Dispose();
                    break;
                case ProgressUpdateType.Failed:
                    OnNotification("Update download failed.");
                    break;
                case ProgressUpdateType.Retrying:
                    OnNotification("Update download failed\r\n.Retrying.");
                    break;
                case ProgressUpdateType.Started:
                    OnNotification("Downloading updates.");
                    break;
            }
        }

        /// <summary>
        /// The wait varies within ±20% of the configured period, using integer arithmetic. With 60
        /// minutes, deviation is 24 and Next(24) gives 0–23, so the wait is 48–71 minutes.
        /// </summary>
        private TimeSpan GetNextWaitPeriod()
        {
            int deviation = AverageUpdateCheckPeriodMinutes * 2 / 5;
            int nextWaitPeriodMinutes =
                AverageUpdateCheckPeriodMinutes + m_random.Next(deviation) - deviation/2;

            return TimeSpan.FromMinutes(nextWaitPeriodMinutes);
        }

        /// <summary>
        /// The m_disposed flag makes repeated calls do nothing. The flag is set before the event is
        /// signalled, so the woken loop exits instead of checking again. Failures during shutdown
        /// are logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            if (!m_disposed)
            {
                m_disposed = true;
                try
                {
                    m_waitEvent.Set();
                    lock (m_downloadLock)
                    {
                        if (m_downloadManager != null)
                        {
                            m_downloadManager.Abort(true);
                            m_downloadManager = null;
                        }
                    }

                    // close the session if already open
                    if (m_maintenanceManager.IsSessionOpen)
                    {
                        m_maintenanceManager.CloseSession();
                    }
                }
                catch (Exception exception)
                {
                    m_maintenanceManager.LogException("Error shutting down AllaTia",
                                                     exception);
                }
            }
        }

        /// <summary>
        /// Returns false when no downloaded updates exist, when the user declines, or when every
        /// update applies. Returns true only when some updates remain pending after applying,
        /// whether or not updateboot.exe was then launched.
        /// </summary>
        internal static bool CheckForUpdatesAndOfferToInstall()
        {
            var maintenanceManager = new UpdateManager(UpdateDataLocation);
            var updates = maintenanceManager.GetAvailableUpdates(SoftwareComponent);

            if (updates.Length == 0)
                return false;

            DialogResult result = MessageBox.Show(
                "Updates are available. Do you wish to install them now?",
                "Global Claims Centre: Updates available",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (result == DialogResult.No)
                return false;

            //Install updates.
            maintenanceManager.UpdateHandlers.Add(new UpdateBootHandler());
            // UpdateBootHandler is registered just before this call so that it takes part in
            // applying the updates.
            maintenanceManager.ApplyUpdates(SoftwareComponent, false);
            // The list is fetched again to learn which updates are still not installed after
            // ApplyUpdates.
            updates = maintenanceManager.GetAvailableUpdates(SoftwareComponent);
            if (updates.Length > 0)
            {
                //Not all updates were installed, try and invoke updateboot.exe to see if they all install then.

                string updateBootPath = Path.Combine(UpdateDataLocation, "updateboot.exe");
                if (File.Exists(updateBootPath))
                {
                    // updateboot.exe receives the quoted path of the running executable, followed
                    // by fixed identifiers and the quoted display name.
                    Process.Start(updateBootPath, QuoteString(Application.ExecutablePath) + " GarvidorWELMELIO " + QuoteString("Global Claims Centre") + " WELMELIO");
                }
                else
                {
                    MessageBox.Show("Unable to install updates. Please contact the service desk", "Update failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return true;
            }

            return false;
        }

        private static string QuoteString(string text)
        {
            return "\"" + text + "\"";
        }
    }
}
