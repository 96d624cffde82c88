namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class RateModel
    {
        public double CorrosionProtection { get; set; }

        public double FixedPricePaintAndMaterials { get; set; }

        public double FixedSundryParts { get; set; }

        public double LabourRate { get; set; }

        public double LabourRate2 { get; set; }

        public double LabourRate3 { get; set; }

        public double LabourRate4 { get; set; }

        public double LabourRate5 { get; set; }

        public double PaintRate { get; set; }

        public double PaintRate2 { get; set; }

        public double AgreedSplDiscount { get; set; }

        public double LabourVATRate { get; set; }

        public double MaterialVATRate { get; set; }

        public double OverallDiscountPcnt { get; set; }

        public double PaintDiscount { get; set; }

        public double PaintIndex { get; set; }

        public double PaintMatSplitPcnt { get; set; }

        public double PaintMatVATRate { get; set; }

        public double PanMechLabourDiscnt { get; set; }

        public double PartialPaintDiscount { get; set; }

        public double PartialPaintDiscountGT50 { get; set; }

        public double PartsDiscountPcnt { get; set; }

        public double PearlescentUpliftPcnt { get; set; }

        public double SundryPartsPcnt { get; set; }

        public double TaxRate1 { get; set; }

        public double TaxRate2 { get; set; }
    }
}
