using System;

namespace AlneTia.NotificationEngine.Repositories
{
    /// <summary>
    /// Compromise conditions that the current case and its notifications should meet to be process.
    /// </summary>
    public class CompromiseConditions
    {
        /// <summary>
        /// The CaseOBID of the case to process
        /// </summary>
        public Guid CaseId { get; set; }

        /// <summary>
        /// The CompanyOBID that will this notification targeted
        /// </summary>
        public Guid CompanyId { get; set; }

        /// <summary>
        /// If this property is true, only notification with Status Pending or Error will be process.
        /// </summary>
        public bool OnlyPendingNotifications { get; set; }
    }
}
