/*
 * Lists region kinds, numbered implicitly from CountryState as 0 to Insurer as 3.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
	public enum AeeBusRoleRegionEnum
	{
		CountryState,
		City,
		ZIPCode, 
		Insurer
	}
}
