using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition on notification masks.
    /// Each value is a power of 2 so that masks can be combined.
    /// </summary>
    [Serializable, Flags]
    public enum NotificationMaskEnum
    {
        /// <summary>
        /// No notification is set
        /// </summary>
        None = 0,

        /// <summary>
        /// Send email after Authorises
        /// </summary>
        SendAuthMail = 1,

        /// <summary>
        /// Send authorise assessment
        /// </summary>
        SendAuthAssessment = 2,

        /// <summary>
        /// Send mail if pass
        /// </summary>
        SendPassMail = 4,

        /// <summary>
        /// Send pass assessment
        /// </summary>
        SendPassAssessment = 8,

        /// <summary>
        /// Send mail if warn
        /// </summary>
        SendWarnMail = 16,

        /// <summary>
        /// Send warn assessment
        /// </summary>
        SendWarnAssessment = 32,

        /// <summary>
        /// Send mail if fail
        /// </summary>
        SendFailMail = 64,

        /// <summary>
        /// Send fail assessment
        /// </summary>
        SendFailAssessment = 128
    }
}
