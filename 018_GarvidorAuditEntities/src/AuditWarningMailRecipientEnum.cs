using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of warning mail recipients.
    /// </summary>
    [Serializable]
    public enum AuditWarningMailRecipientEnum
    {
        /// <summary>
        /// An uninitialised value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// No recpipients
        /// </summary>
        None = 1,

        /// <summary>
        /// Send only to the repairer
        /// </summary>
        RepairerOnly = 2,

        /// <summary>
        /// Send only to the work provider
        /// </summary>
        WorkProviderOnly = 3,

        /// <summary>
        /// Send to both work provider and repairer
        /// </summary>
        All = 4
    }
}
