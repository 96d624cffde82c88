namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum FraudInquiryReasonEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Unintialised=0,
		/// <summary>
		/// 
		/// </summary>
		PreviousDamages=1,
		/// <summary>
		/// 
		/// </summary>
		DifferentPaintColor=2,
		/// <summary>
		/// 
		/// </summary>
		ColisionWithStone=3,
		/// <summary>
		/// 
		/// </summary>
		CollisionWithWall=4,
		/// <summary>
		/// 
		/// </summary>
		CollisionWithRail=5,
		/// <summary>
		/// 
		/// </summary>
		DamageInconsistent=6
	}
}
