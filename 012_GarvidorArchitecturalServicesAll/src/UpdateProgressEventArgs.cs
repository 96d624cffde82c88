/*
 * Carries download progress from DownloadManager to its listeners: the kind of event, file and
 * byte totals, counts so far, and a percentage that is recomputed every time the byte count is
 * set.
 */
using System;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    public class UpdateProgressEventArgs : EventArgs
    {
        public FileDownloader FileDownloader;
        public int TotalFiles;
        public int TotalBytes;
        /// <summary>
        /// Reached only through the BytesDownloaded setter, so each change to the count also
        /// refreshes PercentComplete.
        /// </summary>
        private int bytesDownloaded;
        public int FilesDownloaded;
        public int PercentComplete;
        public ProgressUpdateType ProgressType;

        public int RetryCount;
        public Exception CommsException;

        public UpdateProgressEventArgs(
            ProgressUpdateType ProgressType,
            int TotalFiles,
            int TotalBytes)
        {
            this.ProgressType = ProgressType;
            this.TotalFiles = TotalFiles;
            this.TotalBytes = TotalBytes;
            this.bytesDownloaded = 0;
            FilesDownloaded = 0;
            RetryCount = 0;
            CommsException = null;
        }

        /// <summary>
        /// Property to track total bytes downloaded so far.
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
                // The percentage is rounded from the ratio, e.g. 250 of 1000 bytes gives 25; a
                // zero total would divide by zero, so 100 is reported instead.
                if(TotalBytes > 0)
                    PercentComplete = Convert.ToInt32(((decimal)bytesDownloaded/(decimal)TotalBytes)*100);
                else
                    PercentComplete = 100;
            }
        }
    }
}
