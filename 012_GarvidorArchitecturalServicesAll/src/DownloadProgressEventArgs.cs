using System;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    /// <summary>
    /// Provides information about the progress of a FileDownloader class instance
    /// </summary>
    public class DownloadProgressEventArgs : System.EventArgs
    {
        #region public fields

        /// <summary>
        /// The part which is currently being downloaded
        /// </summary>
        public int Part;

        /// <summary>
        /// The total number of parts that make up this file
        /// </summary>
        public int TotalParts;

        /// <summary>
        /// The filename of the file currently being downloaded
        /// </summary>
        public string Filename;

        /// <summary>
        /// The total size of the file being downloaded
        /// </summary>
        public int Filesize;

        /// <summary>
        /// How many bytes have been downloaded so far for this file
        /// </summary>
        private int bytesDownloaded;

        /// <summary>
        /// An extra field that determines what percentage of the amount
        /// of data has now been down loaded
        /// </summary>
        public int PercentComplete;

        /// <summary>
        /// The current state of the download
        /// </summary>
        public ProgressState State;

        /// <summary>
        /// If a comms failure occurs then this is the retry count
        /// </summary>
        public int RetryCount;

        /// <summary>
        /// If a comms failure occurs then this is the exceptions associated with the failure
        /// </summary>
        public Exception CommsException;

        /// <summary>
        /// When a part is being downloaded either get it from the cache
        /// or make a webservice request
        /// </summary>
        public bool PartLoadedFromCache;
        #endregion

        /// <summary>
        /// Constructor that initializes variouse member fields
        /// </summary>
        /// <param name="State">The current progress state of the download</param>
        /// <param name="Part">Which part is currently being download</param>
        /// <param name="TotalParts">The total number of parts which make up this file</param>
        /// <param name="Filename">The name of the file we are (or have) downloaded</param>
        /// <param name="Filesize">The total size of the file being downloaded</param>
        /// <param name="BytesDownloaded">The number of bytes downloaded so far for this file</param>
        public DownloadProgressEventArgs(ProgressState State, int Part, int TotalParts, string Filename, int Filesize, int BytesDownloaded)
        {
            this.State = State;
            this.Part = Part;
            this.TotalParts = TotalParts;
            this.Filename = Filename;
            this.Filesize = Filesize;
            this.BytesDownloaded = BytesDownloaded;
            this.RetryCount = 0;
            this.CommsException = null;
            this.PartLoadedFromCache = false;
        }
        /// <summary>
        /// Accessor function for the BytesDownloaded property. We need to set both BytesDownloaded
        /// and PercentComplete when this occurs. Return the actual value in BytesDownloaded
        /// </summary>
        public int BytesDownloaded
        {
            get
            {
                return bytesDownloaded;
            }
            set
            {
                bytesDownloaded = value;
                PercentComplete = Filesize > 0 ? Convert.ToInt32((decimal)bytesDownloaded / (decimal)Filesize * (decimal)100) : 100;
            }
        }
    }
}
