namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// AO's Types of claim
	/// </summary>
	[Serializable()]
	public enum AoClaimTypeEnum
	{
		/// <summary>
		/// Insured
		/// </summary>
		Insured = 0,
		/// <summary>
		/// ThirdParty
		/// </summary>
		ThirdParty = 1
   }
}
