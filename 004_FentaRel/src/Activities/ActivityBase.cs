/*
 * Defines the abstract base for one step in a chain of activities, such as downloading, that a
 * caller runs through ExecuteProcess. Static members are shared by every activity: GlobalSettings,
 * the two stopwatches, the service proxies and SessionId. Each instance also has its own session
 * settings, work items and links to the previous and next activities. Subclasses read typed
 * settings through the protected getters, which throw ApplicationException when a key is missing,
 * and report progress by calling the On* methods. GlobalSettings must hold "MT" before any
 * activity is constructed, and Dispose tears down the static state that all activities share.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using FentaRel.Checksum;
using FentaRel.Common;
using FentaRel.Common.EventPublishing;
using FentaRel.DataContracts;
using FentaRel.DownloadService.Proxies;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.SyncService.Proxies;
using Garvidor.Common.Configuration;
using FentaRel.Properties;
using RunModes = FentaRel.DataContracts.RunModes;
using System.Threading;

namespace FentaRel.Activities
{
    public abstract class ActivityBase : IDisposable, IListener<CancellationProcessPerformed>
    {
        #region fields
        /// <summary>
        /// Backing field for IsCurrent, so the setter can raise IsCurrentChanged after storing the
        /// value.
        /// </summary>
        private bool _isCurrent;
        private bool _isDetailsVisible;
        #endregion
        #region protected & internal properties
        /// <summary>
        /// Set by Handle when a CancellationProcessPerformed message arrives; it stays true for
        /// this instance once set, and subclasses decide when to check it.
        /// </summary>
        protected bool CancellationPending { get; set; }

        /// <summary>
        /// Shared by all activities; the protected getters below read their keys from here and
        /// throw when a key is missing.
        /// </summary>
        public static Dictionary<String, Object> GlobalSettings { get; set; }

        /// <summary>
        /// Holds the caller's dictionary itself, stored by reference and not copied, so later
        /// changes by the caller are visible here; CountryCode, UserId and the other session
        /// getters read from it.
        /// </summary>
        public Dictionary<String, Object> SessionSettings { get; private set; }

        public List<WorkItem> WorkItems { get; private set; }

        /// <summary>
        /// Links this activity to its neighbours in the chain; PreviousActivity and NextActivity
        /// look entries up here.
        /// </summary>
        public Dictionary<ActivityRelations, ActivityBase> Relations { get; private set; }

        public ActivityBase PreviousActivity
        {
            get
            {
                ActivityBase activity;
                // TryGetValue sets the out value to null when the key is absent, so an activity
                // with no predecessor returns null instead of throwing.
                Relations.TryGetValue(ActivityRelations.PreviousActivity, out activity);
                return activity;
            }
        }

        public ActivityBase NextActivity
        {
            get
            {
                ActivityBase activity;
                // Returns null when no next activity is linked; subclasses check for that before
                // passing their work items on.
                Relations.TryGetValue(ActivityRelations.NextActivity, out activity);
                return activity;
            }
        }

        public SessionStatistics Statistics { get; set; }

        /// <summary>
        /// Static, so every activity uses the same proxy object; Dispose on any instance closes it
        /// and sets it to null.
        /// </summary>
        protected static SyncServiceClient SyncServiceClientProxy { get; set; }

        protected static DownloadServiceClient DownloadServiceClientProxy { get; set; }

        /// <summary>
        /// Métrica para toda la sesión. Mientras la app no sea cerrada esta métrica jamás se pondrá en 0.
        /// </summary>
        protected internal static Stopwatch GlobalStopwatch { get; private set; }

        /// <summary>
        /// Métrica para actividad actual. Empezará a contar desde 0 cada vez que se comienze una nueva actividad.
        /// </summary>
        protected internal static Stopwatch ActivityStopwatch { get; private set; }

        protected static String SessionId { get; set; }

        #endregion

        /// <summary>
        /// Runs once, on first use of the type: the global stopwatch starts at that moment, while
        /// the per-activity stopwatch is created stopped and only runs when a subclass starts it.
        /// </summary>
        static ActivityBase()
        {
            GlobalSettings = new Dictionary<String, Object>();
            GlobalStopwatch = new Stopwatch();
            GlobalStopwatch.Start();
            ActivityStopwatch = new Stopwatch();
        }

        /// <summary>
        /// The MaxThreads read at the end throws ApplicationException unless GlobalSettings already
        /// holds "MT", so settings must be loaded before any activity is created.
        /// </summary>
        protected ActivityBase(String activityId, String stateName, String stateDetails, bool canCancel,
                               bool canViewDetails, Dictionary<String, Object> sessionSettings)
        {
            SessionSettings = sessionSettings;
            ActivityId = activityId;
            StateDetails = stateDetails;
            ActivityTitle = stateName;
            WorkItems = new List<WorkItem>();
            Relations = new Dictionary<ActivityRelations, ActivityBase>();
            Statistics = new SessionStatistics();
            CanCancel = canCancel;
            CanViewDetails = canViewDetails;
            // Assigning through the property, not the field, is what sets ButtonDetailsImage and
            // ButtonDetailsText to their "show details" values; the event it raises has no
            // subscribers yet during construction.
            IsDetailsVisible = false;
            
            // ThreadPool limits apply to the whole process, and the same value is used for worker
            // and completion-port threads, so each activity constructed sets the pool limit again
            // from the current "MT" value. SetMaxThreads returns false and changes nothing if the
            // value is below the processor count.
            System.Threading.ThreadPool.SetMaxThreads(MaxThreads, MaxThreads);
        }

        #region public
        public String ActivityId { get; private set; }

        public String ActivityTitle { get; private set; }

        public String StateDetails { get; private set; }

        /// <summary>
        /// The setter updates the button image and text together with the flag, so UI bound to them
        /// stays consistent. It then raises DetailsVisibleChanged, even when the value did not
        /// change.
        /// </summary>
        public bool IsDetailsVisible
        {
            get { return _isDetailsVisible; }
            set
            {
                if (value)
                {
                    ButtonDetailsImage = Resources.PlayerEject16;
                    ButtonDetailsText = Resources.MainFormState_IsDetailsVisible_Hide_Details;
                }
                else
                {
                    ButtonDetailsImage = Resources.PlayerInject16;
                    ButtonDetailsText = Resources.MainFormState_IsDetailsVisible_Show_Details;
                }

                _isDetailsVisible = value;
                OnDetailsVisibleChanged(EventArgs.Empty);
            }
        }

        public bool CanCancel { get; private set; }

        public bool CanViewDetails { get; private set; }

        public Image ButtonDetailsImage { get; private set; }

        public String ButtonDetailsText { get; private set; }

        /// <summary>
        /// Raises IsCurrentChanged on every assignment, including one that repeats the current
        /// value.
        /// </summary>
        public bool IsCurrent
        {
            get { return _isCurrent; }
            set
            {
                _isCurrent = value;
                OnIsCurrentChanged(EventArgs.Empty);
            }
        }

        public ProcessState CurrentState { get; set; }

        /// <summary>
        /// Every member released here is static, so disposing any one activity stops the global
        /// stopwatch and closes the proxies for all activities, which afterwards see null. Each
        /// step has its own try block, so a failure in one still lets the later ones run.
        /// </summary>
        public void Dispose()
        {
            try
            {
                GlobalStopwatch.Stop();
                GlobalStopwatch = null;
            }
            catch
            {
                ;
            }

            try
            {
                ActivityStopwatch.Stop();
                ActivityStopwatch = null;
            }
            catch
            {
                ;
            }

            try
            {
                if (DownloadServiceClientProxy != null)
                {
                    // Close is used only on an opened channel. In any other state, such as
                    // Faulted, WCF's Close throws, so Abort is used to drop the channel without
                    // that exception.
                    if (DownloadServiceClientProxy.State == CommunicationState.Opened)
                        DownloadServiceClientProxy.Close();
                    else
                        DownloadServiceClientProxy.Abort();
                    DownloadServiceClientProxy = null;
                }
            }
            catch
            {
                ;
            }

            try
            {
                if (SyncServiceClientProxy != null)
                {
                    if (SyncServiceClientProxy.State == CommunicationState.Opened)
                        SyncServiceClientProxy.Close();
                    else
                        SyncServiceClientProxy.Abort();
                    SyncServiceClientProxy = null;
                }
            }
            catch
            {
                ;
            }
        }
        #endregion  

        #region EventHandlers

        /// <summary>
        /// Only records the request. Work already under way goes on until the subclass checks
        /// CancellationPending.
        /// </summary>
        public void Handle(CancellationProcessPerformed subject)
        {
           CancellationPending = true;
        }

        public event EventHandler<EventArgs> DetailsVisibleChanged;

        private void OnDetailsVisibleChanged(EventArgs e)
        {
            // Copying the delegate to a local first means a subscriber that unsubscribes on
            // another thread between the null check and the call cannot cause a
            // NullReferenceException; every On* method below uses the same pattern.
            EventHandler<EventArgs> handler = DetailsVisibleChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> IsCurrentChanged;

        public void OnIsCurrentChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = IsCurrentChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<ActivityProgressChangedEventArgs> ProgressChanged;

        public void OnProgressChanged(ActivityProgressChangedEventArgs e)
        {
            EventHandler<ActivityProgressChangedEventArgs> handler = ProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<ProcessCompletedEventArgs> ProcessCompleted;

        public void OnProcessCompleted(ProcessCompletedEventArgs e)
        {
            EventHandler<ProcessCompletedEventArgs> handler = ProcessCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<ProcessStartedEventArgs> ProcessStarted;

        public void OnProcessStarted(ProcessStartedEventArgs e)
        {
            EventHandler<ProcessStartedEventArgs> handler = ProcessStarted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<WorkItemProgressChangedEventArgs> WorkItemProgressChanged;

        public void OnWorkItemProgressChanged(WorkItemProgressChangedEventArgs e)
        {
            EventHandler<WorkItemProgressChangedEventArgs> handler = WorkItemProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        #endregion

        #region protected methods

        /// <summary>
        /// Convert.ToInt32 accepts a boxed int or a numeric string; other content makes it throw
        /// FormatException or InvalidCastException instead of the ApplicationException used for a
        /// missing key.
        /// </summary>
        protected int MaxThreads
        {
            get
            {
                Object value;
                GlobalSettings.TryGetValue("MT", out value);
                
                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_MaxThreads);
                }

                return Convert.ToInt32(value);
            }
        }

        protected String PathForLocalFilesOffData
        {
            get
            {
                Object value;

                GlobalSettings.TryGetValue("PLFO", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_PathForLocalFilesOffData);
                }

                // The cast requires the stored value to be a string; any other type throws
                // InvalidCastException.
                return (String) value;
            }
        }

        protected String PathForLocalFilesWtb
        {
            get
            {
                Object value;

                GlobalSettings.TryGetValue("PLFW", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_PathForLocalFilesWtb);
                }

                return (String) value;
            }
        }

        protected String PathForLocalFilesVehicleData
        {
            get
            {
                Object value;

                GlobalSettings.TryGetValue("PLFV", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_PathForLocalFilesVehicleData);
                }

                return (String) value;
            }
        }

        protected String UrlForSyncService
        {
            get
            {
                Object value;
                GlobalSettings.TryGetValue("UFS", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_UrlForSyncService);
                }

                return (String) value;
            }
        }

        protected String UrlForDownloadService
        {
            get
            {
                Object value;
                GlobalSettings.TryGetValue("UFD", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_UrlForDownloadService);
                }

                return (String) value;
            }
        }

        protected int ChunkSize
        {
            get
            {
                Object value;
                GlobalSettings.TryGetValue("CS", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_ChunkSize);
                }

                return Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts a boxed bool or the strings "True"/"False" in any letter case;
        /// for example "yes" throws FormatException.
        /// </summary>
        protected bool SaveStatistics
        {
            get
            {
                Object value;
                GlobalSettings.TryGetValue("SS", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_SaveStatistics);
                }

                return Convert.ToBoolean(value);
            }
        }

        protected RunModes RunMode
        {
            get
            {
                Object value;
                GlobalSettings.TryGetValue("RMM", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_RunMode);
                }

                // The stored value must be a string. Enum.Parse here matches member names
                // case-sensitively and also accepts numeric text, so "1" maps to the member whose
                // value is 1.
                return (RunModes) Enum.Parse(typeof(RunModes), (String) value);
            }
        }

        /// <summary>
        /// This and the getters below read the per-instance SessionSettings, not GlobalSettings, so
        /// each activity sees the values passed to its own constructor.
        /// </summary>
        protected String CountryCode
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("CC", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_CountryCode);
                }

                return (String) value;
            }
        }

        protected String ManufacturerCode
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("MC", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_ManufacturerCode);
                }

                return (String) value;
            }
        }

        protected String ModelNumber
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("MN", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_ModelNumber);
                }

                return (String) value;
            }
        }

        protected String Options
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("OP", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_Options);
                }

                return (String) value;
            }
        }

        protected String UserId
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("UI", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_UserId);
                }

                return (String) value;
            }
        }

        protected String UserName
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("UN", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_UserName);
                }

                return (String) value;
            }
        }

        protected String CompanyId
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("CI", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_CompanyId);
                }

                return (String) value;
            }
        }

        protected String CompanyName
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("CN", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_CompanyName);
                }

                return (String) value;
            }
        }

        protected String WorkstationName
        {
            get
            {
                Object value;
                SessionSettings.TryGetValue("WN", out value);

                if (value == null)
                {
                    throw new ApplicationException(
                        Resources.ExceptionText_GlobalSettings_for_WorkstationName);
                }

                return (String) value;
            }
        }

        /// <summary>
        /// Delegates to GetConfigValue, so a timeout comes back as raw text that the caller must
        /// parse, and a missing or blank key throws in the same way.
        /// </summary>
        protected static String GetTimeout(String key)
        {
            return GetConfigValue(key);
        }

        protected static String GetConfigValue(String key)
        {
            String value;
            ConfigManager.TryGet<String>(key, out value);

            // A null, empty or whitespace-only result all count as missing, and the exception
            // message includes the key so the absent setting can be found.
            if (String.IsNullOrWhiteSpace(value))
            {
                throw new ApplicationException(
                    String.Format(Resources.ExceptionText_TheConfigFileNoContains_TheAppSettingsKey, key));
            }

            return value;
        }

        protected String HashCodeForBeginSession()
        {
            // Reads straight from the AppSettings section through System.Configuration, not
            // through ConfigManager as GetConfigValue does.
            String key = ConfigurationManager.AppSettings["Security.HashCodeForBeginSession"];

            if (String.IsNullOrWhiteSpace(key))
            {
                throw new ApplicationException(
                    String.Format(Resources.ExceptionText_TheConfigFileNoContains_TheAppSettingsKey,
                                  "Security.HashCodeForBeginSession"));
            }

            return key;
        }

        #endregion

        /// <summary>
        /// Each subclass runs its work here and reports the outcome as a ProcessResult.
        /// </summary>
        protected internal abstract ProcessResult ExecuteProcess(Object arguments);
    }
}
