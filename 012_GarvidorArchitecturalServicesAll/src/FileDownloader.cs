using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Threading;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;


namespace Garvidor.Architectural.Services.AllaTia.Client
{
    public class FileDownloader
    {
        #region member variables
        
        /// <summary>
        /// The update info object contains information about the file
        /// to be downloaded, retrieved from the server during an intial call
        /// </summary>
        private UpdateInfoDataObject updateInfo;

        /// <summary>
        /// The output stream or file which the downloaded chunk of data should be
        /// written to
        /// </summary>
        private Stream outputStream;
                
        /// <summary>
        /// Boolean flag to thread communication
        /// </summary>
        private bool downloadAborted;

        /// <summary>
        /// Variable to hold a reference to the isolated data store
        /// </summary>
        private IsolatedStorageFile dataFileStore;
        #endregion

        #region constructors

        private MaintenanceManager m_manager;

        /// <summary>
        /// The definition for the progress change event handler
        /// </summary>
        public delegate void ProgressUpdateEventHandler(object sender, DownloadProgressEventArgs e);

        #region ProgressUpdate Event
        public event ProgressUpdateEventHandler ProgressUpdate;
        #endregion

        #region DownloadException field
        /// <summary>
        /// Provides a direct way to access any download exception without needed to
        /// accept the event process. It may be null if no exception associated with
        /// the download are
        /// </summary>
        public Exception DownloadException = null;
        #endregion
        private Thread downloadThread = null;

        /// <summary>
        /// Constructor for the FileDownloader class
        /// </summary>
        /// <param name="UpdateInfo">The object that represents the file to be downloaded</param>
        /// <param name="FileStream">The output stream for the downloaded file</param>
        /// <param name="manager">The maintenance manager that provides the web service and session</param>
        internal FileDownloader(UpdateInfoDataObject UpdateInfo, Stream FileStream, MaintenanceManager manager)
        {
            if (manager == null)
            {
                throw new System.ArgumentNullException("manager");
            }

            this.updateInfo = UpdateInfo;
            this.outputStream = FileStream;
            this.dataFileStore = IsolatedStorageFile.GetMachineStoreForDomain();
            this.downloadAborted = false;
            this.m_manager = manager;
        }
        #endregion

        #region public interface

        /// <summary>
        /// Return a flag to indicate whether this FileDownloader Thread is still running
        /// </summary>
        public bool IsDownloading
        {
            get
            {
                return (null != downloadThread && downloadThread.IsAlive);
            }
        }
        /// <summary>
        /// The public start function for the class
        /// </summary>
        public void Start()
        {
            // Launch the worker thread
            if (null != downloadThread)
            {
                if (downloadThread.IsAlive)
                    throw new AllaTiaClientException("Attempt to start a download while current thread is already downloading");
            }

            this.downloadAborted = false;
            downloadThread = new Thread(new ThreadStart(this.DoDownload));
            downloadThread.Start();
        }

        /// <summary>
        /// The public abort request function for the class
        /// </summary>
        public void Abort(bool WaitForAbort)
        {
            downloadAborted = true;

            if (WaitForAbort)
            {
                while (downloadThread != null)
                {
                    // Only return once the thread has quit
                    if (!downloadThread.IsAlive)
                        downloadThread = null;
                    else
                        Thread.Sleep(1000);     // The Wait is to stop us pegging the CPU in the read loop
                }
            }
        }
        #endregion

        #region download code
        /// <summary>
        /// Download code to be executed in a seperate thread. If still running when the
        /// object is destroyed then kill it off immediately.
        /// </summary>
        private void DoDownload()
        {
            int bytesDownloaded;
            DownloadProgressEventArgs progressArgs;
            bool success;
            byte[] downloadedData;

            try
            {
                using (AllaTiaService allaTiaService = m_manager.CreateWebService())
                {
                    bytesDownloaded = 0;
                    
                    // Create the event object
                    progressArgs = new DownloadProgressEventArgs(ProgressState.NotStarted, -1, updateInfo.NumberOfParts, 
                                                                 updateInfo.Filename, updateInfo.FileSize, bytesDownloaded);
                    success = false;

                    // We are going to copy the data out a little bit at a time
                    for (int partNumber = 0; partNumber < updateInfo.NumberOfParts; partNumber++)
                    {
                        // We will repeatedly try to get hold of this chunk
                        success = false;

                        // Assume this will fail
                        int retryCount = 0;

                        // Start the retry loop if needed
                        while (!success && (retryCount < 3) && !downloadAborted)
                        {
                            downloadedData = null;

                            // Initialise the progress object and call the delegate
                            if (null != ProgressUpdate)
                            {
                                progressArgs.Part = partNumber;
                                progressArgs.State = ProgressState.StartNewPart;
                                ProgressUpdate(this, progressArgs);
                            }

                            // Try to load it from storage, otherwise get it from the webservice
                            if (DoesPartExist(updateInfo.OBID, partNumber+1))
                            {                   
                                downloadedData = LoadSavedPart(updateInfo.OBID, partNumber);
                                success = true;
                                progressArgs.PartLoadedFromCache = true;
                            }
                            else
                            {
                                progressArgs.PartLoadedFromCache = false;
                                
                                try
                                {
                                     // Get the data
                                    ServiceResult result = allaTiaService.GetUpdateContentBinary(m_manager.SessionId, updateInfo.OBID, partNumber, out downloadedData);
                                    if (downloadedData == null)
                                    {
                                        throw new ApplicationException("Null data content returned from GetUpdateContentBinary");
                                    }
                                    
                                    if (result.ResultCode == WSResultCode.Success)
                                        success = true;

                                }
                                // If for any reason calling the webservice fails then we assume a remote connection error
                                // This is annoying because if you use a clients proxy and the connection is lost, this exceptionis not
                                // thrown. Instead it hangs on the GetUpdates function call. The most appropriate exception for this seems (to me)
                                // to be a ProtocolException. Unfortunately although we can catch it, we can't reuse the connection from the original
                                // proxy instance so we have to throw a new exception from here. This needs to be caught in the calling function and a 
                                // new proxy created.
                                // 
                                // The retry logic has been pushed up to the binary call. This has a number of down
                                // sides but we have precedent for doing it. I would like to stop processing /
                                // progress updates when such a fault occurs but that doesn't seem possible.
                                catch (Exception e)
                                {
                                    retryCount++;
                                    AllaTiaLog.Log(m_manager.HistoryDataPath, String.Format("Failure in call to webservice, retry count incremented to {0}", retryCount));

                                    // Push this information through to the event handler
                                    if (null != ProgressUpdate)
                                    {
                                        progressArgs.State = ProgressState.ErrorInCommsRetrying;
                                        progressArgs.CommsException = e;
                                        progressArgs.RetryCount = retryCount;
                                        ProgressUpdate(this, progressArgs);
                                    }
                                                
                                    success = false;
                                }
                                
                            }

                            // It seems to be the case that if the stream is closed when we flush
                            // a partial chunk we end up executing this on to many occasions
                            if (success && (null != ProgressUpdate))
                            {
                                progressArgs.BytesDownloaded += downloadedData.Length;
                                progressArgs.State = ProgressState.CompletePart;
                                ProgressUpdate(this, progressArgs);
                            }

                            bool savePartStatus = false;

                            // Only save download chunks for later use
                            if (success)
                            {
                                savePartStatus = SavePart(updateInfo.OBID, partNumber, downloadedData);
                            }

                            // Only write the download data if it is successfully saved.
                            if (savePartStatus)
                            {
                                outputStream.Write(downloadedData, 0, downloadedData.Length);
                            }

                        }   // while(!success && (retryCount < 3))

                        // If we succeded or were making progress but the user requested a break
                        if (!success || downloadAborted)
                        {
                            break;
                        }
                    } // foreach part

                    if (null != ProgressUpdate)
                    {
                        // If we have issued an abort request then do not do this
                        if (success)
                        {
                            progressArgs.State = ProgressState.Complete;
                        }
                        else
                        {
                            if (downloadAborted)
                                progressArgs.State = ProgressState.Aborted;
                            else
                                progressArgs.State = ProgressState.ErrorInCommsFatal;

                        }
                        ProgressUpdate(this, progressArgs);
                    }

                    //clean up the cached file chunks if successful
                    if (success)
                        DeleteSavedParts(updateInfo.OBID);
                }
            }
            catch (Exception e)
            {
                DownloadException = e;
            }
        }

        #endregion

        #region Loading / downloading chunks
        private string GetPartFilename(Guid UpdateID, int PartNumber)
        {
            return String.Format("{0}.{1}.bin", UpdateID.ToString(), PartNumber);
        }

        /// <summary>
        /// Delete all downloaded chunks when the download has completed. There is
        /// a potential for stale downloads to live in the store if the diretcory is
        /// not empty prior to the first download
        /// </summary>
        /// <param name="UpdateID">The id of the update downloaded</param>
        private void DeleteSavedParts(Guid UpdateID)
        {
            string filter = String.Format("{0}.*.bin", UpdateID.ToString());
            string[] files = dataFileStore.GetFileNames(filter);
            foreach (string s in files)
            {
                dataFileStore.DeleteFile(s);
            }
        }

        private bool SavePart(Guid UpdateID, int PartNumber, byte [] Data)
        {
            string partFilename;
            bool success = false;

            // Save chunk - if it already exists then delete the existing
            // chunk first to ensure none-matching bytes multiple saves
            partFilename = GetPartFilename(UpdateID, PartNumber);
            if (dataFileStore.FileExists(partFilename))
            {
                dataFileStore.DeleteFile(partFilename);
            }

            try
            {
                using (FileStream saveStream = dataFileStore.CreateFile(partFilename))
                {
                    // Write
                    BinaryWriter writer = new BinaryWriter(saveStream);

                    writer.Write(Data, 0, Data.Length);

                    writer.Close();
                }
                success = true;
            }
            catch (Exception e)
            {
                AllaTiaLog.Log(m_manager.HistoryDataPath, String.Format("Failure in SavePart, exception {0}", e.Message));
            }

            return success;
        }       

        // Load a part from the saved store, MUST exist
        private byte [] LoadSavedPart(Guid UpdateID, int PartNumber)
        {
            byte[] data = null;
            string partFilename;

            partFilename = GetPartFilename(UpdateID, PartNumber);
            if (dataFileStore.FileExists(partFilename))
            {
                try
                {
                    // Load it into memory
                    using (FileStream storedStream = dataFileStore.OpenFile(partFilename, FileMode.Open))
                    {
                        BinaryReader reader = new BinaryReader(storedStream);
                        data = reader.ReadBytes(Convert.ToInt32(storedStream.Length));

                        reader.Close();
                    }
                }
                catch (Exception e)
                {
                    throw new AllaTiaClientException("Could not load saved part for id " + UpdateID + " part number " + PartNumber + " exception reading data " + e.ToString());
                }
            }
            else
            {
                throw new AllaTiaClientException("Could not load saved part for id " + UpdateID + " part number " + PartNumber + " file does not exist " + partFilename);
            }

            return data;
            
        }

        private bool DoesPartExist(Guid UpdateID, int PartNumber)
        {
            bool exists = false;
            string partFilename;

            partFilename = GetPartFilename(UpdateID, PartNumber);
            if (dataFileStore.FileExists(partFilename))
            {
                exists = true;
            }

            return exists;

        }
        #endregion
    }
}
