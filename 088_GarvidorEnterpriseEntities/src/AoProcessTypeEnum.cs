namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// ao's Types of Process
	/// </summary>
	[Serializable()]
	public enum AoProcessTypeEnum
	{
		/// <summary>
		/// this process type is according with an auction definition
		/// </summary>
		Auction = 0,
		/// <summary>
		/// this process type is according to sales definition 
		/// </summary>
		Sales = 1,
		/// <summary>
		/// this process type is according to payment definition 
		/// </summary>
		Payment = 2
   }
}
