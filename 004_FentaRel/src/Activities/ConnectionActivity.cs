/*
 * Opens the two service clients a run needs and starts a server session, reporting progress to the
 * UI as four numbered steps. ExecuteProcess builds the sync client, applies send and receive
 * timeouts read through GetTimeout, and opens it. It then does the same for the download client
 * and calls BeginSession with the value from HashCodeForBeginSession. The returned SessionId is
 * stored on the base class, in the same properties that SynchronizationActivity and
 * DownloadActivity read. Cancellation and service failures are raised as ApplicationException and
 * caught below, so the caller gets a failed ProcessResult rather than an exception.
 */
namespace FentaRel.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.ServiceModel;
    using DataContracts;
    using EventManagement;
    using log4net;
    using Model;
    using DownloadService.Proxies;
    using SyncService.Proxies;

    /// <summary>
    /// Encapsula la actividad de conexión a los servicios añadiendo información adicional que 
    /// permite que la interface se pueda actualizar correctamente.
    /// </summary>
    public class ConnectionActivity : ActivityBase
    {
        /// <summary>
        /// The logger is named after the declaring type through reflection, so this activity's
        /// entries can be filtered apart from the other activities'.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref='ConnectionActivity'/> class.
        /// </summary>
        /// <param name="canCancel">Keep the control updated</param>
        /// <param name="canViewDetails">Keep the control updated</param>
        /// <param name="sessionSettings">Settings for the new session</param>
        public ConnectionActivity(bool canCancel, bool canViewDetails, Dictionary<string, object> sessionSettings) 
            : base("Conn", Properties.Resources.MainForm_Connecting, Properties.Resources.MainForm_Connecting_Details, canCancel, canViewDetails, sessionSettings)
        {}

        #endregion

        #region Methods

        #region ExecuteProcess

        /// <summary>
        /// Connect to the firsts services and get the required session
        /// </summary>
        /// <param name="arguments">Argument for set to running thread</param>
        /// <returns>If the process execute successful or not.</returns>
        protected internal override ProcessResult ExecuteProcess(object arguments)
        {
            Logger.Debug("Inicia");
            try
            {
                // Status (1/4) Opening connection...
                CurrentState = new ProcessState(4, 1, JobStatuses.None, Properties.Resources.ConnectionActivity_ExecuteProcess_Opening_connection___);
                // ProcessState(4, 1, ...) marks step 1 of 4, and the event carries the
                // CurrentState.PctCompleted that ProcessState derives from those counts. Each
                // later step repeats this pair so that listeners always see the latest
                // CurrentState.
                OnProgressChanged(new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                // Conectar con los servicios!
                SyncServiceClientProxy = new SyncServiceClient("BasicHttpBinding_ISyncService", UrlForSyncService);
                // TimeSpan.Parse throws on text it cannot read, such as a missing or malformed
                // timeout setting. That exception lands in the general catch and produces the
                // generic error message.
                SyncServiceClientProxy.Endpoint.Binding.SendTimeout = TimeSpan.Parse(GetTimeout("SyncService.SendTimeout"));
                SyncServiceClientProxy.Endpoint.Binding.ReceiveTimeout = TimeSpan.Parse(GetTimeout("SyncService.ReceiveTimeout"));
                // Open fails with EndpointNotFoundException when nothing answers at
                // UrlForSyncService; the first catch turns that into its own dedicated message.
                SyncServiceClientProxy.Open();

                // Status (2/4) Connected to SyncService!
                CurrentState = new ProcessState(4, 2, JobStatuses.None, Properties.Resources.ConnectionActivity_ExecuteProcess_Connected_to_SyncServices);
                OnProgressChanged(new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                // Cancellation is only polled at these fixed points, so a cancel requested while
                // Open is blocking is noticed only after Open returns.
                if (CancellationPending)
                {
                    Logger.Warn("Proceso cancelado");
                    throw new ApplicationException(Properties.Resources.MainForm_Download_process_was_aborted);
                }

                // The download client follows the same pattern as the sync client, but it uses its
                // own binding name, URL and timeout keys.
                DownloadServiceClientProxy = new DownloadServiceClient("BasicHttpBinding_IDownloadService", UrlForDownloadService);
                DownloadServiceClientProxy.Endpoint.Binding.SendTimeout = TimeSpan.Parse(GetTimeout("DownloadService.SendTimeout"));
                DownloadServiceClientProxy.Endpoint.Binding.ReceiveTimeout = TimeSpan.Parse(GetTimeout("DownloadService.ReceiveTimeout"));
                DownloadServiceClientProxy.Open();

                // This check comes before the step 3 report, so a cancel seen here never shows 3/4
                // in the UI.
                if (CancellationPending)
                {
                    Logger.Warn("Proceso cancelado");
                    throw new ApplicationException(Properties.Resources.MainForm_Download_process_was_aborted);
                }

                // Status (3/4) Connected to DownloadService!
                CurrentState = new ProcessState(4, 3, JobStatuses.None, Properties.Resources.ConnectionActivity_ExecuteProcess_Connected_to_DownloadServices);
                OnProgressChanged(new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                // Se obtiene el identificador de la sesión y se guarda en el objeto base.
                BeginSessionRequest beginSessionRequest = new BeginSessionRequest(HashCodeForBeginSession());
                // The session is opened on the sync client only; the download client is opened but
                // not used in this method.
                BeginSessionResponse beginSessionResponse = SyncServiceClientProxy.BeginSession(beginSessionRequest);

                // A reply that arrives but reports failure is turned into ApplicationException, so
                // the server's MessageText becomes the failed result's message.
                if (!beginSessionResponse.IsSuccessful)
                {
                    throw new ApplicationException(beginSessionResponse.MessageText);
                }

                // Status (4/4) Session started!
                CurrentState = new ProcessState(4, 4, JobStatuses.None, Properties.Resources.ConnectionActivity_ExecuteProcess_Session_started);
                OnProgressChanged(new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                // SessionId is stored before the final cancellation check, so a run cancelled at
                // that point still leaves the session id set on the base class.
                SessionId = beginSessionResponse.SessionId;

                if (CancellationPending)
                {
                    Logger.Warn("Proceso cancelado");
                    throw new ApplicationException(Properties.Resources.MainForm_Download_process_was_aborted);
                }

                string messageText = Properties.Resources.ConnectionActivity_ExecuteProcess_Successfully_connected;
                Logger.Debug(messageText);
                // On success the completion event and the returned result carry the same text.
                OnProcessCompleted(new ProcessCompletedEventArgs(messageText));

                return new ProcessResult(true, messageText);
            }

            catch (EndpointNotFoundException ex)
            {
                // Catch order matters: EndpointNotFoundException must precede Exception, or it
                // would get the generic message. In every catch the completion event gets the
                // error title and the failure is returned rather than rethrown.
                Logger.Error(ex);
                OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.MainForm_ErrorTitle));
                return new ProcessResult(false, Properties.Resources.ConnectionActivity_ExecuteProcess_EndpointNotFoundException);
            }
            catch (ApplicationException ex)
            {
                // Cancellation and BeginSession failures arrive here, and their message text
                // passes straight through to the result.
                Logger.Error(ex);
                OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.MainForm_ErrorTitle));
                return new ProcessResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.MainForm_ErrorTitle));
                return new ProcessResult(false, String.Format(Properties.Resources.MainForm_Exception, ActivityTitle));
            }
            finally
            {
                // The hand-off runs in finally, so it happens on success, failure and cancellation
                // alike. Clear then AddRange replaces the next activity's item list with this
                // one's, and Statistics is assigned as is.
                if(NextActivity != null)
                {
                    NextActivity.WorkItems.Clear();
                    NextActivity.WorkItems.AddRange(WorkItems);
                    NextActivity.Statistics = Statistics;
                }

                Logger.Debug("Termina");
            }
        }
        #endregion ExecuteProcess

        #endregion Methods
    }
}
