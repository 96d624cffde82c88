namespace Garvidor.Enterprise.Common.WebReports.Models.Master
{
    public class MobileFullModel
    {
        public string ClientVersion { get; set; }

        public string ClassVersion { get; set; }

        public string ClaimReferenceNumber { get; set; }

        public string InternalReference { get; set; }

        public string UserLoginname { get; set; }

        public string WorkProvider { get; set; }

        public string AssessmentType { get; set; }

        public string AssessmentNumber { get; set; }

        public string PaintLevel { get; set; }

        public string CaseState { get; set; }

        public string ToolPrepirePlast { get; set; }

        public string ToolPrepireMetal { get; set; }

        public string LightRepair { get; set; }

        public string MediumRepair { get; set; }

        public string HeavyRepair { get; set; }

        public string AuthDate { get; set; }

        public string PartSupplier { get; set; }

        public string ReportName { get; set; }

        public string WorkstationVersion { get; set; }

        public string NumVersion { get; set; }
    }
}
