/*
 * Runs one component's update download on a worker thread. It asks the MaintenanceManager for new
 * update ids and their details, then downloads each update through FileDownloader into memory,
 * polling once a second on flags set by the downloader's handler and by Abort. Progress goes to
 * ProgressUpdate listeners. Each finished update is saved as an .inf and .dat pair under the
 * target path and marked accepted; failures end the run and are stored in DownloadException
 * instead of being thrown.
 */
using System;
using System.IO;
using System.Threading;
using Garvidor.Architectural.Framework.Compression;
using System.Xml.Serialization;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    public class DownloadManager
    {
		#region Internal fields
		private MaintenanceManager m_manager;
		#endregion


		#region Public fields

		/// <summary>
		/// Set only by the worker when the run fails; Start does not clear it, so a value from an
		/// earlier run stays until it is overwritten.
		/// </summary>
		public Exception DownloadException = null;

		#endregion


		#region constructor

		internal DownloadManager(MaintenanceManager manager, string componentName, string targetPath)
		{
			if(manager == null) throw new ArgumentNullException("manager");
			if(String.IsNullOrEmpty(componentName)) throw new ArgumentNullException("componentName");
			if(String.IsNullOrEmpty(targetPath)) throw new ArgumentNullException("targetPath");
			m_manager = manager;
			m_componentName = componentName;
			m_targetPath = targetPath;

		}

		#endregion



		#region Event stuff

		public delegate void ProgressUpdateEventHandler(
			object sender, 
			UpdateProgressEventArgs e);
			
        private ProgressUpdateEventHandler ProgressUpdateEvent;

		public event ProgressUpdateEventHandler ProgressUpdate
		{
			add {ProgressUpdateEvent += value;}
			remove {ProgressUpdateEvent -= value;}
		}

		#endregion



		Thread downloadThread = null;



		public bool IsDownloading
		{
			get
			{
				return (downloadThread != null && downloadThread.IsAlive);
			}
		}



		#region Accessors

		public string ComponentName
		{
			get
			{
				return m_componentName;
			}
		}


		public string TargetPath
		{
			get
			{
				return m_targetPath;
			}
		}
		#endregion




		/// <summary>
		/// Shared between the worker and the downloader's progress handler: downloadComplete and
		/// currentFileBytesDownloaded describe only the file in progress, while abortDownload stops
		/// the whole run.
		/// </summary>
		bool downloadComplete = false;
		bool abortDownload = false;
		int currentFileBytesDownloaded = 0;

		#region Starting and stopping

		public void Start()
		{
			// A finished or never-started thread may be replaced; only a live one blocks a new
			// run.
			if (downloadThread != null)
				if (downloadThread.IsAlive) throw new AllaTiaClientException("Attempt to start a download while current thread is already downloading");
			abortDownload = false;

			downloadThread = new Thread(new ThreadStart(this.DoDownload));
			downloadThread.Start();
		}

		public void Abort(bool WaitForAbort)
		{
			AllaTiaLog.Log(m_manager.HistoryDataPath, "Aborting downloads for " + m_componentName + ". Waiting: " + WaitForAbort.ToString());
			// Only sets the flag; the worker notices it at its next poll, up to a second later,
			// and aborts the current FileDownloader.
			abortDownload = true;
			if (WaitForAbort)
			{
				// Polls every 500 ms until the worker ends; if no run was ever started, the loop
				// is skipped.
				while (downloadThread != null)
				{
					if (downloadThread.IsAlive)
						Thread.Sleep(500);
					else
						downloadThread = null;
				}
			}
		}

		#endregion



		#region DoDownload

		private void DoDownload()
		{
			try
			{
				//1. Check how many updates (and the sizing) there are
				int updatesAvailable = 0;
				int updateSizeInBytes = 0;
			
				AllaTiaLog.Log(m_manager.HistoryDataPath, "Checking for Downloads for Component " + ComponentName);
				Guid[] updateIdsToDownload = m_manager.GetNewUpdateIds(ComponentName);
				m_manager.IncrementThrottle(ComponentName);
				m_manager.UpdateLastCheckTime(ComponentName);

				UpdateInfoDataObject[] updateDetails = new UpdateInfoDataObject[updateIdsToDownload.Length];

				for (int i = 0; i < updateIdsToDownload.Length; i++)
				{
					updateDetails[i] = m_manager.GetUpdateDetail(updateIdsToDownload[i], ComponentName);
					updateSizeInBytes += updateDetails[i].FileSize;
					updatesAvailable++;
				}

				AllaTiaLog.Log(m_manager.HistoryDataPath, updatesAvailable.ToString() + " update(s) in " + updateSizeInBytes.ToString() + " bytes");

				// This one args object is passed to every update and accumulates FilesDownloaded
				// and BytesDownloaded across them.
				UpdateProgressEventArgs e = new UpdateProgressEventArgs(
					ProgressUpdateType.StartNewFile,
					updatesAvailable,
					updateSizeInBytes);

				foreach (UpdateInfoDataObject update in updateDetails)
					DownloadIndividualUpdate(update, e, updatesAvailable, updateSizeInBytes);
			
				//reset the throttle and end with the appropriate message type
				if (ProgressUpdateEvent != null)
				{
					if (downloadComplete || updatesAvailable == 0)
					{
						AllaTiaLog.Log(m_manager.HistoryDataPath, "All downloads complete for this component");
						e.ProgressType = ProgressUpdateType.AllFilesCompleted;
						ProgressUpdateEvent(this, e);
					}
					else if (abortDownload)
					{
						AllaTiaLog.Log(m_manager.HistoryDataPath, "Component downloads aborted");
						e.ProgressType = ProgressUpdateType.Aborted;
						ProgressUpdateEvent(this, e);
					}
				}
			
				m_manager.DecrementThrottle(ComponentName);
			}
			catch (Exception dex)
			{
				AllaTiaLog.Log(m_manager.HistoryDataPath, "Exception during download: " + dex.ToString());
				DownloadException = dex;
			}
		}

		/// <summary>
		/// Runs on the worker thread and blocks until this update finishes, fails or is aborted; a
		/// downloader error is rethrown so that DoDownload stops the remaining updates.
		/// </summary>
		private void DownloadIndividualUpdate(UpdateInfoDataObject update, UpdateProgressEventArgs args, int totalFiles, int totalBytes)
		{

			//write to memory stream
			using(MemoryStream downloadStream = new MemoryStream(update.FileSize))
			{
				//retrieve using HTTP
				FileDownloader fd = new FileDownloader(update, downloadStream, m_manager);

				// raise event for the current operation
				if (ProgressUpdateEvent != null)
					ProgressUpdateEvent(this, args);

				// Wire the progress update event handler
				fd.ProgressUpdate += new FileDownloader.ProgressUpdateEventHandler(downloader_ProgressUpdate);


				// download stuff
				downloadComplete = false;
				// Reset for each file because the handler reports bytes for the current file only.
				currentFileBytesDownloaded = 0;

				AllaTiaLog.Log(m_manager.HistoryDataPath, "Starting download of " + update.OBID + " (" + update.Filename + ")");

				fd.Start();

				// The loop ends when the handler reports Complete, when the downloader records an
				// exception, or when an abort is seen; after an abort, later updates are started
				// and then aborted on their first pass.
				while (!downloadComplete && fd.DownloadException == null)
				{
					int oldBytesDownloaded = currentFileBytesDownloaded;

					if (abortDownload)
					{
						fd.Abort(false);
						break;
					}

					// The flags are read again only after this sleep, so completion is noticed up
					// to a second late.
					System.Threading.Thread.Sleep(1000);

					// Only fire the update event if the data has changed
					if (ProgressUpdateEvent != null && 
						oldBytesDownloaded != currentFileBytesDownloaded && 
						currentFileBytesDownloaded != update.FileSize)
					{
						// Interim events use a fresh args object so the shared one keeps counting
						// only finished files; e.g. with 3000 total bytes, one 1000-byte file done
						// and 400 bytes of the next, BytesDownloaded is 1400 and PercentComplete
						// is 47.
						UpdateProgressEventArgs newEvent = new UpdateProgressEventArgs(
							ProgressUpdateType.InterimProgress,
							totalFiles,
							totalBytes);

						// use sum of local total bytes downloaded plus that of the current file
						newEvent.BytesDownloaded = args.BytesDownloaded + currentFileBytesDownloaded;
						newEvent.FilesDownloaded = args.FilesDownloaded;

						// pass on the event
						ProgressUpdateEvent(this, newEvent);
					}
				}


				//finish
				if (downloadComplete)
				{
					string infPath = m_targetPath + @"\" + update.OBID + ".inf";
					string datPath = m_targetPath + @"\" +  update.OBID + ".dat";

					// delete files if they already exist
					if (File.Exists(infPath))
						File.Delete(infPath);

					if (File.Exists(datPath))
						File.Delete(datPath);

					UpdateInfoFile.WriteInfo(infPath,
						ComponentName,
						update);


					// CreateNew throws if the file exists, which is why any old copy is deleted
					// first.
					using(FileStream outputStream = new FileStream(datPath, FileMode.CreateNew))
					{
						// GetBuffer can be longer than the data written, so only Length bytes are
						// copied.
						outputStream.Write(downloadStream.GetBuffer(), 0, (int)downloadStream.Length);
						outputStream.Close();
					}

					downloadStream.Close();
					AllaTiaLog.Log(m_manager.HistoryDataPath, "Download complete: " + datPath);

					// An update is marked accepted only after both files are written; a failure
					// before this point leaves it unmarked.
					m_manager.MarkItemHistory(new Guid[]{update.OBID}, 
						ComponentName, 
						MaintItemDecision.Accepted);

					args.ProgressType = ProgressUpdateType.FileCompleted;
					args.FilesDownloaded++;
					args.BytesDownloaded += update.FileSize;
					
					// Modify the args object passed in to reflect the additional bytes downloaded and raise the event
					if (ProgressUpdateEvent != null)
						ProgressUpdateEvent(this, args);
				}
				else
				{
					//finished, but not complete, an error occurred in the http download
					if (fd.DownloadException != null)
					{
						//errors are bubbled up straight away, no retry
						AllaTiaLog.Log(m_manager.HistoryDataPath, fd.DownloadException.ToString());
						throw new AllaTiaClientException("Download failed (server exception) : " + fd.DownloadException.ToString());
					}
					else if (abortDownload)
						AllaTiaLog.Log(m_manager.HistoryDataPath, "Download aborted");

					else
						AllaTiaLog.Log(m_manager.HistoryDataPath, "Download finished but not complete");
				}
			}
		}
		#endregion


		

		/// <summary>
		/// Called by FileDownloader. Only Complete and CompletePart carry a byte count to record;
		/// Complete ends the poll loop and Aborted stops the whole run.
		/// </summary>
		private void downloader_ProgressUpdate(object sender, DownloadProgressEventArgs e)
		{
			switch(e.State)
			{
				case ProgressState.Complete:
				case ProgressState.CompletePart:
					currentFileBytesDownloaded = e.BytesDownloaded;
					break;
			}

			//pick up on any event requests
			if (e.State == ProgressState.Complete)
				downloadComplete = true;
			else if (e.State == ProgressState.Aborted)
				abortDownload = true;
		}


		#region Private fields

		string m_componentName;
		string m_targetPath;
		#endregion
	}
}
