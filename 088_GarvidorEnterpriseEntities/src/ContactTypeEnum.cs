/*
 * Contact roles with explicit values 0 to 34, several of them reachable by more than one name.
 * Some members carry EnumFilter attributes that pair Exclude or Include with PRT_eu, USA or MEX.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
    using Garvidor.Common.EnumFiltering;

	/// <summary>
	/// The various contact types.
	/// </summary>
	[Serializable()]
	public enum ContactTypeEnum
	{
		Uninitialised	 	= 0,

		Insurer				= 1,

		Insured				= 2,

		Owner				= 3,

		Repairer			= 4,
		/// <summary>
		/// RepairerContact, CnttRepairFacility and the later Repair are all aliases of 4;
		/// Enum.GetName for 4 returns one of these names, with no promise which.
		/// </summary>
		RepairerContact		= Repairer,
		CnttRepairFacility	= Repairer,

        /// <summary>
        /// Engineer, Broker, Claimant, the members from AccidentManager to FeePayer, and InvoiceTo
        /// are all marked Exclude with PRT_eu.
        /// </summary>
        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		Engineer  			= 5,

		SalvageLocation		= 6, 

		SalvageAgent		= 7,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		Broker				= 8,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		Claimant			= 9,

		Assessor			= 10,

		ThirdParty			= 11,

		UserDriver			= 12,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		AccidentManager		= 13,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		FleetManager		= 14,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		Buyer				= 15,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		VehicleOperator		= 16,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		FeePayer			= 17,

		Office				= 18,

		Home				= 19,

		VehicleLocation		= 20,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.PRT_eu)]
		InvoiceTo			= 21,

        /// <summary>
        /// FirstSale and SecondSale are the only members marked Include, and both name USA.
        /// </summary>
        [EnumFilter(EnumFilterType.Include, CountryCodeEnum.USA)]        
		FirstSale			= 22,

        [EnumFilter(EnumFilterType.Include, CountryCodeEnum.USA)]        
		SecondSale			= 23,

        /// <summary>
        /// The three members valued 24 to 26 are marked Exclude with MEX.
        /// </summary>
        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.MEX)]
		ThirdPartyInsurer	= 24,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.MEX)]
		AccidentLocation	= 25,

        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.MEX)]
		StorageLocation		= 26,

		VehicleInsured		= 27,

		OtherCar			= 28,

		Walker				= 29,
		/// <summary>
		/// Insurance is an alias of Insurer (1); Driver and DriverPOC below are aliases of
		/// UserDriver (12).
		/// </summary>
		Repair = Repairer,
		Insurance = Insurer,
		// 042's contact types
		Driver = UserDriver,
		DriverPOC = UserDriver,
		Authorised = 30,
		// the contact types 045 gives a case's POCs
		BodyShop			= 31,
		BoardAgent			= 32,
		RepReception		= 33,
		RepairerAdmin		= 34
	}
}
