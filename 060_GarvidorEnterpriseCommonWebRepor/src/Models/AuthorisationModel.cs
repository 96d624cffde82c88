/*
 * Holds authorisation status, decision dates and related text. Every date is nullable, so a date
 * that is absent stays null.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class AuthorisationModel
    {
        public string AuthorisationStatus { get; set; }

        public DateTime? ApproveDate { get; set; }

        public DateTime? AuthorisationDate { get; set; }

        /// <summary>
        /// AuthorisationTime is a DateTime separate from AuthorisationDate, and nothing here keeps
        /// the two in step.
        /// </summary>
        public DateTime? AuthorisationTime { get; set; }

        public DateTime? DeclineDate { get; set; }

        public string DeclineReason { get; set; }

        public string RepairsAuthorised { get; set; }

        public string WfStatus { get; set; }

        public string AuthorisationCode { get; set; }

        public string DeclineNotes { get; set; }

        public string EngineerReference { get; set; }
    }
}
