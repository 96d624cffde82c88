using System;
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// ContractType entity information
	/// </summary>
	[Serializable()]
	public enum ContractTypeEnum
	{
		/// <summary>
		/// Contract is undefined 
		/// </summary>
		Undefined = 0,
		/// <summary>
		/// Contract is a normal contract 
		/// </summary>
		Contract = 1,
		/// <summary>
		/// Contract is a pay-as-you-go 
		/// </summary>
		PayAsYouGo = 2
	}
}
