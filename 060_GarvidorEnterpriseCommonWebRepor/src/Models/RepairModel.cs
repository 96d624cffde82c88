namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class RepairModel
    {
        public double PriceAmt { get; set; }

        public string MaterialType { get; set; }

        public string RepairMethod { get; set; }

        public bool WorkUnitsAdditional { get; set; }

        public double MutationPcnt { get; set; }

        public int BettermentPcnt { get; set; }

        public int GuideNumber { get; set; }

        public int JobAllowWorkUnits { get; set; }

        public int LabourClass { get; set; }

        public int Line { get; set; }

        public int MAGUIDENUMBER { get; set; }

        public int OperationType { get; set; }

        public int PanelSize { get; set; }

        public int Posn { get; set; }

        public int ReferenceSequence { get; set; }

        public int Side { get; set; }

        public int WorkUnits { get; set; }

        public int Zone { get; set; }

        public string ADBReference { get; set; }

        public string Description { get; set; }

        public string GXCoordinates { get; set; }

        public string MAMARK { get; set; }

        public string MIAREAPERCERTAGE { get; set; }

        public string MICOEFFICIENT { get; set; }

        public string MIINTENSITY { get; set; }

        public string MutationCode { get; set; }

        public string MutationCode1 { get; set; }

        public string MutationCode2 { get; set; }

        public string MutationCode3 { get; set; }

        public string MutationValue1 { get; set; }

        public string MutationValue2 { get; set; }

        public string MutationValue3 { get; set; }

        public string RepairComment { get; set; }

        public string TPSReference { get; set; }

        public string TTSReference { get; set; }

        public string WorkText { get; set; }
    }
}
