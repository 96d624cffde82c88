namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// The various company types.  
	/// </summary>
	[Serializable()]
	public enum CompanyTypeEnum
	{
		Uninitialised			= 0,
		Customised				= 1,
		StdRepairer				= 2,
		ThirdPartyCompany		= 3,
		AlneTia              = 4,
        LotHandler              = 5,
        TPS                     = 6,
		// 042's company types
		Repairer = StdRepairer,
		Insurer = 7,
		SalvageRecoverer = 8,
        // 045's name for a repairer company
        DamageRepairer          = StdRepairer,
        // 050's local operation distributor (valid parts supplier)
        LocalOperationDistributor = 9
	}
}
