/*
 * Closes a download session by totalling the work items in Downloaded state into the shared
 * Statistics object, sending them to the sync service through EndSession, and raising the
 * completion event with a result message. ExecuteProcess raises OnProcessCompleted on every path.
 * Exceptions thrown in its main block become unsuccessful ProcessResult values instead of
 * propagating. Whatever the outcome, the finally block hands the work items and statistics on to
 * NextActivity when one is set.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using FentaRel.Common;
using FentaRel.DataContracts;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.Properties;
using log4net;

namespace FentaRel.Activities
{
	public class CompletionActivity : ActivityBase
	{
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public CompletionActivity(bool canCancel, bool canViewDetails, Dictionary<string, object> sessionSettings)
			: base("Compl", Resources.MainForm_Completed, Resources.MainForm_Completed_Details, canCancel, canViewDetails, sessionSettings)
		{
		}

        /// <summary>
        /// Execute the logic relator to the activity.
        /// </summary>
		protected internal override ProcessResult ExecuteProcess(object arguments)
		{
			Logger.Debug("Inicia");
			try
			{
				// Cancellation is checked before any statistics are touched, so a cancelled run
				// sends nothing to the service. The throw lands in the ApplicationException
				// handler, and its message becomes the result Details.
				if (CancellationPending)
				{
					Logger.Warn("Proceso cancelado");
					throw new ApplicationException(Resources.MainForm_Download_process_was_aborted);
				}

				// When statistics are not saved, the session is never ended on the service. The
				// activity reports an empty message and returns the shared ProcessResult.Empty,
				// which counts as success.
				if(!SaveStatistics)
				{
					OnProcessCompleted(new ProcessCompletedEventArgs(string.Empty));
					return ProcessResult.Empty;
				}

				//Estableciendo estadisticas de relevancia
				var downloadedFiles = WorkItems.FindAll(x => x.CurrentState.JobStatus == JobStatuses.Downloaded);
				// A run with no items in Downloaded state also skips EndSession and returns the
				// same success result.
				if(downloadedFiles.Count == 0)
				{
					OnProcessCompleted(new ProcessCompletedEventArgs(string.Empty));
					return ProcessResult.Empty;
				}
				downloadedFiles.ForEach(info =>
				                        	{
				                        		// Bytes are added to whatever DownloadedBytes
				                        		// Statistics already holds rather than assigned.
				                        		Statistics.DownloadedBytes += info.DownloadedBytes;
				                        	});

				// GlobalStopwatch is stopped here, so TotalDuration covers the time up to this
				// point. ActivityStopwatch is only read, and its elapsed time is stored as
				// TransferDuration.
				GlobalStopwatch.Stop();
				Statistics.TotalDuration = GlobalStopwatch.ElapsedMilliseconds;
				Statistics.TransferDuration = ActivityStopwatch.ElapsedMilliseconds;

				var speedList = new List<long>();
				downloadedFiles.ForEach(info => speedList.Add(info.TransferSpeed));
				// The speed recorded is the median of the per-file speeds, as computed by
				// CalculateTransferSpeedAverage, not their mean.
				Statistics.TransferSpeed = CalculateTransferSpeedAverage(speedList.ToArray());

				var sb = new StringBuilder();
				// Each name is followed by a comma, so two files give "a.zip,b.zip," with a
				// trailing comma.
				downloadedFiles.ForEach(info => sb.AppendFormat("{0},", info.FileName));
				Statistics.DownloadedFileNames = sb.ToString();

				Statistics.DownloadedFilesCount = downloadedFiles.Count;
				Statistics.SessionId = SessionId;
				Statistics.UserId = UserId;
				Statistics.UserName = UserName;
				Statistics.WorkstationName = WorkstationName;
				Statistics.CompanyId = CompanyId;
				Statistics.CompanyName = CompanyName;

				Logger.DebugFormat("Statistics:\n\n {0}", Statistics);

                var currentTransactionId = Guid.NewGuid().ToString();
				var endSessionRequest = new EndSessionRequest(SessionId, currentTransactionId, Statistics);
				var endSessionResponse = SyncServiceClientProxy.EndSession(endSessionRequest);
				// A response with IsSuccessful false becomes an ApplicationException, and the
				// service's message text ends up as the result Details.
				if (!endSessionResponse.IsSuccessful)
				{
					throw new ApplicationException(endSessionResponse.MessageText);
				}

				// This second check comes after EndSession, so a cancel arriving here still
				// reports failure even though the session was already ended on the service.
				if (CancellationPending)
				{
					Logger.Warn("Proceso cancelado");
					throw new ApplicationException(Resources.MainForm_Download_process_was_aborted);
				}

				var resultMessage = Resources.MainForm_Completed_Details;
				Logger.Debug(resultMessage);
				OnProcessCompleted(new ProcessCompletedEventArgs(resultMessage));
				return new ProcessResult(true, resultMessage);
			}
			catch (ApplicationException aex)
			{
                Logger.Error(aex);
				OnProcessCompleted(new ProcessCompletedEventArgs(Resources.MainForm_ErrorTitle));
				return new ProcessResult(false, aex.Message);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				OnProcessCompleted(new ProcessCompletedEventArgs(Resources.MainForm_ErrorTitle));
				// The message of an unexpected exception is not exposed; the result uses a
				// formatted resource text with the activity title stripped of "...".
				return new ProcessResult(false, string.Format(Resources.MainForm_Exception, ActivityTitle.Replace("...", string.Empty)));
			}
			finally
			{
				// Runs on success and failure alike. NextActivity's list is cleared and then
				// refilled, so it ends up holding exactly this activity's items, and it shares the
				// same Statistics instance.
				if (NextActivity != null)
				{
					NextActivity.WorkItems.Clear();
					NextActivity.WorkItems.AddRange(WorkItems);
					NextActivity.Statistics = Statistics;
				}
				Logger.Debug("Termina");
			}
		}

		/// <summary>
		/// Returns the median: the speeds are sorted, the middle value is taken for an odd count,
		/// and the two middle values are averaged with integer division for an even count. For five
		/// speeds, index 5/2 = 2 is picked. For {10,40,20,30}, sorting gives {10,20,30,40}, current
		/// is 2, and the result is (20+30)/2 = 25. One and two entries are handled up front; the
		/// caller only calls this with at least one entry.
		/// </summary>
		private long CalculateTransferSpeedAverage(long[] speedList)
		{
			if (speedList.Length == 1) return speedList[0];
			if (speedList.Length == 2) return (speedList[0] + speedList[1]) / 2;

			Array.Sort(speedList);
			long transferSpeedAverage;
			var current = (int) Math.Round((double) (speedList.Length/2), 0);
			if(speedList.Length % 2 != 0)
			{
				transferSpeedAverage = speedList[current];
			}
			else
			{
				var speed1 = speedList[current - 1];
				var speed2 = speedList[current];
				transferSpeedAverage = (speed1 + speed2)/2;
			}
			return transferSpeedAverage;
		}
	}
}
