/*
 * Computes the checksum of a local file for a work item on a worker thread and stores it in the
 * item's FileHash. The item moves from a hashing state to a synchronizing state, and
 * OnWorkItemProgressChanged is raised at each step. Unlike the download processor, this code uses
 * ClientPath as the file path itself. The ThreadInfo wait handle is signalled on every outcome.
 */
using System;
using System.Reflection;
using System.Threading;
using FentaRel.Common;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.Properties;
using log4net;

namespace FentaRel.Activities
{
	public class SynchronizationProcessor : ProcessorBase
	{
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public override void ExecuteProcess(object arguments)
		{
			Logger.Debug("Inicia");

			var threadInfo = (ThreadInfo)arguments;
			try
			{
				try
				{
					Thread.CurrentThread.CurrentUICulture = threadInfo.UICulture;

					threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.QuevedForCheckSum, Resources.LocalFilesValidationActivity_CalculateCheckSum_Hashing);
					var wipceArgs = new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null);
					OnWorkItemProgressChanged(wipceArgs);

					Logger.DebugFormat("Calculando CheckSum del archivo: {0}", threadInfo.WorkItem.ClientPath);
					// The result overwrites FileHash; nothing is compared here.
					threadInfo.WorkItem.FileHash = FileUtils.GetChecksum(threadInfo.WorkItem.ClientPath);

					// Cancellation is only checked after hashing has finished, so a long hash runs
					// to completion first.
					if (CancellationPending)
					{
						Logger.Warn("Proceso cancelado");
						throw new ApplicationException(Resources.MainForm_Download_process_was_aborted);
					}
					threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.Synchonizing, Resources.LocalFilesValidationActivity_CalculateCheckSum_Synchonizing);
					var wipceArgs2 = new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null);
					OnWorkItemProgressChanged(wipceArgs2);
				}
				finally
				{
					threadInfo.WaitHandle.Set();
				}
			}
			catch (ApplicationException)
			{
				throw;
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				var errorDetails = Resources.SynchronizationProcessor_ExecuteProcess_Synchronization_task_is_failed;
				if (threadInfo.WorkItem.CurrentState != null)
				{
					var cs = threadInfo.WorkItem.CurrentState.Clone() as ProcessState;
					if (cs != null)
						errorDetails = string.Format(Resources.MainForm_Failure_during___0__, cs.Details);
				}
				threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.Failed, Resources.SynchronizationProcessor_CalculateCheckSum_Failed, ex, errorDetails);
				var wipceArgs2 = new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null);
				OnWorkItemProgressChanged(wipceArgs2);
			}

			Logger.Debug("Termina");
		}
	}
}
