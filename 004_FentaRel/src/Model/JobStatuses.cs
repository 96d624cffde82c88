namespace FentaRel.Model {
    using System.Collections.Concurrent;

    /// <summary>
    /// Defines the possibe model job statuses
    /// </summary>
    public enum JobStatuses {
        /// <summary>
        /// Model is not synchronized
        /// </summary>
        None = 0,

        /// <summary>
        /// Model Is Quevedforsynchronization.
        /// </summary>
        QuevedForCheckSum = 1,

        /// <summary>
        /// Model Is Downloading.
        /// </summary>
        Downloading = 2,

        /// <summary>
        /// Model Is Failed .
        /// </summary>
        Failed = 3,

        /// <summary>
        /// Model Is Downloaded.
        /// </summary>
        Downloaded = 4,

        /// <summary>
        /// Model Is Synchonizing.
        /// </summary>
        Synchonizing = 5,

        /// <summary>
        /// Model Is Synchronized
        /// </summary>
        Synchronized = 6,

        /// <summary>
        /// Model Outdated
        /// </summary>
        Outdated = 7
    }
}
