namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RepairMethodEnum
	{
		Uninitialised = 0,
		Renew_E = 1,
		Renew_ET = 2,
		Repair_I = 3,
		Repair_IT = 4,
		Repair_IE = 5,
		Repair_N = 6,
		Repair_NE = 7,
		Check_P = 8,
		Check_PE = 9,
		SurfacePaint_L = 10,
		RepairPaint_LI = 11,
		RepairPaint_LI1 = 12,
		NewPartPaint_LE = 13,
		CorrosionProtection_U = 14,
		CorrosionProtection_UE = 15,
		CorrosionProtection_H = 16,
		CorrosionProtection_HE = 17,
		PossibleDamage_R = 18,
		Specialist_S = 19,
		Alignment_V = 20,
		NewPartPaint_LE1 = 21,
		NewPartPaint_LE2 = 22,
		NewPartPaint_LE3 = 23,
		RenewPartialPart_TE = 24,
		NewPartPaint_LE4 = 25,
		SpotRepair_LS = 26,
		Dent_D = 27,
		Renew_EG = 28,
		Paint_LEE = 29,
		Specialist_SE = 30,
		Notation_LV = 31,
		Notation_EV = 32,
		Notation_EVI = 33,
		Renew_EO = 34,                  //  			'New Part included in Old Part Price
		Repair_IO = 35,                 //  			'Body Repair Charged at Old Part Rate
		Repair_NO = 36,                 //  			'Paint Repair Charged at Old Part Rate
		Check_PO = 37,                  //  			'Function Test Charged at Old Part Price
		Paint_LEO = 38,                 //  			'Paint New Part Charged at Old Part Price
		Paint_LIO = 39,                 //  			'Paint Repair Charged at Old Part Price
		Paint_LO = 40,                  //   		    'Surface Paint, Charged at Old Part Price
		NumberDents_DM = 41,            //   		  'Dent Repair Charged at Dents / Time Product Price
		Watermark_HM = 42,              //   		    'FBB Removal Charged at Time Product Price (NOT USED)
		Paint_LC = 43,                  //   		    'New Part Paint, included in Fixed Centre Paint Charge
		Repair_I1 = 44,                 //	         'Body Repair Charged £1
		Repair_I2 = 45,                 //	         'Body Repair Charged £2
		Repair_I3 = 46,                 //	         'Body Repair Charged £3
		Paint_NL = 47,                  //	         'New Panel, no paint Surcharge
		Repair_IRE = 48,                //	         'Replacement New Joint Part damaged
		Maintenance_M = 49,				//	         'Maintenance
		N_A = 50,						//	         'No repair method (051's reports)
		RENOVATE_COMMENT = 51,			//	         'Renew, commented line (051's reports)
		AddReworkWeld = 52,				//	         'Add rework weld (062 leaves it out for MACE)
		ReworkWeld = 53,				//	         'Rework weld (062 leaves it out for MACE)
		TransferShearedWeld = 54,		//	         'Transfer sheared weld (062 leaves it out for MACE)
		// members the x-record mapper (068) uses
		ResearchLine = 55,
		ExtraLabour = 56,				//	         'Extra labour line of an IRE plastic material (064's K815/01)
		NonTable = 57,					//	         'Additional text paint line, fixed by the Output-90 spec (064's K660/02)
		// members the calculation service (048: price substitution, manual and Jalrozo paint calculation) uses
		Reconditioning = 58,
		Exchange = 59,
		SubletBody = 60,
		NewOperationSuppliedCash = 61,
		AdditionalLabelPaint = 62,
		FlushAdjacentPanel = 63,
		OPRFirstOperation = 64,
		OPRFullBlend = 65,
		OPRInFurthestPanel = 66,
		OPRInNearestPanel = 67,
		OPRInTheSamePanel = 68,
		OPRSecondAndSubsequentOperations = 69,
		ZoneRateApproach = 70,
		// members the server calculation (050: labour selection, part origin, hand-calculated lines, galvanised parts, mutations) uses
		T = 71,
		A = 72,
		OEM = 73,
		OEMReplaceable = 74,
		OEMThirdPlace = 75,
		HCOF = 76,
		HCTD = 77,
		Hand = 78,
		SubLab = 79,
		GalvanizedRepair = 80,
		FilmProtectedPartRepair = 81,
		GalvanizedPartText = 82,
		RMJ = 83,
		Dismantle = 84,
		DismantleRepair = 85,
	}
}
