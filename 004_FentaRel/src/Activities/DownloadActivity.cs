/*
 * Downloads every work item whose state is Outdated, running each one as its own thread-pool job,
 * and waits for all of them before reporting. A DownloadProcessor is built over the download
 * client, the chunk size and the local folder paths. Its per-item progress events are relayed
 * through this activity's own event, and it is registered with an EventPublisher when one is
 * passed in as the argument. WorkItems is filled by the previous activity's hand-off. Items in
 * other states are neither downloaded nor removed, and they are all passed on to NextActivity once
 * the downloads succeed.
 */
namespace FentaRel.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    using Common.EventPublishing;

    using EventManagement;

    using log4net;

    using Model;
    
    public class DownloadActivity : ActivityBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref='DownloadActivity'/> class.
        /// </summary>
        /// <param name="canCancel">Keep the control updated</param>
        /// <param name="canViewDetails">Keep the control updated</param>
        /// <param name="sessionSettings">Settings for the new session</param>
        public DownloadActivity(bool canCancel, bool canViewDetails, Dictionary<string, object> sessionSettings) 
            : base("Down", Properties.Resources.MainForm_Downloading, Properties.Resources.MainForm_Downloading_Details, canCancel, canViewDetails, sessionSettings)
        {}

        #endregion

        #region Methods

        /// <summary>
        /// This relays each item's progress from the processor. It runs on whatever thread the
        /// processor raises the event from, which may be one of the pool threads queued below.
        /// </summary>
        private void ProcessorOnWorkItemProgressChanged(object sender, WorkItemProgressChangedEventArgs e)
        {
            OnWorkItemProgressChanged(e);
        }

        #region ExecuteProcess

        /// <overloads>Ejecuta el proceso</overloads>
        /// <summary>
        /// Execute the download using the concrete implementation
        /// </summary>
        protected internal override ProcessResult ExecuteProcess(object arguments)
        {
            Logger.Debug("Inicia");

            // One processor instance serves every queued job, so its ExecuteProcess receives
            // per-item data only through the ThreadInfo it is given.
            DownloadProcessor processor = new DownloadProcessor(DownloadServiceClientProxy, ChunkSize, PathForLocalFilesOffData, PathForLocalFilesWtb, PathForLocalFilesVehicleData);
            processor.WorkItemProgressChanged += ProcessorOnWorkItemProgressChanged;
            // The argument is optional: null or any other type leaves publisher null, and the
            // listener registration here and the removal in finally are both skipped.
            EventPublisher publisher = arguments as EventPublisher;

            if (publisher != null)
            {
                publisher.AddListener(processor);
            }

            // The stopwatch is started outside try and stopped in finally, so its time also covers
            // the early return for an empty list and any failures.
            ActivityStopwatch.Start();

            try
            {
                //Filtra los workitems para dejar la lista de los que tengan el estado outdated
                List<WorkItem> outdatedWorkItems = WorkItems.FindAll(x => x.CurrentState.JobStatus == JobStatuses.Outdated);
                
                // Verifica que exista al menos un elemento que hace falta descargar
                if (outdatedWorkItems.Count == 0)
                {
                    Logger.Debug(Properties.Resources.MainForm_Synchronized);
                    OnProcessCompleted(new ProcessCompletedEventArgs(Properties.Resources.MainForm_Synchronized));
                    // This return skips ProcessStarted and also the NextActivity hand-off further
                    // down, which only runs on the full success path.
                    return ProcessResult.Empty;
                }

                ProcessStartedEventArgs eventArgs = new ProcessStartedEventArgs(outdatedWorkItems);
                OnProcessStarted(eventArgs);

                #region Download files...
                Logger.Debug("Inicia descarga de archivos remotos");

                // The do/while below dequeues before testing, so it needs at least one item; the
                // Count check above guarantees this, because Dequeue on an empty queue throws.
                Queue<WorkItem> queuedItems = new Queue<WorkItem>(outdatedWorkItems.Count);

                foreach (WorkItem item in outdatedWorkItems)
                {
                    queuedItems.Enqueue(item);
                }

                List<WaitHandle> waitHandles = new List<WaitHandle>();

                // Execute queue!
                do
                {
                    WorkItem item = queuedItems.Dequeue();

                    // This counts jobs dispatched, not jobs finished. With 3 outdated items, the
                    // first pass leaves 2 queued and reports 1 of 3. The last pass reports 3 of 3
                    // as soon as that job is queued, while the downloads may still be running.
                    int completedRequests = outdatedWorkItems.Count - queuedItems.Count;
                    string messageText = String.Format(Properties.Resources.DownloadActivity_ExecuteProcess__0__files_will_be_downloaded, outdatedWorkItems.Count);

                    CurrentState = new ProcessState(outdatedWorkItems.Count, completedRequests, JobStatuses.Downloading, messageText);
                    OnProgressChanged(new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                    // Create the thread and set it to running...
                    ThreadInfo threadInfo = new ThreadInfo();
                    // The caller's UI culture is handed to the job through ThreadInfo, so the pool
                    // thread has it available for any localized text it produces.
                    threadInfo.UICulture = Thread.CurrentThread.CurrentUICulture;
                    threadInfo.WorkItem = item;
                    // The event starts unsignalled, and only the job can set it. If
                    // processor.ExecuteProcess returns without setting it, the WaitOne below
                    // blocks forever.
                    threadInfo.WaitHandle = new ManualResetEvent(false);
                    waitHandles.Add(threadInfo.WaitHandle);

                    ThreadPool.QueueUserWorkItem(processor.ExecuteProcess, threadInfo);
                }
                while (queuedItems.Count > 0);

                // The handles are waited on one by one in queue order; the loop ends only after
                // every job has signalled. Unlike WaitHandle.WaitAll, which is capped at 64
                // handles, this has no limit on the item count. Each handle is closed once it has
                // been waited on.
                foreach (WaitHandle waitHandle in waitHandles)
                {
                    waitHandle.WaitOne();
                    waitHandle.Close();
                }

                // Cancellation is only checked after every job has finished, so it turns the
                // result into a failure but does not stop downloads already queued.
                if (CancellationPending)
                {
                    Logger.Warn("Proceso cancelado");
                    throw new ApplicationException(Properties.Resources.MainForm_Download_process_was_aborted);
                }

                Logger.Debug("Termina descarga de archivos remotos");
                #endregion

                // The hand-off passes every item, not only the downloaded ones, so the next
                // activity sees the states the processor left on them.
                if (NextActivity != null)
                {
                    NextActivity.WorkItems.Clear();
                    NextActivity.WorkItems.AddRange(WorkItems);
                    NextActivity.Statistics = Statistics;
                }

                // The count is the number of outdated items queued. It is not a tally of downloads
                // that succeeded.
                string messageText2 = String.Format(Properties.Resources.DownloadActivity_ExecuteProcess__0__files_downloaded, outdatedWorkItems.Count);
                Logger.Debug(messageText2);
                OnProcessCompleted(new ProcessCompletedEventArgs(messageText2));

                return new ProcessResult(true, messageText2);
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
                // The trailing "..." is stripped from the title before it goes into the generic
                // error message.
                return new ProcessResult(false, String.Format(Properties.Resources.MainForm_Exception, ActivityTitle.Replace("...", "")));
            }
            finally
            {
                ActivityStopwatch.Stop();

                if (publisher != null)
                {
                    // The listener is removed in finally, so the processor stops getting publisher
                    // events after this run whatever the outcome.
                    publisher.RemoveListener(processor);
                }

                Logger.Debug("Termina");
            }
        }
        #endregion ExecuteProcess

        #endregion Methods
    }
}
