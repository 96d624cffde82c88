/*
 * Downloads a file from the download service into the temp folder chunk by chunk, writing each
 * returned stream to disk and raising WorkItemProgressChanged after every buffer. ExecuteProcess
 * runs on a worker thread given a ThreadInfo that holds the work item, the UI culture and a wait
 * handle, which is set on success or failure. Cancellation stops the loop between chunks. Success
 * records speed, duration and bytes, and any exception yields a Failed state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FentaRel.DataContracts;
using FentaRel.DownloadService.Proxies;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.Properties;
using log4net;
using MessageCodes = FentaRel.DownloadService.Proxies.MessageCodes;
using RunModes = FentaRel.DownloadService.Proxies.RunModes;

namespace FentaRel.Activities
{
	public class TransferTestingProcessor : ProcessorBase
	{
		private readonly DownloadServiceClient _downloadServiceClientProxy;
		private readonly int _chunkSizeActual;
		private readonly DataContracts.RunModes _runMode;
		private TransferTestingProcessor() {}

		public TransferTestingProcessor(DownloadServiceClient downloadServiceClientProxy, int chunkSizeActual, DataContracts.RunModes runMode) : this()
		{
			_runMode = runMode;
			_downloadServiceClientProxy = downloadServiceClientProxy;
			_chunkSizeActual = chunkSizeActual;
		}

		public override void ExecuteProcess(object arguments)
		{
			Logger.Debug("Inicia");

			var threadInfo = (ThreadInfo) arguments;

			try
			{
				try
				{
					// Applies the caller's UI culture to this thread so the Resources strings
					// below are looked up in that language.
					System.Threading.Thread.CurrentThread.CurrentUICulture = threadInfo.UICulture;

					//Estado reset
					threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.Downloading, Resources.MainForm_Downloading); OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));

					var fileName = (string)threadInfo.WorkItem.FileName.Clone();
					var fileNameComplete = Path.Combine(Path.GetTempPath(), fileName);
					Logger.DebugFormat("Inicia descarga del archivo: {0}", fileNameComplete);

					//Tiempo que demora la descarga
					var stopwatch = new Stopwatch(); stopwatch.Reset(); stopwatch.Start();

					//Cultura para formato
					var numberFormat = (System.Globalization.NumberFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
					// Zero decimals makes "N" print whole numbers in the speed and duration logs.
					numberFormat.NumberDecimalDigits = 0;

					//Borra archivo
					if (File.Exists(fileNameComplete))
					{
						// FileMode.CreateNew throws if the file exists, so any leftover copy is
						// removed first.
						File.Delete(fileNameComplete);
					}

					//Descarga los chunks
					var pos = 0;
					Stream stream;
					using (var outputStream = new FileStream(fileNameComplete, FileMode.CreateNew, FileAccess.Write))
					{
						// One id spans every chunk of this download, while a fresh access token is
						// made for each request.
						var id = Guid.NewGuid().ToString();
						long chunkIni = 0, chunkNum;
						var chunkSize = _chunkSizeActual;
						bool chunkContinue;
						var chunkNo = 0;
						do
						{
							var accessToken = Guid.NewGuid().ToString();

							var runMode = (RunModes)Enum.Parse(typeof(RunModes), Enum.GetName(typeof(DataContracts.RunModes),_runMode));
							var userName = string.Empty;
							var userFamily = string.Empty;
							var userEmail = string.Empty;
							var hubAlphabeticalCode = threadInfo.WorkItem.LastVersion;

							bool eof;
							string clientSafeDescription;
							MessageCodes clientMessageCode;
							// chunkNum comes back as the total size in bytes: it bounds the loop
							// offset and is the divisor for the percentage.
							_downloadServiceClientProxy.DownloadChunk(chunkSize, userName, hubAlphabeticalCode, userFamily, userEmail, chunkIni, runMode, ref fileName, accessToken, id, out eof, out chunkContinue, out chunkNum, out clientMessageCode, out clientSafeDescription, out stream);
							using (stream)
							{

							// A refusal from the service becomes an exception carrying its
							// description, which the outer catch handles.
							if (!chunkContinue) throw new ApplicationException(clientSafeDescription);

							var buffer = new Byte[2048];
							int bytesRead;
							while ((bytesRead = stream.Read(buffer, 0, 2048)) != 0)
							{
								outputStream.Write(buffer, 0, bytesRead);
								outputStream.Flush();
								pos += bytesRead;
								// Example: pos 2500 of 10000 gives 25, and long arithmetic keeps
								// pos*100 from overflowing.
								var pct = (int)((pos * 100L) / chunkNum);
								threadInfo.WorkItem.DownloadedBytes = pos;
								threadInfo.WorkItem.CurrentState = new ProcessState(100, pct, JobStatuses.Downloading, Resources.MainForm_Downloading); OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));
							}
							}

							var pctChunk = (int)((pos * 100L) / chunkNum);
							// Offsets advance by the configured chunk size. With 4096 and a total
							// of 10000, requests start at 0, 4096 and 8192, then the loop ends.
							chunkIni += _chunkSizeActual;
							chunkNo++; 
							Logger.DebugFormat("Chunk #{0} {1,3} %", chunkNo, pctChunk);

							// Set by the inherited Handle and checked only after a whole chunk is
							// written, so cancellation never splits a chunk.
							if (CancellationPending)
							{
								Logger.Warn("Proceso cancelado");
								throw new ApplicationException(Resources.MainForm_Download_process_was_aborted);
							}
						} while (chunkIni < chunkNum);

						Logger.Debug("Done!");
						outputStream.Close();
					}
					stream.Dispose();

					stopwatch.Stop();
					// Bits per millisecond equal kilobits per second, so 1,000,000 bytes in 2000
					// ms gives 8,000,000/2000 = 4000. Math.Max avoids dividing by zero for instant
					// transfers.
					threadInfo.WorkItem.TransferSpeed = (pos*8L) / Math.Max(1L, stopwatch.ElapsedMilliseconds);
					threadInfo.WorkItem.TransferDuration = stopwatch.ElapsedMilliseconds;
					threadInfo.WorkItem.DownloadedBytes = pos;
					Logger.DebugFormat("Speed: {0} kbps", threadInfo.WorkItem.TransferSpeed.ToString("N", numberFormat));
					Logger.DebugFormat("Duration: {0} ms", threadInfo.WorkItem.TransferDuration.ToString("N", numberFormat));

					Logger.DebugFormat("Termina descarga del archivo: {0}", fileNameComplete);
					threadInfo.WorkItem.CurrentState = new ProcessState(1, 1, JobStatuses.Downloaded, Resources.MainForm_Downloaded); OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));
				}
				finally
				{
					// Runs before the outer catch, so a waiting thread is released before any
					// Failed state is published.
					threadInfo.WaitHandle.Set();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex);

				var detail = Resources.DownloadProcessor_ExecuteProcess_Download_task_is_failed;
				if (threadInfo.WorkItem.CurrentState != null)
				{
					// Details of the last reported state name the stage that was under way when
					// the error occurred.
					var state = threadInfo.WorkItem.CurrentState.Clone() as ProcessState;
					if (state != null)
					{
						detail = string.Format(Resources.MainForm_Failure_during___0__, state.Details);
					}
				}

				threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.Failed, Resources.SynchronizationProcessor_CalculateCheckSum_Failed, ex, detail);
				OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));
			}

			Logger.Debug("Termina");
		}
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
