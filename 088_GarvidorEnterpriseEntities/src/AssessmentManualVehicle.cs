/*
 * Assessment.IsManualVehicle, which 044, 048, 050, 062 and 072 call: the vehicle was entered by hand,
 * that is the estimate's model is a MACEModel that carries a manual vehicle type.
 */
namespace Garvidor.Enterprise.Entities
{
	public static class AssessmentManualVehicle
	{
		public static bool IsManualVehicle(this Assessment assessment)
		{
			MACEModel model = assessment.DamageEstimate == null ? null : assessment.DamageEstimate.Model as MACEModel;
			return model != null && !string.IsNullOrEmpty(model.ManualVehicleType);
		}
	}
}
