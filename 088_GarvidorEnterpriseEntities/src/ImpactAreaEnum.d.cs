/*
 * Impact areas. Members 1 to 15 carry a letter prefix that follows their numeric order, so A is 1
 * and O is 15, and values 16 to 19 add the front and rear Offside and Nearside areas.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum ImpactAreaEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised=0,
		A_CentreFront=1,
		B_RHFront=2,
		C_RHSide=3,
		D_RHRear=4,
		E_CentreRear=5,
		F_LHRear=6,
		G_LHSide=7,
		H_LHFront=8,
		I_Roof=9,
		J_All=10,
		K_Mechanical=11,
		L_Underbody=12,
		M_Interior=13,
		N_Glass=14,
		O_NoDamage=15,
		// members the x-record mapper (068) uses
		OffsideFront = 16,
		OffsideRear = 17,
		NearsideRear = 18,
		NearsideFront = 19

	}
}
