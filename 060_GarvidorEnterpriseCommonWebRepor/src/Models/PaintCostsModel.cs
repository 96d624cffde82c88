namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class PaintCostsModel
    {
        /// <summary>
        /// AZT Prepare Degrease Work Units
        /// </summary>
        public double AZTPrepDegreaseWU { get; set; }

        /// <summary>
        /// AZT Prepare ID and Manufacturer Work Units
        /// </summary>
        public double AZTPrepIDManufWU { get; set; }

        /// <summary>
        /// AZT Prepare Mask Glass Work Units
        /// </summary>
        public double AZTPrepMaskGlassWU { get; set; }

        /// <summary>
        /// AZT Prepare Masking Work Units
        /// </summary>
        public double AZTPrepMaskingWU { get; set; }

        /// <summary>
        /// AZT Prepare Mixing Work Units
        /// </summary>
        public double AZTPrepMixingWU { get; set; }

        /// <summary>
        /// AZT Prepare Sample Work Units
        /// </summary>
        public double AZTPrepSampleWU { get; set; }

        /// <summary>
        /// Betterment Deducted Paint Amount
        /// </summary>
        public double BettermentDedPaintAmt { get; set; }

        /// <summary>
        /// Betterment Paint Amount
        /// </summary>
        public double BettermentPaintAmt { get; set; }

        /// <summary>
        /// Calculated Labour Percentage for Paint
        /// </summary>
        public double CalcLabourPcnt { get; set; }

        /// <summary>
        /// Fixed Labour Paint Amount
        /// </summary>
        public double FixedLabourPaintAmt { get; set; }

        /// <summary>
        /// Fixed Price Paint Material Amount
        /// </summary>
        public double FixedPaintMaterialAmt { get; set; }

        /// <summary>
        /// Paint Material Amount Deduction Amount
        /// </summary>
        public double FlatMatAmountDeduct { get; set; }

        /// <summary>
        /// Flat Material Amount
        /// </summary>
        public double FlatMaterialAmt { get; set; }

        /// <summary>
        /// Paint Index Change Amount
        /// </summary>
        public double IndexChangeAmt { get; set; }

        /// <summary>
        /// Labour Paint Amount
        /// </summary>
        public double LabourPaintAmt { get; set; }

        /// <summary>
        /// Material Construct Prepare and Paint Amount
        /// </summary>
        public double MatConPrePnt { get; set; }

        /// <summary>
        /// Material Constrict Metal Amount
        /// </summary>
        public double MatConstMetalAmt { get; set; }

        /// <summary>
        /// Material Construct Per Spot Amount
        /// </summary>
        public double MatConstPerSpotAmt { get; set; }

        /// <summary>
        /// Material Construct Plastic Amount
        /// </summary>
        public double MatConstPlasticAmt { get; set; }

        /// <summary>
        /// Material Construct Spot Amount
        /// </summary>
        public double MatConstSpotAmt { get; set; }

        /// <summary>
        /// New Part Amount
        /// </summary>
        public double NewPartAmt { get; set; }

        /// <summary>
        /// New Part Area Count
        /// </summary>
        public int NewPartAreaCount { get; set; }

        /// <summary>
        /// New Part Metal Amount
        /// </summary>
        public double NewPartMetalAmt { get; set; }

        /// <summary>
        /// New Part Plastic Less than or Equal One Per Cent Amount
        /// </summary>
        public double NewPartPlasticLE1Amt { get; set; }

        /// <summary>
        /// New Part Plastic Less than or Equal Two Per Cent Amount
        /// </summary>
        public double NewPartPlasticLE2Amt { get; set; }

        /// <summary>
        /// New Part Plastic Less than or Equal Three Per Cent Amount
        /// </summary>
        public double NewPartPlasticLE3Amt { get; set; }

        /// <summary>
        /// New Part Plastic Less than or Equal Four Per Cent Amount
        /// </summary>
        public double NewPartPlasticLE4Amt { get; set; }

        /// <summary>
        /// New Part Unit Count
        /// </summary>
        public int NewPartUnitCount { get; set; }

        /// <summary>
        /// Paint Discount Amount
        /// </summary>
        public double PaintDiscountAmount { get; set; }

        /// <summary>
        /// Paint Labour CESS Tax Amount
        /// </summary>
        public double PaintLabCESSTaxAmt { get; set; }

        /// <summary>
        /// Paint Labour Services Tax Amount
        /// </summary>
        public double PaintLabServiceTaxAmt { get; set; }

        /// <summary>
        /// Paint Material Amount
        /// </summary>
        public double PaintMaterialAmt { get; set; }

        /// <summary>
        /// Paint Work Units
        /// </summary>
        public double PaintWU { get; set; }

        /// <summary>
        /// Pearlescent Paint Amount
        /// </summary>
        public double PearlescentPaintAmt { get; set; }

        /// <summary>
        /// Prepare Paint Sundry Amount
        /// </summary>
        public double PreparePaintSundryAmt { get; set; }

        /// <summary>
        /// Prepare Parts Work Units
        /// </summary>
        public double PreparePartsWU { get; set; }

        /// <summary>
        /// Prepare In Case of Prepaint
        /// </summary>
        public double PrepInCaseofPrepaint { get; set; }

        /// <summary>
        /// Prepare Panels Off Car
        /// </summary>
        public double PrepPanelsOffCar { get; set; }

        /// <summary>
        /// Prepare Single Panel Off Car
        /// </summary>
        public double PrepSinglePanelOffCar { get; set; }

        /// <summary>
        /// Prepare Spot Painting Work Units
        /// </summary>
        public double PrepSpotPaintingWU { get; set; }

        /// <summary>
        /// Prepare Work Metal Work Units
        /// </summary>
        public double PrepWorkMetalWU { get; set; }

        /// <summary>
        /// Prepare Work Plastic Work Units
        /// </summary>
        public double PrepWorkPlasticWU { get; set; }

        /// <summary>
        /// Repair 1 Amount
        /// </summary>
        public double Repair1Amt { get; set; }

        /// <summary>
        /// Repair 1 Area Count
        /// </summary>
        public int Repair1AreaCount { get; set; }

        /// <summary>
        /// Repair 1 Unit Count
        /// </summary>
        public int Repair1UnitCount { get; set; }

        /// <summary>
        /// Repair Amount
        /// </summary>
        public double RepairAmt { get; set; }

        /// <summary>
        /// Repair Area Count
        /// </summary>
        public int RepairAreaCount { get; set; }

        /// <summary>
        /// Repair Paint Metal Amount
        /// </summary>
        public double RepairPaintMetalAmt { get; set; }

        /// <summary>
        /// Repair Paint Plastic Amount
        /// </summary>
        public double RepairPaintPlasticAmt { get; set; }

        /// <summary>
        /// Repair Unit Count
        /// </summary>
        public int RepairUnitCount { get; set; }

        /// <summary>
        /// Spot Paint Count
        /// </summary>
        public int SpotPaintCount { get; set; }

        /// <summary>
        /// Spot Paint Mat Amount
        /// </summary>
        public double SpotPaintMatAmt { get; set; }

        /// <summary>
        /// Sundry Costs Amount
        /// </summary>
        public double SundryCostsAmt { get; set; }

        /// <summary>
        /// Surface Amount
        /// </summary>
        public double SurfaceAmt { get; set; }

        /// <summary>
        /// Surface Area Count
        /// </summary>
        public int SurfaceAreaCount { get; set; }

        /// <summary>
        /// Surface Paint Metal Amount
        /// </summary>
        public double SurfacePaintMetalAmt { get; set; }

        /// <summary>
        /// Surface Paint Plastic Amount
        /// </summary>
        public double SurfacePaintPlasticAmt { get; set; }

        /// <summary>
        /// Surface Unit Count
        /// </summary>
        public int SurfaceUnitCount { get; set; }

        /// <summary>
        /// Total Labour Paint Amount
        /// </summary>
        public double TotalLabourPaintAmt { get; set; }

        /// <summary>
        /// Total Paint Amount
        /// </summary>
        public double TotalPaintAmt { get; set; }

        /// <summary>
        /// Total Paint Work Units
        /// </summary>
        public double TotalPaintWU { get; set; }

        /// <summary>
        /// Total Paint Work Units FAK
        /// </summary>
        public double TotalPaintWUFAK { get; set; }

        /// <summary>
        /// Total Units
        /// </summary>
        public int TotalUnits { get; set; }
    }
}
