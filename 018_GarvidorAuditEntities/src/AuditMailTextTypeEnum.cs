/*
 * Names each piece of audit mail text, a header, trailer or subject for each kind of mail, and
 * gives it a fixed number.
 */
using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of what kind of email is being sent.
    /// </summary>
    [Serializable]
    public enum AuditMailTextTypeEnum
    {
        /// <summary>
        /// Email was for an auto authorised repairer email
        /// </summary>
        RepairerAutoApprovedHeader = 0,

        RepairerAutoApprovedTrailer = 1,

        WPManualApprovedHeader = 2,

        WPManualApprovedTrailer = 3,

        RepairerManualApprovedHeader = 4,

        RepairerWarningHeader = 5,

        RepairerWarningTrailer = 6,

        WPWarningHeader = 7,

        WPWarningTrailer = 8,

        RepairerFailureHeader = 9,

        RepairerFailureTrailer = 10,

        RepairerUnableToLocateScheme = 11,

        RepairerUnableToRoute = 12,

        /// <summary>
        /// The subject members take 13 to 17, after the headers and trailers, and each member's
        /// number is written out so it does not depend on its place in the list.
        /// </summary>
        RepairerFailureSubject = 13,

        WPWarningSubject = 14,

        RepairerWarningSubject = 15,

        WPManualApprovedSubject = 16,

        RepairerAutoApprovedSubject = 17


    }
}
