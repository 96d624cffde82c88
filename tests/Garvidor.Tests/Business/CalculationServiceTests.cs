using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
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
    }
}
