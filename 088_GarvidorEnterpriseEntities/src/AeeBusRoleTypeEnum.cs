using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
	public enum AeeBusRoleTypeEnum
	{
        User = 0,
		Group,
		Company,
        BackOfficeService,
		StandardFilterSet, // Bagde/Filter for people or companies 
        NonSystemCompany, // Non System Office, Claim Simple, Claim Pool
        Region,
        InternalUser,
        RecolectorUser,
        BuyerUser,
		AmcAdminUser,
        PartSupplierUser,
		InsuredUser,
        SellerUser,
        DocumentHandlerUser,
        Unknown,
		// types 053 uses that no member above stands for
		Broker,
		AmcProvisioningUser,
		AeeBusRoleTypeEnumInsurance,
		AeeBusRoleTypeEnumRepairer,
		AeeBusRoleTypeEnumHota,
		AeeBusRoleTypeEnumInsurer,
		AeeBusRoleTypeEnumVehicleSupplier,
		AeeBusRoleTypeEnumInsurerVehicleSupplier,
		AeeBusRoleTypeEnumManual,
		// name 078 uses
		AeeUser = User,
		None = -1,
        // 042's role type
        BusinessManager = 25
	}
}
