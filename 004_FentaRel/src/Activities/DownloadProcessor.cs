/*
 * Downloads one file for a work item on a worker thread and stores it locally. It resolves a
 * target path from the item's ClientPath category, pulls the file from the download service in
 * chunks into a new file, and compares its checksum with the item's FileHash. Speed, duration and
 * byte count are recorded on the item. Each stage replaces the item's CurrentState and raises
 * OnWorkItemProgressChanged so listeners can follow it. The ThreadInfo argument carries the item,
 * the UI culture and a wait handle. Errors are not rethrown but turned into a Failed state on the
 * item.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using FentaRel.Common;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.Properties;
using FentaRel.DownloadService.Proxies;
using log4net;

namespace FentaRel.Activities
{
	public class DownloadProcessor : ProcessorBase
	{
		private readonly DownloadServiceClient _downloadServiceClientProxy;
		private readonly int _chunkSizeActual;
		private readonly string _pathForLocalFilesOffData;
		private readonly string _pathForLocalFilesWtb;
		private readonly string _pathForLocalFilesRepairTip;
		private readonly string _pathForLocalFilesVheicleData;

		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private DownloadProcessor(string pathForLocalFilesOffData, string pathForLocalFilesWtb, string pathForLocalFilesVheicleData)
		{
			_pathForLocalFilesOffData = pathForLocalFilesOffData;
			_pathForLocalFilesWtb = pathForLocalFilesWtb;
			// The RepairTip folder always sits under the OffData folder and is created on demand
			// when an item needs it.
			_pathForLocalFilesRepairTip = pathForLocalFilesOffData + @"\RepairTip";
			_pathForLocalFilesVheicleData = pathForLocalFilesVheicleData;
		}

		/// <summary>
		/// chunkSizeActual is both the size requested per service call and the step by which the
		/// next start position advances.
		/// </summary>
		public DownloadProcessor(DownloadServiceClient downloadServiceClientProxy, int chunkSizeActual, string pathForLocalFilesOffData, string pathForLocalFilesWtb, string pathForLocalFilesVheicleData)
			: this(pathForLocalFilesOffData, pathForLocalFilesWtb, pathForLocalFilesVheicleData)
		{
			_downloadServiceClientProxy = downloadServiceClientProxy;
			_chunkSizeActual = chunkSizeActual;
		}

		public override void ExecuteProcess(object arguments)
		{
			Logger.Debug("Inicia");

			var threadInfo = (ThreadInfo)arguments;
			try
			{
				try
				{
					// Setting the UI culture makes the resource texts placed in the item's states
					// use the caller's language.
					Thread.CurrentThread.CurrentUICulture = threadInfo.UICulture;

					threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.Downloading, Resources.MainForm_Downloading);
					OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));

					// fileName is passed by ref to the service below, so only this local variable
					// can be reassigned by the call, not the item's FileName.
					var fileName = (string)threadInfo.WorkItem.FileName.Clone();
					string filePath;
					// ClientPath is treated as a category name here, and any unknown value is
					// rejected. Each branch goes through CombineWithinBase, so a file name that
					// resolves outside the chosen folder raises instead of being written.
					if (threadInfo.WorkItem.ClientPath == "WTB")
					{
						filePath = CombineWithinBase(_pathForLocalFilesWtb, fileName);
					}
					else if (threadInfo.WorkItem.ClientPath == "OffData")
					{
						filePath = CombineWithinBase(_pathForLocalFilesOffData, fileName);
					}
					else if (threadInfo.WorkItem.ClientPath == "RepairTip")
					{
						if(!Directory.Exists(_pathForLocalFilesRepairTip))
							Directory.CreateDirectory(_pathForLocalFilesRepairTip);
						filePath = CombineWithinBase(_pathForLocalFilesRepairTip, fileName);
					}
					else if (threadInfo.WorkItem.ClientPath == "VehicleData")
					{
						filePath = CombineWithinBase(_pathForLocalFilesVheicleData, fileName);
					}
					else
					{
						throw new ApplicationException(string.Format("Unable to resolve the filePath (fileName: {0}, clientPath: {1})", fileName, threadInfo.WorkItem.ClientPath));
					}

					Logger.DebugFormat("Inicia descarga del archivo: {0}", filePath);

					var stopwatch = new Stopwatch();
					stopwatch.Reset();
					stopwatch.Start();

					// With zero decimal digits, the "N" format used in the log lines below prints
					// group separators and no fraction.
					var nf = (NumberFormatInfo)Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
					nf.NumberDecimalDigits = 0;

					// An existing file is removed first because FileMode.CreateNew throws when the
					// file already exists.
					if (File.Exists(filePath))
					{
						File.Delete(filePath);
					}

					var totalDownloadedBytes = 0;
					Stream dataChunk;
					using (var outputStream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
					{
						// transactionId identifies the whole download and is sent with every
						// chunk, while currentTransactionId is new for each request.
						var transactionId = Guid.NewGuid().ToString();
						long startPosition = 0;
						var chunkCounter = 0;
						while (true)
						{
							var currentTransactionId = Guid.NewGuid().ToString();
							var countryCode = threadInfo.WorkItem.Properties["CountryCode"];
							var manufacturerCode = threadInfo.WorkItem.Properties["ManufacturerCode"];
							var modelNumber = threadInfo.WorkItem.Properties["ModelNumber"];
							var lastVersion = threadInfo.WorkItem.LastVersion;
							bool hasMoreData;
							bool isSuccessful;
							long fileSize;
							MessageCodes messageCode;
							string messageText;

							// Each call asks for up to _chunkSizeActual bytes starting at
							// startPosition. It returns the total fileSize, a success flag with
							// message, and a stream holding the chunk.
							_downloadServiceClientProxy.DownloadChunk(_chunkSizeActual, countryCode, lastVersion, manufacturerCode, modelNumber, startPosition, RunModes.Normal, ref fileName, currentTransactionId, transactionId, out hasMoreData, out isSuccessful, out fileSize, out messageCode, out messageText, out dataChunk);


							//Verificamos si la respuesta fue exitosa
							if (!isSuccessful)
							{
								Logger.WarnFormat("El servidor de descargas reporta una falla: {0} - {1}", Enum.GetName(typeof(MessageCodes), messageCode), messageText);
								throw new ApplicationException(messageText);
							}

							// The chunk stream is copied 2 KB at a time, and each block is flushed
							// and reported as progress.
							var buffer = new byte[2048];
							while (true)
							{
								var bytesRead = dataChunk.Read(buffer, 0, 2048);
								if (bytesRead == 0) break;

								outputStream.Write(buffer, 0, bytesRead);
								outputStream.Flush();
								totalDownloadedBytes += bytesRead;

								// The 100L factor widens the product to long before dividing, so
								// it cannot overflow int. With Total set to 100, PctCompleted
								// equals this value; 2048 of 8000 bytes gives 25.
								var percentCompleted = (int)((totalDownloadedBytes * 100L) / fileSize);
								threadInfo.WorkItem.DownloadedBytes = totalDownloadedBytes;
								threadInfo.WorkItem.CurrentState = new ProcessState(100, percentCompleted, JobStatuses.Downloading, Resources.MainForm_Downloading);
								OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));
							}

							var percentComplete = (int)((totalDownloadedBytes * 100L) / fileSize);
							// The position advances by the requested chunk size, not by the bytes
							// received. With fileSize 10000 and chunks of 4096, requests start at
							// 0, 4096 and 8192, and the loop stops after the third because 12288
							// >= 10000.
							startPosition += _chunkSizeActual;
							chunkCounter++;
							Logger.DebugFormat("Chunk #{0} {1,3} %", chunkCounter, percentComplete);

							// Cancellation is only checked between chunks. The throw leaves the
							// partial file on disk and is handled by the outer catch.
							if (CancellationPending)
							{
								Logger.Warn("Proceso cancelado");
								throw new ApplicationException(Resources.MainForm_Download_process_was_aborted);
							}

							if (startPosition >= fileSize) break;
						}
						Logger.Debug("Done!");
						outputStream.Close();
					}
					dataChunk.Dispose();


					stopwatch.Stop();
					// Bits divided by milliseconds equals kilobits per second, the unit the log
					// line prints; 1,000,000 bytes in 2000 ms gives 4000.
					threadInfo.WorkItem.TransferSpeed = (totalDownloadedBytes * 8) / stopwatch.ElapsedMilliseconds;
					threadInfo.WorkItem.TransferDuration = stopwatch.ElapsedMilliseconds;
					threadInfo.WorkItem.DownloadedBytes = totalDownloadedBytes;
					Logger.DebugFormat("Speed: {0} kbps", threadInfo.WorkItem.TransferSpeed.ToString("N", nf));
					Logger.DebugFormat("Duration: {0} ms", threadInfo.WorkItem.TransferDuration.ToString("N", nf));

					Logger.DebugFormat("Termina descarga del archivo: {0}", filePath);

					Logger.DebugFormat("Inicia validación del hash del archivo: {0}", filePath);
					threadInfo.WorkItem.CurrentState = new ProcessState(1, 1, JobStatuses.QuevedForCheckSum, Resources.MainForm_Validating);
					OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));

					string savedFileHash = FileUtils.GetChecksum(filePath);
					// The checksum is compared ignoring case, and a mismatch fails the item even
					// though the file is fully written.
					if (!savedFileHash.Equals(threadInfo.WorkItem.FileHash, StringComparison.InvariantCultureIgnoreCase))
					{
						throw new ApplicationException(Resources.DownloadProcessor_ExecuteProcess_Downloaded_file_is_corrupt_or_have_an_invalid_checksum);
					}

					Logger.DebugFormat("Termina validación del hash del archivo: {0}", filePath);

					// Downloaded is the state CompletionActivity filters on when it builds the
					// session statistics.
					threadInfo.WorkItem.CurrentState = new ProcessState(1, 1, JobStatuses.Downloaded, Resources.MainForm_Downloaded);
					OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));
				}
				finally
				{
					// Signalled in finally so a thread waiting on this item is released whether
					// the download succeeded or failed.
					threadInfo.WaitHandle.Set();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				var errorDetails = Resources.DownloadProcessor_ExecuteProcess_Download_task_is_failed;
				// The error details name the stage that failed by formatting the Details of the
				// state current at that moment, such as the downloading or validating text. The
				// generic text is kept when the item has no state.
				if(threadInfo.WorkItem.CurrentState != null)
				{
					var cs = threadInfo.WorkItem.CurrentState.Clone() as ProcessState;
					if (cs != null)
						errorDetails = string.Format(Resources.MainForm_Failure_during___0__, cs.Details);
				}
				// The exception is not rethrown; the failure reaches listeners only through this
				// Failed state and the progress event.
				threadInfo.WorkItem.CurrentState = new ProcessState(1, 0, JobStatuses.Failed, Resources.SynchronizationProcessor_CalculateCheckSum_Failed, ex, errorDetails);
				OnWorkItemProgressChanged(new WorkItemProgressChangedEventArgs(threadInfo.WorkItem, threadInfo.WorkItem.CurrentState.PctCompleted, null));
			}

			Logger.Debug("Termina");
		}

		/// <summary>
		/// Joins fileName to basePath and accepts the result only if its full resolved path lies
		/// inside the full base path. The separator appended to the base keeps a sibling such as
		/// "C:\data2\x" from matching the base "C:\data", and an empty base counts as the current
		/// directory. The comparison ignores case, and the unresolved combined path is what gets
		/// returned.
		/// </summary>
		private static string CombineWithinBase(string basePath, string fileName)
		{
			var combined = Path.Combine(basePath, fileName);
			var baseFull = Path.GetFullPath(basePath.Length == 0 ? "." : basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			var full = Path.GetFullPath(combined.Length == 0 ? "." : combined);
			if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
			{
				throw new ApplicationException(string.Format("Unable to resolve the filePath (fileName: {0}, basePath: {1})", fileName, basePath));
			}
			return combined;
		}
	}
}
