/*
 * Decides which server files are already present locally and which must be downloaded, recording
 * the answer in each WorkItem's state. It asks the sync service for the file list for the current
 * session and model selection, maps each entry to a WorkItem with AutoMapper, and appends it to
 * WorkItems. It then makes sure the local folders exist and finds matching local files through
 * LocalFilesLocator. Each local file is handed to SynchronizationProcessor as a thread-pool job on
 * the checksum step. A server item whose FileKey and FileHash both match a local item becomes
 * Synchronized; every other item becomes Outdated. DownloadActivity filters on exactly that
 * Outdated state after the finally block hands WorkItems to NextActivity.
 */
namespace FentaRel.Activities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using FentaRel.Common.EventPublishing;
    using FentaRel.EventManagement;
    using AutoMapper;
    using Common;
    using DataContracts;
    using log4net;
    using Model;
    using System.Reflection;

    public class SynchronizationActivity : ActivityBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref='SynchronizationActivity'/> class.
        /// </summary>
        /// <param name="canCancel">Keep the control updated</param>
        /// <param name="canViewDetails">Keep the control updated</param>
        /// <param name="sessionSettings">Settings for the new session</param>
        public SynchronizationActivity(bool canCancel, bool canViewDetails, Dictionary<string, object> sessionSettings) 
            : base("LocalFilesVal", Properties.Resources.MainForm_Validating, Properties.Resources.MainForm_Validating_Details, canCancel, canViewDetails, sessionSettings)
        {}

        #endregion

        #region Methods

        /// <summary>
        /// This relays per-item progress from the processor's jobs; it may run on one of the pool
        /// threads started below.
        /// </summary>
        private void ProcessorOnWorkItemProgressChanged(object sender, WorkItemProgressChangedEventArgs e)
        {
            OnWorkItemProgressChanged(e);
        }

        #region ExecuteProcess

        /// <summary>
        /// Get all files to download, search local files and send the process to processor implementation
        /// </summary>
        protected internal override ProcessResult ExecuteProcess(object arguments)
        {
            Logger.Debug("Inicia");

            SynchronizationProcessor processor = new SynchronizationProcessor();
            processor.WorkItemProgressChanged += ProcessorOnWorkItemProgressChanged;
            // The argument is optional: anything other than an EventPublisher leaves publisher
            // null, and the listener is then neither added nor removed.
            EventPublisher publisher = arguments as EventPublisher;

            if (publisher != null)
            {
                publisher.AddListener(processor);
            }

            try
            {
                #region Obteniendo archivos que se desea validar con respecto al servidor
                Logger.Debug("Recuperando lista de archivos a sincronizar");

                // Get all files to download
                string workItemId = Guid.NewGuid().ToString();

                // A fresh Guid identifies this single request, while SessionId is the value stored
                // when the session began.
                GetFilesToDownloadRequest request = new GetFilesToDownloadRequest(SessionId, workItemId)
                                                        {
                                                            CountryCode = CountryCode,
                                                            ManufacturerCode = ManufacturerCode,
                                                            ModelNumber = ModelNumber,
                                                            Options = Options
                                                        };

                GetFilesToDownloadResponse response = SyncServiceClientProxy.GetFilesToDownload(request);

                // A reply that reports failure becomes ApplicationException, so its MessageText is
                // returned as the failed result's message.
                if (!response.IsSuccessful)

                {
                    throw new ApplicationException(response.MessageText);
                }
                // Maneja el caso en que el modelo en el server no tiene archivos.
                if (response.MessageCode == MessageCodes.NoFilesFound || response.FilesToDownload == null || response.FilesToDownload.Length == 0)
                {
                    // Three cases count as no files: the NoFilesFound code, a null array or an
                    // empty array. Each returns a failed result without throwing, and the finally
                    // block still passes WorkItems on.
                    string noFilesMessageText = string.Format(Properties.Resources.ConnectionActivity_ExecuteProcess_The_selected_MODEL_has_no_files_, ModelNumber);
                    Logger.Warn(noFilesMessageText);
                    Logger.WarnFormat("El servidor de descargas reporta: {0}", response.MessageText);
                    OnProcessCompleted(new ProcessCompletedEventArgs(noFilesMessageText));
                    return new ProcessResult(false, noFilesMessageText);
                }

                List<WorkItem> filesToDownload = new List<WorkItem>();

                // Convert response to List of FileToDownloadInfo
                Action<FileToDownloadInfo> mapFilesInfoToWorkItem = delegate(FileToDownloadInfo info)
                                                             {
                                                                 // Mapper.Map needs an AutoMapper map from
                                                                 // FileToDownloadInfo to WorkItem. Without one it
                                                                 // throws, and the failure ends in the general catch.
                                                                 filesToDownload.Add(Mapper.Map<FileToDownloadInfo, WorkItem>(info));
                                                             };
                Array.ForEach(response.FilesToDownload, mapFilesInfoToWorkItem);
                // AddRange appends without clearing, so items already in WorkItems stay, and they
                // take part in every status change below.
                WorkItems.AddRange(filesToDownload);

                Logger.Debug("Marcando workitems con status 'Queved'");
                //Filtra workitems para dejarlos con status 'queved'
                WorkItems.ForEach(item => item.CurrentState = new ProcessState(1, 0, JobStatuses.QuevedForCheckSum, Properties.Resources.LocalFilesValidationActivity_CalculateCheckSum_Synchonizing));
                ProcessStartedEventArgs eventArgs = new ProcessStartedEventArgs(WorkItems);
                OnProcessStarted(eventArgs);

                Logger.Debug("Verificando directorios");

                // Verify exists required directories...
                bool isDirLocalWtbSent = Directory.Exists(PathForLocalFilesWtb);
                // The flags record whether each folder existed before this run. The folders
                // themselves are created whenever they are missing.
                if (!isDirLocalWtbSent)
                {
                    Directory.CreateDirectory(PathForLocalFilesWtb);
                }

                bool isDirLocalODSent = Directory.Exists(PathForLocalFilesOffData);
                if (!isDirLocalODSent)
                {
                    Directory.CreateDirectory(PathForLocalFilesOffData);
                }

                bool isDirLocalTipsSent = Directory.Exists(PathForLocalFilesOffData + "\\RepairTip");
                // si es la primera vez que obtiene los archivos entonces necesita poder descargarselos (all workitems 'queved'), 
                // en caso que se detecte que no existen rutas locales
                if (!isDirLocalTipsSent)
                {
                    Directory.CreateDirectory(PathForLocalFilesOffData + "\\RepairTip");
                }

                // This branch is taken only when none of the three folders existed. Example: if
                // only the Wtb folder was already there, the flag for Wtb is true, the condition
                // is false, and the local search still runs.
                if (!(isDirLocalWtbSent || isDirLocalODSent || isDirLocalTipsSent))
                {
                    Logger.Warn(Properties.Resources.SynchronizationActivity_ExecuteProcess_No_local_files_founded);
                    // With no local folders, every item is marked Outdated without being searched
                    // for or hashed, so the next activity downloads all of them.
                    WorkItems.ForEach(item => item.CurrentState = new ProcessState(1, 0, JobStatuses.Outdated, Properties.Resources.LocalFilesValidationActivity_CalculateCheckSum_Synchonizing));
                    OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.SynchronizationActivity_ExecuteProcess_No_local_files_founded));
                    return ProcessResult.Empty;
                }
                #endregion

                #region Calcular hash de archivos locales
                Logger.Debug("Inicia búsqueda de archivos locales");

                // Search local files
                List<FileToDownloadInfo> filesToDownloadAsInfos = new List<FileToDownloadInfo>();
                Action<WorkItem> mapWorkItemToFilesInfo = delegate(WorkItem source)
                                                              {
                                                                  // The work items are mapped back to
                                                                  // FileToDownloadInfo, giving the locator the list of
                                                                  // files the server expects.
                                                                  FileToDownloadInfo info = Mapper.Map<WorkItem, FileToDownloadInfo>(source);
                                                                  filesToDownloadAsInfos.Add(info);
                                                              };
                WorkItems.ForEach(mapWorkItemToFilesInfo);

                List<string> pathsToSearch = new List<string>();
                pathsToSearch.Add(PathForLocalFilesOffData);
                pathsToSearch.Add(PathForLocalFilesWtb);
                pathsToSearch.Add(PathForLocalFilesOffData + "\\RepairTip");
                // Four roots are searched. The vehicle data folder is searched, but the steps
                // above do not create it.
                pathsToSearch.Add(PathForLocalFilesVehicleData);

                IFilesLocator locator = new LocalFilesLocator(pathsToSearch, filesToDownloadAsInfos, CountryCode, ManufacturerCode, ModelNumber, Options);
                List<FileToDownloadInfo> localFiles = locator.SearchFiles();

                // Finding no local files is handled like having no folders: all items become
                // Outdated and an empty result is returned.
                if (localFiles.Count == 0)
                {
                    Logger.Warn(Properties.Resources.SynchronizationActivity_ExecuteProcess_No_local_files_founded);
                    WorkItems.ForEach(item => item.CurrentState = new ProcessState(1, 0, JobStatuses.Outdated, Properties.Resources.LocalFilesValidationActivity_CalculateCheckSum_Synchonizing));
                    OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.SynchronizationActivity_ExecuteProcess_No_local_files_founded));
                    return ProcessResult.Empty;
                }

                Logger.DebugFormat("Se encontraron {0} archivos locales", localFiles.Count);

                #region Calcular Hash
                Logger.Debug("Inicia cálculo del hash de archivos locales");

                List<WorkItem> localFilesAsWorkItems = new List<WorkItem>();

                // Convert List of FileToDownloadInfo to List of WorkItem...
                Action<FileToDownloadInfo> mapFilesInfoToWorkItem2 = delegate(FileToDownloadInfo source)
                                                                        {
                                                                            // Each local hit becomes a separate WorkItem, kept
                                                                            // apart from WorkItems. The comparison below reads
                                                                            // FileHash from these objects after their jobs have
                                                                            // finished.
                                                                            WorkItem workItem = Mapper.Map<FileToDownloadInfo, WorkItem>(source);
                                                                            localFilesAsWorkItems.Add(workItem);
                                                                        };
                localFiles.ForEach(mapFilesInfoToWorkItem2);

                // The do/while needs at least one item to dequeue; the localFiles.Count check
                // above guarantees it.
                Queue<WorkItem> queuedItems = new Queue<WorkItem>(localFilesAsWorkItems.Count);

                foreach (WorkItem item in localFilesAsWorkItems)
                {
                    queuedItems.Enqueue(item);
                }

                List<WaitHandle> waitHandles = new List<WaitHandle>();

                // Execute queue!
                do
                {
                    WorkItem item = queuedItems.Dequeue();

                    // Both lists have the same length, since each local file maps to one work
                    // item. With 4 files, the first pass reports 1 of 4 and the last reports 4 of
                    // 4 once that job is queued.
                    int completedRequests = localFiles.Count - queuedItems.Count;

                    CurrentState = new ProcessState(localFilesAsWorkItems.Count, completedRequests, JobStatuses.Synchonizing, Properties.Resources.LocalFilesValidationActivity_Process_Calculating_CheckSums___);
                    OnProgressChanged(new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                    // Create the thread and set it to running...
                    ThreadInfo threadInfo = new ThreadInfo();
                    threadInfo.UICulture = Thread.CurrentThread.CurrentUICulture;
                    threadInfo.WorkItem = item;
                    // The job is expected to set this event when it finishes. A job that never
                    // sets it leaves the WaitOne below blocked for good.
                    threadInfo.WaitHandle = new ManualResetEvent(false);
                    waitHandles.Add(threadInfo.WaitHandle);

                    ThreadPool.QueueUserWorkItem(processor.ExecuteProcess, threadInfo);
                }
                while (queuedItems.Count > 0);

                // The handles are waited on one at a time, so no result is compared before every
                // hash job has signalled; each handle is closed after its wait.
                foreach (WaitHandle waitHandle in waitHandles)
                {
                    waitHandle.WaitOne();
                    waitHandle.Close();
                }

                // Cancellation is seen only after all hash jobs are done, and it skips the
                // comparison entirely.
                if (CancellationPending)
                {
                    Logger.Warn("Proceso cancelado");
                    throw new ApplicationException(Properties.Resources.MainForm_Download_process_was_aborted);
                }

                Logger.Debug("Termina cálculo del hash de archivos locales");
                #endregion
                #endregion

                #region Comparar hash de archivos locales vs remotos

                Logger.Debug("Inicia comparación del hash de archivos locales vs remotos");

                // Compare hash and set correct status for items in list requested...
                Action<WorkItem> verifyFileHash = delegate(WorkItem remoteFile)
                    {
                         // Get same file, based on key and hash...
                        WorkItem localFile = localFilesAsWorkItems.FindLast(x => x.FileKey == remoteFile.FileKey && x.FileHash == remoteFile.FileHash);

                        // If null, this item is outdated!
                        JobStatuses status = JobStatuses.Outdated;
                        string message = Properties.Resources.LocalFilesValidationActivity_CalculateCheckSum_Outdated;
                        // The item's state is a single step: 0 of 1 if it is outdated, 1 of 1 if
                        // it is synchronized.
                        int completedRequests = 0;

                        // hash is the same and exists...
                        if (localFile != null)
                        {
                            status = JobStatuses.Synchronized;
                            message = Properties.Resources.LocalFilesValidationActivity_CalculateCheckSum_Updated;
                            completedRequests = 1;
                        }

                        remoteFile.CurrentState = new ProcessState(1, completedRequests, status, message);
                        // This per-item event is raised on the activity's own thread, unlike the
                        // relayed processor events.
                        OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(remoteFile, remoteFile.CurrentState.PctCompleted, null));
                        return;
                    };

                // This runs over all of WorkItems, so every item ends the run marked either
                // Synchronized or Outdated.
                WorkItems.ForEach(verifyFileHash);

                Logger.Debug("Termina comparación del hash de archivos locales vs remotos");

                #endregion

                // The message reports how many local files were found. It does not say how many of
                // them matched.
                string messageText = String.Format(Properties.Resources.SynchronizationActivity_ExecuteProcess__0__local_files_founded, localFiles.Count);
                Logger.Debug(messageText);
                OnProcessCompleted(new ProcessCompletedEventArgs(messageText));

                return new ProcessResult(true, messageText);
            }
            catch (ApplicationException ex)
            {
                Logger.Error(ex);
                OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.MainForm_ErrorTitle));
                return new ProcessResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.MainForm_ErrorTitle));
                return new ProcessResult(false, String.Format(Properties.Resources.MainForm_Exception, ActivityTitle.Replace("...", "")));
            }
            finally
            {
                // The hand-off runs in finally, so the next activity receives WorkItems even after
                // a failure or an early return, with whatever states they had reached.
                if (NextActivity != null)
                {
                    NextActivity.WorkItems.Clear();
                    NextActivity.WorkItems.AddRange(WorkItems);
                    NextActivity.Statistics = Statistics;
                }

                if (publisher != null)
                {
                    // Removing the listener in finally keeps publisher events from reaching this
                    // processor after the run ends.
                    publisher.RemoveListener(processor);
                }

                Logger.Debug("Termina");
            }
        }
        #endregion ExecuteProcess
    
        #endregion Methods
    }
}
