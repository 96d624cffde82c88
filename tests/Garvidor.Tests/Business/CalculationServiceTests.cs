using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Xunit;

namespace Garvidor.Tests.Business
{
    public class CalculationServiceTests
    {
        private static AssessmentDocument WithVehicleType(VehicleTypeEnum vehicleType)
        {
            AssessmentDocument document = new AssessmentDocument();
            DamageEstimate estimate = (DamageEstimate)document.Root.AddAssociated("DamageEstimate");
            estimate.Model = new MACEModel();
            estimate.Model.VehicleType = vehicleType;
            return document;
        }

        [Fact]
        public void GetApplicableCalculationType_ChoosesTheEngineByTheModelsVehicleType()
        {
            Assert.Equal(CalculationType.Manufacturer, CalculationService.GetApplicableCalculationType(WithVehicleType(VehicleTypeEnum.AXFullCar)));
            Assert.Equal(CalculationType.Mace, CalculationService.GetApplicableCalculationType(WithVehicleType(VehicleTypeEnum.AXMaceCV)));
            Assert.Equal(CalculationType.TTS, CalculationService.GetApplicableCalculationType(WithVehicleType(VehicleTypeEnum.TTSLCV)));
            Assert.IsType<LanteTroWrapper>(CalculationService.GetApplicableCalculationWrapper(CalculationType.Mace, null));

            Assert.Throws<CalculationException>(() => CalculationService.GetApplicableCalculationType(WithVehicleType(VehicleTypeEnum.Van)));
            Assert.Throws<CalculationException>(() => CalculationService.GetApplicableCalculationType(new AssessmentDocument()));
        }

        [Fact]
        public void LanteTroWrapper_WithAfterMarketVATRates_TaxesStandardPartsAtTheMaterialRateAndAfterMarketPartsAtTheLabourRate()
        {
            AssessmentDocument document = WithVehicleType(VehicleTypeEnum.AXMaceCar);
            DamageEstimate estimate = ((Assessment)document.Root).DamageEstimate;
            Rate rate = (Rate)estimate.AddAssociated("Rate");
            rate.LabourVATRate = 10;
            rate.MaterialVATRate = 20;
            Calculation calc = (Calculation)estimate.AddAssociated("Calculation");
            calc.GrandTotalExcludingVAT = (Currency)150.0;
            GeneralCosts general = (GeneralCosts)calc.AddAssociated("GeneralCosts");
            general.TotalLabourAmt = general.TotalPaintMaterialAmt = general.TotalAdditionalAmt = general.SundryPartsAmt = (Currency)0.0;
            // a door at 100 and, on the sheet's after-market list, a wing at 50
            foreach (int[] guideAndAmount in new[] { new[] { 120, 100 }, new[] { 130, 50 } })
            {
                ValidPart part = (ValidPart)calc.AddAssociated("Part", typeof(ValidPart));
                part.GuideNumber = guideAndAmount[0];
                part.Amount = (Currency)(double)guideAndAmount[1];
                part.BettermentDeductionPcnt = 0;
            }
            EntityList<AfterMarketPart> afterMarketParts = new EntityList<AfterMarketPart>(0);
            afterMarketParts.Add(new AfterMarketPart());
            afterMarketParts[0].GuideNumber = "130";
            MemorySettingsProvider settings = new MemorySettingsProvider();
            settings["UseAfterMarketVATRates"] = true;
            ConfigManager.Reset(new ISettingsProvider[] { settings }.Concat(ConfigRegistry.GetRootFactory().GetProviders("file:Garvidor.Tests.Settings.xml")).ToArray());
            AfterMarketPartsList.Instance.AfterMarketParts = afterMarketParts;
            try
            {
                LanteTroWrapper wrapper = new LanteTroWrapper();
                wrapper.PreCalculate(document, new XRecordMapper(null));
                wrapper.PostCalculate(document);
            }
            finally
            {
                AfterMarketPartsList.Instance.AfterMarketParts = null;
                ConfigManager.Reset(null);
            }

            Assert.Equal(20, (double)calc.MaterialVATAmount, 2);
            Assert.Equal(5, (double)calc.LabourVATAmount, 2);
            Assert.Equal(175, (double)calc.GrandTotalIncludingVAT, 2);
        }
    }
}
