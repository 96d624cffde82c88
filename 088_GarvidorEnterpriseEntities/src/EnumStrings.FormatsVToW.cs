/*
 * Static, parameterless accessors on the partial EnumStrings class cover members of six enums,
 * from VehicleDriveableEnum to WorkTypeEnum. Each one returns the same-named member without the
 * Format suffix. None of them takes arguments or calls String.Format, so the suffix is only part
 * of the name, and the result is exactly what the underlying member yields. Nothing is cached
 * here, so each call reads the member again. The methods are grouped by enum and, within a group,
 * sorted alphabetically ignoring case.
 */
namespace Garvidor.Enterprise.Entities
{
	public partial class EnumStrings
	{
		/// <summary>
		/// This is the lone VehicleDriveableEnum accessor; an accessor for another of its members
		/// would go beside it, keeping the group sorted.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_UninitialisedFormat()
		{
			// The member's value is returned directly, so if that member yields null, the caller
			// gets null.
			return Garvidor_Enterprise_Entities_VehicleDriveableEnum_Uninitialised;
		}

		/// <summary>
		/// Every accessor follows one naming rule: the namespace with dots as underscores, the enum
		/// name, the member name, then Format. The returned member has the same name without
		/// Format.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_VehicleGearBoxEnum_AutomaticFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleGearBoxEnum_Automatic;
		}

		public static string Garvidor_Enterprise_Entities_VehicleGearBoxEnum_ManualFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleGearBoxEnum_Manual;
		}

		public static string Garvidor_Enterprise_Entities_VehicleGearBoxEnum_UninitialisedFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleGearBoxEnum_Uninitialised;
		}

		/// <summary>
		/// These are the six VehiclePurposeEnum accessors. Adding a member means adding both the
		/// underlying string member and a Format accessor here; otherwise callers of the new name
		/// fail to compile.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_BusinessFormat()
		{
			return Garvidor_Enterprise_Entities_VehiclePurposeEnum_Business;
		}

		public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_HireFormat()
		{
			return Garvidor_Enterprise_Entities_VehiclePurposeEnum_Hire;
		}

		public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_PersonalFormat()
		{
			return Garvidor_Enterprise_Entities_VehiclePurposeEnum_Personal;
		}

		public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_RacingFormat()
		{
			return Garvidor_Enterprise_Entities_VehiclePurposeEnum_Racing;
		}

		public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_TestingFormat()
		{
			return Garvidor_Enterprise_Entities_VehiclePurposeEnum_Testing;
		}

		public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_UnknownFormat()
		{
			return Garvidor_Enterprise_Entities_VehiclePurposeEnum_Unknown;
		}

		/// <summary>
		/// Case-insensitive ordering puts AXFullCar before AXFullCV: comparing 'car' with 'cv', a
		/// comes before v.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullCarFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullCar;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullCVFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullCV;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullMotorcycleFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullMotorcycle;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceCarFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceCar;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceCVFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceCV;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceMotorcycleFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceMotorcycle;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_TTSCarFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_TTSCar;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_TTSLCVFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_TTSLCV;
		}

		public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_UninitialisedFormat()
		{
			return Garvidor_Enterprise_Entities_VehicleTypeEnum_Uninitialised;
		}

		/// <summary>
		/// These are the WeightUnitsEnum accessors; Litres is a member of that enum and is returned
		/// the same way as the weight units.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_KilogramsFormat()
		{
			return Garvidor_Enterprise_Entities_WeightUnitsEnum_Kilograms;
		}

		public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_LitresFormat()
		{
			return Garvidor_Enterprise_Entities_WeightUnitsEnum_Litres;
		}

		public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_TonnesFormat()
		{
			return Garvidor_Enterprise_Entities_WeightUnitsEnum_Tonnes;
		}

		public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_UnknownFormat()
		{
			return Garvidor_Enterprise_Entities_WeightUnitsEnum_Unknown;
		}

		/// <summary>
		/// These are the WorkTypeEnum accessors. MET, Metallic2CoatPearl and METCOB2 fall in that
		/// order because, ignoring case, 'meta' sorts before 'metc'.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_COBFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_COB;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_CorProtFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_CorProt;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_DirectGlossFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_DirectGloss;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_METFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_MET;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_Metallic2CoatPearlFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_Metallic2CoatPearl;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_METCOB2Format()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_METCOB2;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_PanelFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_Panel;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_PearlCOB2Format()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_PearlCOB2;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_PearlescentFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_Pearlescent;
		}

		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_SolidCOB2Format()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_SolidCOB2;
		}

		/// <summary>
		/// This is the last WorkTypeEnum accessor; SolidCOB2 comes before it because, ignoring
		/// case, 'cob' sorts before 'col'.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_WorkTypeEnum_SolidColourFormat()
		{
			return Garvidor_Enterprise_Entities_WorkTypeEnum_SolidColour;
		}
	}
}
