using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// A collection of utilities to help use TTS from
	/// the client-side.
	/// </summary>
	public abstract class TTSUtils
	{

		private TTSUtils()
		{
		}


		/// <summary>
		/// Creates a vehicle from a model, filling in the project details
		/// found in the dataset directory.
		/// </summary>
		/// <param name="model">The model to create the vehicle from</param>
		/// <param name="dataDirectory">The directory holding the core dataset</param>
		/// <returns>A new vehicle</returns>
		public static ATVehicle CreateVehicleFromModel(ATModel model, string dataDirectory)
		{
			ATVehicle vehicle = new ATVehicle();
			vehicle.Manufacturer = ((Model) model).ManufacturerName;
			vehicle.Model = ((Model) model).ModelName;
			vehicle.PaintCode = ((Model) model).PaintCodes;
			vehicle.PaintFinish = model.PaintFinish.ToString();

			CoreDataProvider provider = new CoreDataProvider(dataDirectory);
			VehicleProject project = provider.QueryVehicleProject(model.ProjectReference);
			if (project != null)
			{
				vehicle.EngineSize = project.EngineSize;
				vehicle.BodyStyle = project.VehicleType;
				vehicle.TrimCode = project.Trim;
			}
			return vehicle;
		}

		/// <summary>
		/// Converts a VAT status into the matching VAT registration value.
		/// </summary>
		/// <param name="status">The VAT status</param>
		/// <returns>The VAT registration value</returns>
		public static VATRegistrationEnum ConvertToVatRegistration(VATStatusEnum status)
		{
			switch (status)
			{
				case VATStatusEnum.VATRegistered:
					return VATRegistrationEnum.Yes;
				case VATStatusEnum.NonTaxable:
					return VATRegistrationEnum.No;
				case VATStatusEnum.PartiallyRegistered:
					return VATRegistrationEnum.PartiallyRegistered;
				default:
					return VATRegistrationEnum.Unknown;
			}
		}
	}

}
