/*
 * Repair actions 0 to 8. RenewPart at zero is the default, and Renew at 4 is a separate value.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RepairActionEnum
	{
		RenewPart=0,
		Repair=1,
		Other=2,
		Blend=3,
		Renew=4,
		Paint=5,
		Add=6,
		ReplaceAssembly=7,
		R_O_I=8
	}
}
