/*
 * Runs a test transfer step: it creates a configured number of placeholder work items and hands
 * each one to a TransferTestingProcessor on the thread pool. It then blocks until every item's
 * wait handle is signalled. Progress events go to this activity's subscribers, cancellation is
 * checked once all items have finished, and on success the items and statistics pass to the next
 * activity. Every outcome, including exceptions, ends in a ProcessResult and a ProcessCompleted
 * event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Policy;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using FentaRel.Checksum;
using FentaRel.Common;
using FentaRel.Common.EventPublishing;
using FentaRel.Configuration;
using FentaRel.DataContracts;
using FentaRel.DownloadService.DataContracts;
using FentaRel.DownloadService.Proxies;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.SyncService.Proxies;
using log4net;
using FentaRel.Properties;
using Garvidor.Common.Configuration;

namespace FentaRel.Activities
{
    public class TransferTestingActivity : ActivityBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Passes the fixed id "Down" and the downloading resource texts to the base class, so its
        /// title and details match the download step.
        /// </summary>
        public TransferTestingActivity(bool canCancel, bool canViewDetails,
            Dictionary<String, Object> sessionSettings)
            : base("Down", Resources.MainForm_Downloading, Resources.MainForm_Downloading_Details, canCancel,
                   canViewDetails, sessionSettings)
        {
        }

        /// <summary>
        /// Re-raises the processor's per-item progress as this activity's own event, so subscribers
        /// only need to listen to the activity.
        /// </summary>
        private void ProcessorOnWorkItemProgressChanged(object sender, WorkItemProgressChangedEventArgs e)
        {
            OnWorkItemProgressChanged(e);
        }

        protected internal override ProcessResult ExecuteProcess(Object arguments)
        {
            Logger.Debug("Inicia");

            ActivityStopwatch.Start();

            TransferTestingProcessor processor = null;
            EventPublisher publisher = null;

            try
            {
                // ChunkSize and RunMode come from GlobalSettings and throw ApplicationException if
                // absent, which the first catch turns into a failed result.
                processor = new TransferTestingProcessor(DownloadServiceClientProxy, ChunkSize, RunMode);
                processor.WorkItemProgressChanged += ProcessorOnWorkItemProgressChanged;

                // If arguments is not an EventPublisher, the processor is simply not registered as
                // a listener; the finally block removes it only when it was added.
                publisher = arguments as EventPublisher;

                if (publisher != null)
                {
                    publisher.AddListener(processor);
                }

                // The limit is read from configuration again on each pass. With a value of 3,
                // items named TestFile-1, TestFile-2 and TestFile-3 are added.
                for (var i = 0; i < ConfigManager.Get<int>("Testing.NumFilesToDownload", 1); i++)
                {
                    var wo = new WorkItem();
                 
                    wo.FileName = String.Format("TestFile-{0}", i+1);
                    
                    WorkItems.Add(wo);
                }

                var psea = new ProcessStartedEventArgs(WorkItems);

                OnProcessStarted(psea);

                Logger.Debug("Inicia descarga de archivos remotos");
                var queue = new Queue<WorkItem>(WorkItems.Count);

                foreach (WorkItem wo in WorkItems)
                {
                    queue.Enqueue(wo);
                }

                var handles = new List<WaitHandle>();

                while (queue.Count > 0)
                {
                    WorkItem item = queue.Dequeue();

                    // Counts items handed to the pool so far, including the current one: with 3
                    // items the passes give 1, 2 and 3, not items finished.
                    int filesCompleted = WorkItems.Count - queue.Count;

                    String processDetail =
                        string.Format(
                            Resources.DownloadActivity_ExecuteProcess__0__files_will_be_downloaded,
                            WorkItems.Count);

                    CurrentState = new ProcessState(WorkItems.Count, filesCompleted, JobStatuses.Downloading,
                                                    processDetail);

                    OnProgressChanged(
                        new ActivityProgressChangedEventArgs(this, CurrentState.PctCompleted, null));

                    // Each item gets its own unsignaled ManualResetEvent and carries the caller's
                    // UI culture. The wait loop below only ends once the processor's
                    // ExecuteProcess has set every handle.
                    ThreadInfo threadInfo = new ThreadInfo();
                    threadInfo.UICulture = Thread.CurrentThread.CurrentUICulture;
                    threadInfo.WorkItem = item;
                    threadInfo.WaitHandle = new ManualResetEvent(false);
                    handles.Add(threadInfo.WaitHandle);
                                        
                    ThreadPool.QueueUserWorkItem(processor.ExecuteProcess, threadInfo);
                }
                
                // Waiting on each handle in turn gives the same result as waiting on all of them,
                // without WaitHandle.WaitAll's limit of 64 handles; each handle is closed once it
                // is signalled.
                foreach (WaitHandle handle in handles)
                {
                    handle.WaitOne();
                    handle.Close();
                }

                // Checked only after all queued items have finished. Throwing ApplicationException
                // sends control to the first catch, so the caller gets the aborted message as a
                // failed result.
                if (CancellationPending)
                {
                    Logger.Warn("Proceso cancelado");
                    throw new ApplicationException(Resources.MainForm_Download_process_was_aborted);
                }

                Logger.Debug("Termina descarga de archivos remotos");

                // The next activity gets the same WorkItem objects and the same Statistics
                // instance, not copies.
                if (NextActivity != null)
                {
                    NextActivity.WorkItems.Clear();
                    NextActivity.WorkItems.AddRange(WorkItems);
                    NextActivity.Statistics = Statistics;
                }

                String resultMessage = String.Format(
                    Resources.DownloadActivity_ExecuteProcess__0__files_downloaded, WorkItems.Count);

                Logger.Debug(resultMessage);
                
                OnProcessCompleted(new ProcessCompletedEventArgs(resultMessage));
                
                return new ProcessResult(true, resultMessage);
            }
            catch (ApplicationException exc)
            {
                Logger.Error(exc);
                OnProcessCompleted(new ProcessCompletedEventArgs(Resources.MainForm_ErrorTitle));
                return new ProcessResult(false, exc.Message);
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
                OnProcessCompleted(new ProcessCompletedEventArgs(Resources.MainForm_ErrorTitle));
                return
                    new ProcessResult(false,
                                      String.Format(Resources.MainForm_Exception, ActivityTitle.Replace("...", "")));
            }
            finally
            {
                // Runs on success and on failure, so the processor is always unregistered from the
                // publisher and the activity stopwatch always stops after its Start above.
                if (publisher != null)
                {
                    publisher.RemoveListener(processor);
                }

                ActivityStopwatch.Stop();

                Logger.Debug("Termina");
            }
        }
    }
}
