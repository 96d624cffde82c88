/*
 * Demerit kinds valued 0 to 6 but declared out of order; Enum.GetValues sorts by value, so Tax
 * comes first.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// ao's Types of Demerit
	/// </summary>
	[Serializable]
	public enum AoDemeritTypeEnum
	{
        Invoiced			= 2,
		Tax					= 0,
        RegCard				= 3,
        VheicleInspection	= 4,
        TotLossDoc			= 5,
        Repuve              = 6,
        Documents           = 1     
   }
}
