using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    using Garvidor.Enterprise.Entities;

    public class ReportModel
    {
        public Guid Id { get; set; }

        public Guid SnapshotId { get; set; }

        public string FileName { get; set; }

        public ReportTypeEnum ReportType { get; set; }

        public string Data { get; set; }

        public string Comments { get; set; }
    }
}
