/*
 * Bundles the outcome of an assessment operation: raw bytes, the document, lock details, a return
 * code and message, two snapshot ids and two flags.
 */
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class AssessmentResult
    {
        public byte[] AssessmentData { get; set; }

        public AssessmentDocument AssessmentDocument { get; set; }

        public LockDetails LockInformation { get; set; }

        public ReturnCode Result { get; set; }

        public string ReturnMessage { get; set; }

        /// <summary>
        /// Success and Result are separate properties, and nothing here keeps them consistent.
        /// </summary>
        public Guid SnapshotId { get; set; }
        public Guid DownloadSnapshotId { get; set; }
        public bool Success { get; set; }
        public bool ReadOnly { get; set; }
    }
}
