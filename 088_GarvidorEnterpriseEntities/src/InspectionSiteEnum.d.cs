/*
 * Inspection site kinds, numbered 1 to 21 without gaps after Uninitialised at zero. The list mixes
 * parties, such as Insurer or Broker, with places, such as Office or Home.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum InspectionSiteEnum
	{
		Uninitialised = 0,
		Insurer = 1,
		Insured = 2,
		Owner = 3,
		Repairer = 4,
		Engineer = 5,
		SalvageLocation = 6,
		SalvageAgent = 7,
		Broker = 8,
		Claimant = 9,
		Assessor = 10,
		ThirdParty = 11,
		UserDriver = 12,
		AccidentManager = 13,
		FleetManager = 14,
		Buyer = 15,
		VehicleOperator = 16,
		FeePayer = 17,
		Office = 18,
		Home = 19,
		VehicleLocation = 20,
		InvoiceTo = 21
	}
}
